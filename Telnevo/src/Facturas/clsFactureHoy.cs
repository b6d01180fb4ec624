/*
 * Asks a remote web service, with a user and password, for the services contracted on that
 * account, and reduces the one reply three ways: readable text, the folios left on one service, or
 * the first service id. All three methods call obtenerServicios on the shared service field. Each
 * treats a reply whose array is null as a failed answer and turns any exception into a message
 * instead of throwing. Each method forces TLS 1.2 before its call, so the setting holds whichever
 * method runs first.
 */
using System;
using System.Net;

namespace Telnevo.Facturas
{
    public class clsFactureHoy
    {
        /// <summary>
        /// One proxy is created with the object and reused by every method; the class holds no
        /// other state.
        /// </summary>
        FHConsultar2023.WsServicios service = new FHConsultar2023.WsServicios();
        public string SolicitarCuenta_FactureHoy(string usuario, string contrasena)
        {
            // ServicePointManager.SecurityProtocol is process-wide, so from here on this also
            // applies to every other HTTPS call in the application.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            try
            {
                string resultado = "";
                int counter = 1;

                FHConsultar2023.wsServicioBO respuesta = service.obtenerServicios(usuario, contrasena);
                // Each element of array is one contracted service; with no array, only the reply's
                // mensaje is returned.
                if (respuesta.array != null)
                {
                    foreach (FHConsultar2023.wsServicioBO s in respuesta.array)
                    {                        
                        // Each block is numbered by counter starting at 1, and its lines end in a
                        // bare carriage return.
                        resultado += "Servicio Contratado Número:" + counter + " \r";
                        resultado += " ID de Servicio:" + s.idProcess + "\r";
                        resultado += " Nombre de servicio:" + s.nombreServicio + "\r";
                        resultado += " Cantidad de folios:" + s.cantidadCFDI + "\r";
                        resultado += " Folio inicial contratado:" + s.folioInicial + "\r";
                        resultado += " Folio final contratado:" + s.folioFinal + "\r";
                        resultado += " Ultimo folio usado:" + s.ultimoFolioUsado + "\r";
                        resultado += " Cantidad max. de emisiones CFDi:" + s.cantidadCFDI + "\r";
                        resultado += " Serie configurada:" + s.serie + "\r";
                        resultado += "\r \r";
                        counter++;
                    }
                    return "Consulta de servicio Facture Hoy: \r\r" + resultado;
                }
                return "Sin respuesta:" + respuesta.mensaje;
            }
            catch (Exception ex)
            {
                // Any exception lands here, including a NullReferenceException if obtenerServicios
                // returns null.
                return "Error al solicitar cuenta Facture Hoy.\r\n " + ex.Message;
            }
        }
        /// <summary>
        /// Returns true with the remaining folios only for the service whose idProcess, as text,
        /// equals idServicio exactly; otherwise foliosRestantes stays 0 and msgRespuesta says why.
        /// </summary>
        public bool obtenerTimbresRestantes(string idServicio, string usuario, string contrasena, out long foliosRestantes, out string msgRespuesta)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            foliosRestantes = 0;
            try
            {
                int counter = 1;

                FHConsultar2023.wsServicioBO respuesta = service.obtenerServicios(usuario, contrasena);
                if (respuesta.array == null)
                {
                    msgRespuesta = "Sin respuesta. Verifique usuario y contraseña.";
                    return false;
                }
                foreach (FHConsultar2023.wsServicioBO s in respuesta.array)
                {
                    if (idServicio == s.idProcess.ToString())
                    {
                        // Remaining folios are the last contracted folio minus the last used one;
                        // for example, folioFinal 1000 and ultimoFolioUsado 250 give 750.
                        foliosRestantes = s.folioFinal - s.ultimoFolioUsado;
                        msgRespuesta = "Consulta satisfactoria.";
                        return true;
                    }
                    counter++;
                }
                msgRespuesta = "No se encuentra servicio " + idServicio;
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al solicitar cuenta Facture Hoy.\r\n " + ex.Message;
            }
            return false;
        }
        /// <summary>
        /// Gives the id of the first service in the reply and ignores later ones; an empty array
        /// yields false with "Sin servicios."
        /// </summary>
        public bool obtenerIdServicio(string usuario, string contrasena, out string idServicio, out string msgRespuesta)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            idServicio = "";
            try
            {
                FHConsultar2023.wsServicioBO respuesta = service.obtenerServicios(usuario, contrasena);
                if (respuesta.array == null)
                {
                    msgRespuesta = "Sin respuesta. Verifique usuario y contraseña.";
                    return false;
                }
                foreach (FHConsultar2023.wsServicioBO s in respuesta.array)
                {
                    idServicio = s.idProcess.ToString();
                    msgRespuesta = "Consulta satisfactoria.";
                    return true;
                }
                msgRespuesta = "Sin servicios.";
            }
            catch (Exception ex)
            {
                msgRespuesta = "Error al solicitar idServicio Facture Hoy.\r\n " + ex.Message;
            }
            return false;
        }
    }
}
