/*
 * Shows a log window whose behaviour depends on the mode in clsGlobales.Argumentos[1]. On load,
 * the ELIMINARPAGO modes delete a sale, purchase or quote payment through clsPago. When the
 * deletion succeeds, the form sends a numeric message to the VB6 host and quits. In ACTUALIZARBD
 * mode the form shows the progress bar, which recibirMensaje advances while logging each step. The
 * same mode decides whether closing ends the application, starts multiempresas.exe or only hides
 * the form.
 */
namespace nsEnviar
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using Telnevo.Pagos;
    using Telnevo.Utilerias;

    public class frmBitacora : Form
    {
        private IContainer components;
        public TextBox txtResultado;
        private Button btnCerrar;
        private Button btnEnviar;
        private ProgressBar pBar1;

        public frmBitacora()
        {
            this.InitializeComponent();

        }

        /// <summary>
        /// Argumentos must hold at least two entries, and the delete modes read up to index 4. If a
        /// deletion returns false, the form stays open and the application keeps running.
        /// </summary>
        private void frmBitacora_Load(object sender, EventArgs e)
        {
            clsPago cPago;

            if (Telnevo.clsGlobales.Argumentos[1] == "ELIMINARPAGOVENTA")
            {
                cPago = new clsPago();
                if (cPago.eliminarPagoVenta(Telnevo.clsGlobales.Argumentos[2], Telnevo.clsGlobales.Argumentos[3], Telnevo.clsGlobales.Argumentos[4], "VENTAS"))
                {
                    clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(13);
                    Application.Exit();
                }
                return;
            }
            if (Telnevo.clsGlobales.Argumentos[1] == "ACTUALIZARBD")
            {
                this.pBar1.Visible = true;
                return;
            }
            if (Telnevo.clsGlobales.Argumentos[1] == "ELIMINARPAGOCOMPRA")
            {
                cPago = new clsPago();
                if (cPago.eliminarPagoCompra(Telnevo.clsGlobales.Argumentos[3], Telnevo.clsGlobales.Argumentos[4]))
                {
                    clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(15);
                    Application.Exit();
                }
                return;
            }
            if (Telnevo.clsGlobales.Argumentos[1] == "ELIMINARPAGOCOTIZACION")
            {
                cPago = new clsPago();
                if (cPago.eliminarPagoCotizacion(Telnevo.clsGlobales.Argumentos[2], Telnevo.clsGlobales.Argumentos[3], Telnevo.clsGlobales.Argumentos[4]))
                {
                    clsUtileriasApp.mWindowMessagingClass.SendMessageToVB6(14);
                    Application.Exit();
                    return;
                }
            }

        }

        /// <summary>
        /// The sum is clamped at Maximum before it is assigned, because the Value setter rejects
        /// anything above Maximum. With Value 95, Maximum 100 and avance 10, the sum 105 is too
        /// large, so Value becomes 100. Refresh forces an immediate repaint.
        /// </summary>
        public void recibirMensaje(string mensaje, int avance)
        {
            Telnevo.clsGlobalesApp.Bitacora(mensaje);
            if (this.pBar1.Value + avance > this.pBar1.Maximum)
            {
                this.pBar1.Value = this.pBar1.Maximum;
            }
            else
            {
                this.pBar1.Value += avance;
            }
            this.Refresh();
        }
        /// <summary>
        /// Delete and ERROR modes end the application. ACTUALIZARBD starts multiempresas.exe from
        /// rutaAplicacion and then exits. Any other mode only hides the form, so it can be shown
        /// again.
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            if (((Telnevo.clsGlobales.Argumentos[1] == "ELIMINARPAGOCOMPRA") || (Telnevo.clsGlobales.Argumentos[1] == "ELIMINARPAGOVENTA")) || ((Telnevo.clsGlobales.Argumentos[1] == "ELIMINARPAGOCOTIZACION") || (Telnevo.clsGlobales.Argumentos[1] == "ERROR")))
            {
                Application.Exit();
            }
            else if (Telnevo.clsGlobales.Argumentos[1] == "ACTUALIZARBD")
            {
                Process.Start(Telnevo.clsGlobales.rutaAplicacion + @"\multiempresas.exe");
                Application.Exit();
            }
            else
            {
                this.Hide();
            }
        }

        /// <summary>
        /// laSolicitud is static on frmEnviar, so its fields are set on the class rather than on
        /// the new instance f, before f is shown.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            frmEnviar f = new frmEnviar();
            frmEnviar.laSolicitud.operacion = "ENVIARSOPORTE";
            frmEnviar.laSolicitud.serie = this.txtResultado.Text;
            f.Show();
        }

        /// <summary>
        /// Exits in the same modes as btnCerrar_Click except ACTUALIZARBD, so closing in that mode
        /// never launches multiempresas.exe.
        /// </summary>
        private void frmBitacora_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (((Telnevo.clsGlobales.Argumentos[1] == "ELIMINARPAGOCOTIZACION") || (Telnevo.clsGlobales.Argumentos[1] == "ELIMINARPAGOVENTA") || (Telnevo.clsGlobales.Argumentos[1] == "ELIMINARPAGOCOMPRA")) || (Telnevo.clsGlobales.Argumentos[1] == "ERROR"))
            {
                Application.Exit();
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.txtResultado.Anchor = AnchorStyles.Right;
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
            this.btnCerrar.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrar.ForeColor = Color.Maroon;
            this.btnCerrar.Location = new Point(486, 247);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new Size(124, 42);
            this.btnCerrar.TabIndex = 46;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new EventHandler(this.btnCerrar_Click);
            // 
            // btnEnviar
            // 
            this.btnEnviar.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.btnEnviar.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnEnviar.ForeColor = Color.Blue;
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
            // frmBitacora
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
            this.Name = "frmBitacora";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Bitácora";
            this.FormClosing += new FormClosingEventHandler(this.frmBitacora_FormClosing);
            this.Load += new EventHandler(this.frmBitacora_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
