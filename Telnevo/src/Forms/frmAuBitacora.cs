/*
 * Runs one log window whose behaviour is chosen by the mode string at index 1 of
 * clsGlobales.Argumentos. On load, the three payment-deletion modes call the matching clsPago
 * method, send a numeric message through clsComVB and exit on success, while ACTUALIZARBD and
 * SINCRONIZARARTICULOEMPRESA only show the progress bar. Other code reports progress by calling
 * inicializarBarra once and then recibirMensaje repeatedly. The close button and FormClosing read
 * the same mode again to decide whether to exit, relaunch or hide.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telnevo.Globales;
using Telnevo.Generales;
using System.Diagnostics;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using System.Security.Principal;

namespace Telnevo.Forms
{
    public class frmAuBitacora : Form
    {   
        private string mdlOrigen;

        private System.ComponentModel.IContainer components;
        public TextBox txtResultado;
        private Button btnCerrar;
        private Button btnEnviar;
        public ProgressBar pBar1;

        public frmAuBitacora()
        {
            InitializeComponent();
        }

	    private void frmBitacora_Load(object sender, EventArgs e)
        {
            // The deletion branches also read indexes 2 to 4, so the argument array must be long
            // enough for the chosen mode.
            mdlOrigen = clsGlobales.Argumentos[1];
            // The icons are loaded before any mode branch, so a missing icon file stops loading
            // before any deletion runs.
            cargarIconos();

            if (mdlOrigen == "ELIMINARPAGOVENTA")
            {
                Pagos.clsPago objPago = new Pagos.clsPago();
                // The first three arguments go through and the fourth is fixed as "VENTAS". If the
                // call returns false the form stays open.
                if(objPago.eliminarPagoVenta (clsGlobales.Argumentos[2], 
                                              clsGlobales.Argumentos[3], 
                                              clsGlobales.Argumentos[4],
                                              "VENTAS"))
                {
                    Utilerias.clsComVB objUtilerias = new Utilerias.clsComVB();
                    // The success codes differ by mode: 13 for sales, 14 for quotations and 15 for
                    // purchases.
                    objUtilerias.enviarMensajeCS(13);
                    Application.Exit();
                }

            }
            else if(mdlOrigen == "ACTUALIZARBD")
            {
                pBar1.Visible = true;
            }
            else if(mdlOrigen == "ELIMINARPAGOCOMPRA")
            {
                Pagos.clsPago objPago = new Pagos.clsPago();

                // Unlike the other deletions, this one skips index 2.
                if (objPago.eliminarPagoCompra(clsGlobales.Argumentos[3], clsGlobales.Argumentos[4]))
                {
                    Utilerias.clsComVB objUtilerias = new Utilerias.clsComVB();
                    objUtilerias.enviarMensajeCS(15);
                    Application.Exit();
                }
            }
            else if(mdlOrigen == "ELIMINARPAGOCOTIZACION")
            {
                Pagos.clsPago objPago = new Pagos.clsPago();

                if(objPago.eliminarPagoCotizacion(clsGlobales.Argumentos[2], clsGlobales.Argumentos[3], clsGlobales.Argumentos[4]))
                {
                    Utilerias.clsComVB objUtilerias = new Utilerias.clsComVB();
                    objUtilerias.enviarMensajeCS(14);
                    Application.Exit();
                }
            }
            else if(mdlOrigen == "SINCRONIZARARTICULOEMPRESA")
            {
                pBar1.Visible = true;
            }


            // This runs after whichever branch matched, and also when no mode matched.
            clsResolucion.ajustarResolucion(this);

            
        }

        private void cargarIconos()
        {            
            btnEnviar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/correo.ico");
            btnCerrar.Image = Image.FromFile(clsGlobales.Current.rutaAplicacion + "/IMAGENES/ICONOS/CERRAR.ico");
        }

        internal void inicializarBarra()
        {
            // Resetting to zero makes the later recibirMensaje increments accumulate from an empty
            // bar.
            pBar1.Value = 0;
            pBar1.Visible = true;
        }

        public void recibirMensaje(string mensaje, int avance = 0)
        {
            // An empty message only updates the bar and writes nothing to the log.
            if (mensaje != "")
            {
                clsGlobalesApp.Bitacora(mensaje);
            }

            // An avance of 0 hides the bar, so passing 0 doubles as an end-of-progress signal.
            if(avance == 0)
            {
                pBar1.Visible = false;
            }
            else
            {
                pBar1.Visible = true;
            }

            // The value is clamped at Maximum. For example, with Value 95, Maximum 100 and avance
            // 10, the result is 100 rather than 105.
            if((this.pBar1.Value + avance) > this.pBar1.Maximum)
            {
                this.pBar1.Value = this.pBar1.Maximum;
            }
            else
            {
                this.pBar1.Value += avance;
            }

            // A synchronous repaint lets the progress show while the caller keeps the UI thread
            // busy.
            this.Refresh();

        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            clsBitacora objBitacora = new clsBitacora();
            objBitacora.depurarTabla();

            
            if (clsGlobales.Argumentos[1] == "ELIMINARPAGOCOMPRA" ||
                clsGlobales.Argumentos[1] == "ELIMINARPAGOVENTA"  ||
                clsGlobales.Argumentos[1] == "ELIMINARPAGOCOTIZACION" ||
                clsGlobales.Argumentos[1] == "ERROR")
            {
                Application.Exit();
            }
            else if(clsGlobales.Argumentos[1] == "ACTUALIZARBD")
            {
                // Before exiting, the ACTUALIZARBD mode starts multiempresas.exe from the
                // application folder.
                Process.Start(clsGlobales.Current.rutaAplicacion + "\\multiempresas.exe");
                Application.Exit();
            }
            else
            {
                // Other modes only hide the form, so the same instance can be shown again.
                this.Hide();
            }           

            Cursor.Current = Cursors.Default;
                              
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            // The initializer sets members on the existing laSolicitud object instead of creating
            // one. The log text is passed as serie, and moduloOrigen is fixed whatever the current
            // mode is.
            frmAuEnviar objEnviar = new frmAuEnviar
            {
                laSolicitud = 
                {
                    moduloOrigen = "SINCRONIZARARTICULOBD", 
                    operacion = "ENVIARSOPORTE",
                    serie = this.txtResultado.Text
                }
            };

            objEnviar.Show();
        }

        private void frmBitacora_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes caused by Application.Exit are skipped so that Exit is not called again from
            // within itself.
            if (e.CloseReason != CloseReason.ApplicationExitCall && (clsGlobales.Argumentos[1] == "ELIMINARPAGOCOTIZACION" || 
                clsGlobales.Argumentos[1] == "ELIMINARPAGOVENTA" || 
                clsGlobales.Argumentos[1] == "ELIMINARPAGOCOMPRA" ||
                clsGlobales.Argumentos[1] == "ERROR"))
            {
                Application.Exit();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With ControlBox off, the title bar has no close button, so the user closes the form
        /// through Cerrar.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtResultado = new TextBox();
            this.btnCerrar = new Button();
            this.btnEnviar = new Button();
            this.pBar1 = new ProgressBar();
            this.SuspendLayout();
            // 
            // txtResultado
            // 
            this.txtResultado.BackColor = Color.FromArgb(255, 255, 192);
            this.txtResultado.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtResultado.ForeColor = Color.Blue;
            this.txtResultado.Location = new Point(21, 18);
            this.txtResultado.Margin = new Padding(0);
            this.txtResultado.Multiline = true;
            this.txtResultado.Name = "txtResultado";
            this.txtResultado.ReadOnly = true;
            this.txtResultado.ScrollBars = ScrollBars.Both;
            this.txtResultado.Size = new Size(589, 214);
            this.txtResultado.TabIndex = 27;
            // 
            // btnCerrar
            // 
            this.btnCerrar.FlatAppearance.BorderColor = Color.Brown;
            this.btnCerrar.FlatStyle = FlatStyle.Flat;
            this.btnCerrar.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrar.ForeColor = Color.Maroon;
            this.btnCerrar.Location = new Point(486, 247);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new Size(124, 42);
            this.btnCerrar.TabIndex = 46;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new EventHandler(this.btnCerrar_Click);
            // 
            // btnEnviar
            // 
            this.btnEnviar.FlatAppearance.BorderColor = Color.White;
            this.btnEnviar.FlatAppearance.BorderSize = 0;
            this.btnEnviar.FlatStyle = FlatStyle.Flat;
            this.btnEnviar.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnEnviar.ForeColor = Color.BlueViolet;
            this.btnEnviar.ImageAlign = ContentAlignment.MiddleRight;
            this.btnEnviar.Location = new Point(21, 247);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new Size(141, 42);
            this.btnEnviar.TabIndex = 47;
            this.btnEnviar.Text = "Enviar Correo";
            this.btnEnviar.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Click += new EventHandler(this.btnEnviar_Click);
            // 
            // pBar1
            // 
            this.pBar1.Location = new Point(174, 263);
            this.pBar1.Name = "pBar1";
            this.pBar1.Size = new Size(299, 10);
            this.pBar1.Step = 1;
            this.pBar1.TabIndex = 50;
            this.pBar1.Visible = false;
            // 
            // frmAuBitacora
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(632, 300);
            this.ControlBox = false;
            this.Controls.Add(this.pBar1);
            this.Controls.Add(this.btnEnviar);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.txtResultado);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAuBitacora";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Bitácora";
            this.FormClosing += new FormClosingEventHandler(this.frmBitacora_FormClosing);
            this.Load += new EventHandler(this.frmBitacora_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }


}
