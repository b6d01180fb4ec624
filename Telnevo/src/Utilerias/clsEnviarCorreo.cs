/*
 * Builds and sends an email over SMTP. A caller sets the subject, comma-separated recipients,
 * body, HTML flag and credencial, may add attachments, then calls enviarCorreo. That method
 * configures a new SmtpClient from credencial, fills the shared message and sends it, reporting
 * each outcome as a bool plus a text in msgRespuesta. enviarCorreo also installs
 * AcceptAllCertifications as the process-wide certificate validation callback.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Telnevo.Configuraciones;

namespace Telnevo.Utilerias
{
	/// <summary>
	/// message is a single field. Attachments added to it stay on it across every enviarCorreo
	/// call on the same instance; each call sends to its own destinatarios only.
	/// </summary>
	public class clsEnviarCorreo
	{
		public string tituloCorreo
		{
			get;
			set;
		}
		public string destinatarios
		{
			get;
			set;
		}
		public string mensajeCuerpo
		{
			get;
			set;
		}
		public bool esHtml
		{
			get;
			set;
		}
		/// <summary>
		/// Readable result of the last failing agregarAdjunto call or of enviarCorreo; a successful
		/// attachment leaves it unchanged.
		/// </summary>
		public string msgRespuesta
		{
			get;
			set;
		}
		private MailMessage message = new MailMessage();
		public mdlCredencialCorreo credencial = new mdlCredencialCorreo();
		public MailPriority prioridad = MailPriority.High;
		/// <summary>
		/// A failure, such as a missing file, leaves earlier attachments in place and returns false
		/// with the reason in msgRespuesta.
		/// </summary>
		public bool agregarAdjunto(string ruta)
		{
			bool result;
			try
			{
				Attachment a = new Attachment(ruta);
				this.message.Attachments.Add(a);
				result = true;
			}
			catch (Exception ex)
			{
				this.msgRespuesta = "Error al adjuntar archivo(s).\r\n" + ex.Message + "\r\n Posibles causas: Ruta o nombre de archivo inexistentes.";
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Adds attachments one by one; if one add throws, those already added stay on message. A
		/// null list throws inside the try and yields false.
		/// </summary>
		public bool agregarAdjunto(List<Attachment> adjuntos)
		{
			bool result;
			try
			{
				foreach (Attachment a in adjuntos)
				{
					this.message.Attachments.Add(a);
				}
				result = true;
			}
			catch (Exception ex)
			{
				this.msgRespuesta = "Error al adjuntar archivo(s).\r\n" + ex.Message + "\r\n Posibles causas: Ruta o nombre de archivo inexistentes.";
				result = false;
			}
			return result;
		}
		public bool enviarCorreo()
		{
			SmtpClient sender = new SmtpClient();
			sender.Host = this.credencial.servidor;
			try
			{
				// credencial.puerto is text, so "587" becomes 587. Non-numeric text throws
				// FormatException, and null converts to 0, which the Port setter rejects; both end
				// here with false.
				sender.Port = Convert.ToInt32(this.credencial.puerto);
			}
			catch (Exception ex)
			{
				this.msgRespuesta = "Error al cargar puerto:\r\n\r\n" + ex.Message;
				return false;
			}
			MailAddress replyTo = null;
			try
			{
				sender.UseDefaultCredentials = this.credencial.usarCredencialPredeterminada;
				sender.Credentials = new NetworkCredential(this.credencial.correo, this.credencial.contrasena);
				// From uses credencial.correo with a display name from clsUtilerias.esNulo; an
				// empty or malformed address makes MailAddress throw, which the catch below
				// reports.
				replyTo = new MailAddress(this.credencial.correo, clsUtilerias.esNulo(this.credencial.nombre, this.credencial.correo), Encoding.UTF8);
			}
			catch (Exception ex2)
			{
				this.msgRespuesta = "Error al cargar credencial de correo:\r\n\r\n" + ex2.Message + "\r\n\r\n Posibles causas: Datos de conexion incompletos.";
				return false;
			}
			sender.Timeout = 60000;
			sender.EnableSsl = this.credencial.SSL;
			sender.DeliveryMethod = SmtpDeliveryMethod.Network;
			string[] arrDestinatarios = this.destinatarios.Split(new char[]
			{
				','
			});
			this.message.From = replyTo;
			this.message.Subject = this.tituloCorreo;
			this.message.Body = this.mensajeCuerpo;
			this.message.Priority = this.prioridad;
			this.message.IsBodyHtml = this.esHtml;
			string[] array = arrDestinatarios;
			this.message.To.Clear();
			for (int i = 0; i < array.Length; i++)
			{
				string mail = array[i];
				try
				{
					if (mail.Trim() != "")
					{
						this.message.To.Add(mail.Trim());
					}
				}
				catch (Exception ex3)
				{
					// One malformed address aborts the whole send with false. Addresses added
					// before it stay on message until the next call.
					this.msgRespuesta = "Error al cargar dirección de correo electrónico:" + ex3.Message + "\r\n Ocurrio el error al intentar cargar una cadena nula/inválida como email.";
					return false;
				}
			}
			// The callback is global to ServicePointManager, so it also governs other SSL
			// connections made in the process.
			ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(clsEnviarCorreo.AcceptAllCertifications);
			try
			{
				if (this.message.To.Count >= 1)
				{
					sender.Send(this.message);
					this.msgRespuesta = "\r\n Se ha enviado correo.";
					return true;
				}
				// Reached when every piece was blank; control falls through to return false.
				this.msgRespuesta = "Sin destinatario válido.";
			}
			catch (Exception ex4)
			{
				this.msgRespuesta = "Error general de envío.\r\n" + ex4.Message;
				try
				{
					// With no inner exception, ToString on null throws, and the empty catch keeps
					// the message set just above.
					this.msgRespuesta = this.msgRespuesta + " " + ex4.InnerException.ToString();
				}
				catch
				{
				}
			}
			return false;
		}
		/// <summary>
		/// Despite its name, it accepts a server certificate only when no policy errors were found;
		/// a name mismatch, a chain error or a missing certificate leads to rejection, and the send
		/// fails with the general error.
		/// </summary>
		public static bool AcceptAllCertifications(object sender, X509Certificate certification, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			return sslPolicyErrors == SslPolicyErrors.None;
		}
		/// <summary>
		/// Returns a new credential with a fixed server, port "587" and SSL off; it does not assign
		/// it to credencial, so the caller must do that before enviarCorreo.
		/// </summary>
		public mdlCredencialCorreo obtenerCredencialPredeterminada()
		{
			return new mdlCredencialCorreo
			{
				correo = "nocontestar@correo.example",
				contrasena = "SMTP_PASSWORD_PLACEHOLDER",
				puerto = "587",
				servidor = "mail.correo.example",
				SSL = false,
				usarCredencialPredeterminada = false
			};
		}
	}
}
