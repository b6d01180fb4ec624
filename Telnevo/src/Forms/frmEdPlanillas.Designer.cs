namespace Telnevo.Forms
{
    partial class frmEdPlanillas
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gbPlanillas = new System.Windows.Forms.GroupBox();
            this.btnCerrarPlanillas = new System.Windows.Forms.Button();
            this.btnQuitarPlanilla = new System.Windows.Forms.Button();
            this.btnAgregarPlanilla = new System.Windows.Forms.Button();
            this.lvPlanillas = new System.Windows.Forms.ListView();
            this.IdPlanilla = new System.Windows.Forms.ColumnHeader();
            this.Planilla = new System.Windows.Forms.ColumnHeader();
            this.gbEditarActividad = new System.Windows.Forms.GroupBox();
            this.btnGuardarActividad = new System.Windows.Forms.Button();
            this.btnCerrarActividad = new System.Windows.Forms.Button();
            this.lblIdActividad = new System.Windows.Forms.Label();
            this.chkComponentes = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtNombreActividad = new System.Windows.Forms.TextBox();
            this.chkNotas = new System.Windows.Forms.CheckBox();
            this.chkContrasena = new System.Windows.Forms.CheckBox();
            this.chkFoto = new System.Windows.Forms.CheckBox();
            this.lblIdEtapaActividad = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.gbEditarEtapa = new System.Windows.Forms.GroupBox();
            this.lblIdEtapa = new System.Windows.Forms.Label();
            this.btnGuardarEtapa = new System.Windows.Forms.Button();
            this.btnCerrarEtapa = new System.Windows.Forms.Button();
            this.lblIdPlanillaEtapa = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNombreEtapa = new System.Windows.Forms.TextBox();
            this.gbEditarPlanilla = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnGuardarPlanilla = new System.Windows.Forms.Button();
            this.lblUsuarioAltaPlanilla = new System.Windows.Forms.Label();
            this.lblFechaAltaPlanilla = new System.Windows.Forms.Label();
            this.btnCerrarPlanilla = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNombrePlanilla = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtIdPlanilla = new System.Windows.Forms.TextBox();
            this.gbPlanilla = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lvEtapas = new System.Windows.Forms.ListView();
            this.Id = new System.Windows.Forms.ColumnHeader();
            this.Etapa = new System.Windows.Forms.ColumnHeader();
            this.Prioridad = new System.Windows.Forms.ColumnHeader();
            this.btnAgregarEtapa = new System.Windows.Forms.Button();
            this.btnQuitarEtapa = new System.Windows.Forms.Button();
            this.btnSubirEtapa = new System.Windows.Forms.Button();
            this.btnBajarEtapa = new System.Windows.Forms.Button();
            this.lvActividades = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.btnAgregarActividad = new System.Windows.Forms.Button();
            this.btnQuitarActividad = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSubirActividad = new System.Windows.Forms.Button();
            this.btnBajarActividad = new System.Windows.Forms.Button();
            this.btnInspecciones = new System.Windows.Forms.Button();
            this.btnPlanillas = new System.Windows.Forms.Button();
            this.btnCerrarTodo = new System.Windows.Forms.Button();
            this.gbPlanillas.SuspendLayout();
            this.gbEditarActividad.SuspendLayout();
            this.gbEditarEtapa.SuspendLayout();
            this.gbEditarPlanilla.SuspendLayout();
            this.gbPlanilla.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPlanillas
            // 
            this.gbPlanillas.Controls.Add(this.btnCerrarPlanillas);
            this.gbPlanillas.Controls.Add(this.btnQuitarPlanilla);
            this.gbPlanillas.Controls.Add(this.btnAgregarPlanilla);
            this.gbPlanillas.Controls.Add(this.lvPlanillas);
            this.gbPlanillas.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPlanillas.Location = new System.Drawing.Point(110, 10);
            this.gbPlanillas.Name = "gbPlanillas";
            this.gbPlanillas.Size = new System.Drawing.Size(307, 498);
            this.gbPlanillas.TabIndex = 11;
            this.gbPlanillas.TabStop = false;
            this.gbPlanillas.Text = "Lista de planillas";
            this.gbPlanillas.Visible = false;
            // 
            // btnCerrarPlanillas
            // 
            this.btnCerrarPlanillas.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrarPlanillas.ForeColor = System.Drawing.Color.Maroon;
            this.btnCerrarPlanillas.Location = new System.Drawing.Point(187, 438);
            this.btnCerrarPlanillas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCerrarPlanillas.Name = "btnCerrarPlanillas";
            this.btnCerrarPlanillas.Size = new System.Drawing.Size(104, 47);
            this.btnCerrarPlanillas.TabIndex = 30;
            this.btnCerrarPlanillas.Text = "Cerrar";
            this.btnCerrarPlanillas.UseVisualStyleBackColor = true;
            this.btnCerrarPlanillas.Click += new System.EventHandler(this.btnCerrarPlanillas_Click);
            // 
            // btnQuitarPlanilla
            // 
            this.btnQuitarPlanilla.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuitarPlanilla.ForeColor = System.Drawing.Color.Maroon;
            this.btnQuitarPlanilla.Location = new System.Drawing.Point(71, 438);
            this.btnQuitarPlanilla.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuitarPlanilla.Name = "btnQuitarPlanilla";
            this.btnQuitarPlanilla.Size = new System.Drawing.Size(40, 47);
            this.btnQuitarPlanilla.TabIndex = 12;
            this.btnQuitarPlanilla.Text = "-";
            this.btnQuitarPlanilla.UseVisualStyleBackColor = true;
            this.btnQuitarPlanilla.Click += new System.EventHandler(this.btnQuitarPlanilla_Click);
            // 
            // btnAgregarPlanilla
            // 
            this.btnAgregarPlanilla.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregarPlanilla.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnAgregarPlanilla.Location = new System.Drawing.Point(25, 438);
            this.btnAgregarPlanilla.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAgregarPlanilla.Name = "btnAgregarPlanilla";
            this.btnAgregarPlanilla.Size = new System.Drawing.Size(40, 47);
            this.btnAgregarPlanilla.TabIndex = 11;
            this.btnAgregarPlanilla.Text = "+";
            this.btnAgregarPlanilla.UseVisualStyleBackColor = true;
            this.btnAgregarPlanilla.Click += new System.EventHandler(this.btnAgregarPlanilla_Click);
            // 
            // lvPlanillas
            // 
            this.lvPlanillas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lvPlanillas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.IdPlanilla,
            this.Planilla});
            this.lvPlanillas.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvPlanillas.ForeColor = System.Drawing.Color.Gray;
            this.lvPlanillas.FullRowSelect = true;
            this.lvPlanillas.GridLines = true;
            this.lvPlanillas.Location = new System.Drawing.Point(25, 36);
            this.lvPlanillas.Name = "lvPlanillas";
            this.lvPlanillas.Size = new System.Drawing.Size(266, 395);
            this.lvPlanillas.TabIndex = 8;
            this.lvPlanillas.UseCompatibleStateImageBehavior = false;
            this.lvPlanillas.View = System.Windows.Forms.View.Details;
            this.lvPlanillas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvPlanillas_MouseDoubleClick);
            // 
            // IdPlanilla
            // 
            this.IdPlanilla.Text = "ID";
            this.IdPlanilla.Width = 50;
            // 
            // Planilla
            // 
            this.Planilla.Text = "Planilla";
            this.Planilla.Width = 212;
            // 
            // gbEditarActividad
            // 
            this.gbEditarActividad.Controls.Add(this.btnGuardarActividad);
            this.gbEditarActividad.Controls.Add(this.btnCerrarActividad);
            this.gbEditarActividad.Controls.Add(this.lblIdActividad);
            this.gbEditarActividad.Controls.Add(this.chkComponentes);
            this.gbEditarActividad.Controls.Add(this.label6);
            this.gbEditarActividad.Controls.Add(this.txtNombreActividad);
            this.gbEditarActividad.Controls.Add(this.chkNotas);
            this.gbEditarActividad.Controls.Add(this.chkContrasena);
            this.gbEditarActividad.Controls.Add(this.chkFoto);
            this.gbEditarActividad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbEditarActividad.Location = new System.Drawing.Point(0, 346);
            this.gbEditarActividad.Name = "gbEditarActividad";
            this.gbEditarActividad.Size = new System.Drawing.Size(262, 267);
            this.gbEditarActividad.TabIndex = 10;
            this.gbEditarActividad.TabStop = false;
            this.gbEditarActividad.Text = "Editar Actividad";
            this.gbEditarActividad.Visible = false;
            // 
            // btnGuardarActividad
            // 
            this.btnGuardarActividad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardarActividad.Location = new System.Drawing.Point(11, 209);
            this.btnGuardarActividad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGuardarActividad.Name = "btnGuardarActividad";
            this.btnGuardarActividad.Size = new System.Drawing.Size(117, 40);
            this.btnGuardarActividad.TabIndex = 30;
            this.btnGuardarActividad.Text = "Guardar Actividad";
            this.btnGuardarActividad.UseVisualStyleBackColor = true;
            this.btnGuardarActividad.Click += new System.EventHandler(this.btnGuardarActividad_Click);
            // 
            // btnCerrarActividad
            // 
            this.btnCerrarActividad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrarActividad.Location = new System.Drawing.Point(134, 209);
            this.btnCerrarActividad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCerrarActividad.Name = "btnCerrarActividad";
            this.btnCerrarActividad.Size = new System.Drawing.Size(104, 40);
            this.btnCerrarActividad.TabIndex = 29;
            this.btnCerrarActividad.Text = "Cerrar";
            this.btnCerrarActividad.UseVisualStyleBackColor = true;
            this.btnCerrarActividad.Click += new System.EventHandler(this.btnCerrarActividad_Click);
            // 
            // lblIdActividad
            // 
            this.lblIdActividad.AutoSize = true;
            this.lblIdActividad.Location = new System.Drawing.Point(179, 42);
            this.lblIdActividad.Name = "lblIdActividad";
            this.lblIdActividad.Size = new System.Drawing.Size(74, 16);
            this.lblIdActividad.TabIndex = 23;
            this.lblIdActividad.Text = "Id Actividad";
            // 
            // chkComponentes
            // 
            this.chkComponentes.AutoSize = true;
            this.chkComponentes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkComponentes.Location = new System.Drawing.Point(32, 174);
            this.chkComponentes.Name = "chkComponentes";
            this.chkComponentes.Size = new System.Drawing.Size(160, 20);
            this.chkComponentes.TabIndex = 22;
            this.chkComponentes.Text = "Requiere Componentes";
            this.chkComponentes.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(34, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(113, 16);
            this.label6.TabIndex = 18;
            this.label6.Text = "Nombre Actividad:";
            // 
            // txtNombreActividad
            // 
            this.txtNombreActividad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreActividad.Location = new System.Drawing.Point(26, 58);
            this.txtNombreActividad.Name = "txtNombreActividad";
            this.txtNombreActividad.Size = new System.Drawing.Size(216, 23);
            this.txtNombreActividad.TabIndex = 17;
            // 
            // chkNotas
            // 
            this.chkNotas.AutoSize = true;
            this.chkNotas.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNotas.Location = new System.Drawing.Point(32, 145);
            this.chkNotas.Name = "chkNotas";
            this.chkNotas.Size = new System.Drawing.Size(114, 20);
            this.chkNotas.TabIndex = 2;
            this.chkNotas.Text = "Requiere Notas";
            this.chkNotas.UseVisualStyleBackColor = true;
            // 
            // chkContrasena
            // 
            this.chkContrasena.AutoSize = true;
            this.chkContrasena.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkContrasena.Location = new System.Drawing.Point(32, 118);
            this.chkContrasena.Name = "chkContrasena";
            this.chkContrasena.Size = new System.Drawing.Size(147, 20);
            this.chkContrasena.TabIndex = 1;
            this.chkContrasena.Text = "Requiere Contraseña";
            this.chkContrasena.UseVisualStyleBackColor = true;
            // 
            // chkFoto
            // 
            this.chkFoto.AutoSize = true;
            this.chkFoto.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFoto.Location = new System.Drawing.Point(32, 91);
            this.chkFoto.Name = "chkFoto";
            this.chkFoto.Size = new System.Drawing.Size(107, 20);
            this.chkFoto.TabIndex = 0;
            this.chkFoto.Text = "Requiere Foto";
            this.chkFoto.UseVisualStyleBackColor = true;
            // 
            // lblIdEtapaActividad
            // 
            this.lblIdEtapaActividad.AutoSize = true;
            this.lblIdEtapaActividad.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdEtapaActividad.Location = new System.Drawing.Point(515, 16);
            this.lblIdEtapaActividad.Name = "lblIdEtapaActividad";
            this.lblIdEtapaActividad.Size = new System.Drawing.Size(56, 17);
            this.lblIdEtapaActividad.TabIndex = 21;
            this.lblIdEtapaActividad.Text = "Id Etapa";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(471, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 17);
            this.label7.TabIndex = 19;
            this.label7.Text = "Etapa:";
            // 
            // gbEditarEtapa
            // 
            this.gbEditarEtapa.Controls.Add(this.lblIdEtapa);
            this.gbEditarEtapa.Controls.Add(this.btnGuardarEtapa);
            this.gbEditarEtapa.Controls.Add(this.btnCerrarEtapa);
            this.gbEditarEtapa.Controls.Add(this.lblIdPlanillaEtapa);
            this.gbEditarEtapa.Controls.Add(this.label5);
            this.gbEditarEtapa.Controls.Add(this.txtNombreEtapa);
            this.gbEditarEtapa.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbEditarEtapa.Location = new System.Drawing.Point(8, 142);
            this.gbEditarEtapa.Name = "gbEditarEtapa";
            this.gbEditarEtapa.Size = new System.Drawing.Size(262, 200);
            this.gbEditarEtapa.TabIndex = 9;
            this.gbEditarEtapa.TabStop = false;
            this.gbEditarEtapa.Text = "Editar Etapa";
            this.gbEditarEtapa.Visible = false;
            // 
            // lblIdEtapa
            // 
            this.lblIdEtapa.AutoSize = true;
            this.lblIdEtapa.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdEtapa.Location = new System.Drawing.Point(30, 46);
            this.lblIdEtapa.Name = "lblIdEtapa";
            this.lblIdEtapa.Size = new System.Drawing.Size(52, 17);
            this.lblIdEtapa.TabIndex = 29;
            this.lblIdEtapa.Text = "IdEtapa";
            // 
            // btnGuardarEtapa
            // 
            this.btnGuardarEtapa.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardarEtapa.Location = new System.Drawing.Point(16, 148);
            this.btnGuardarEtapa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGuardarEtapa.Name = "btnGuardarEtapa";
            this.btnGuardarEtapa.Size = new System.Drawing.Size(117, 40);
            this.btnGuardarEtapa.TabIndex = 28;
            this.btnGuardarEtapa.Text = "Guardar Etapa";
            this.btnGuardarEtapa.UseVisualStyleBackColor = true;
            this.btnGuardarEtapa.Click += new System.EventHandler(this.btnGuardarEtapa_Click);
            // 
            // btnCerrarEtapa
            // 
            this.btnCerrarEtapa.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrarEtapa.Location = new System.Drawing.Point(139, 148);
            this.btnCerrarEtapa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCerrarEtapa.Name = "btnCerrarEtapa";
            this.btnCerrarEtapa.Size = new System.Drawing.Size(104, 40);
            this.btnCerrarEtapa.TabIndex = 27;
            this.btnCerrarEtapa.Text = "Cerrar";
            this.btnCerrarEtapa.UseVisualStyleBackColor = true;
            this.btnCerrarEtapa.Click += new System.EventHandler(this.btnCerrarEtapa_Click);
            // 
            // lblIdPlanillaEtapa
            // 
            this.lblIdPlanillaEtapa.AutoSize = true;
            this.lblIdPlanillaEtapa.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdPlanillaEtapa.Location = new System.Drawing.Point(181, 46);
            this.lblIdPlanillaEtapa.Name = "lblIdPlanillaEtapa";
            this.lblIdPlanillaEtapa.Size = new System.Drawing.Size(59, 17);
            this.lblIdPlanillaEtapa.TabIndex = 17;
            this.lblIdPlanillaEtapa.Text = "IdPlanilla";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(38, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 17);
            this.label5.TabIndex = 16;
            this.label5.Text = "Nombre Etapa:";
            // 
            // txtNombreEtapa
            // 
            this.txtNombreEtapa.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreEtapa.Location = new System.Drawing.Point(30, 88);
            this.txtNombreEtapa.Name = "txtNombreEtapa";
            this.txtNombreEtapa.Size = new System.Drawing.Size(200, 25);
            this.txtNombreEtapa.TabIndex = 15;
            // 
            // gbEditarPlanilla
            // 
            this.gbEditarPlanilla.BackColor = System.Drawing.Color.White;
            this.gbEditarPlanilla.Controls.Add(this.gbPlanilla);
            this.gbEditarPlanilla.Controls.Add(this.label8);
            this.gbEditarPlanilla.Controls.Add(this.label9);
            this.gbEditarPlanilla.Controls.Add(this.btnGuardarPlanilla);
            this.gbEditarPlanilla.Controls.Add(this.lblUsuarioAltaPlanilla);
            this.gbEditarPlanilla.Controls.Add(this.lblFechaAltaPlanilla);
            this.gbEditarPlanilla.Controls.Add(this.btnCerrarPlanilla);
            this.gbEditarPlanilla.Controls.Add(this.label3);
            this.gbEditarPlanilla.Controls.Add(this.txtNombrePlanilla);
            this.gbEditarPlanilla.Controls.Add(this.label2);
            this.gbEditarPlanilla.Controls.Add(this.txtIdPlanilla);
            this.gbEditarPlanilla.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbEditarPlanilla.Location = new System.Drawing.Point(194, 4);
            this.gbEditarPlanilla.Name = "gbEditarPlanilla";
            this.gbEditarPlanilla.Size = new System.Drawing.Size(762, 516);
            this.gbEditarPlanilla.TabIndex = 8;
            this.gbEditarPlanilla.TabStop = false;
            this.gbEditarPlanilla.Text = "Editar Planilla";
            this.gbEditarPlanilla.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(321, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 17);
            this.label8.TabIndex = 28;
            this.label8.Text = "Usuario";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(416, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 17);
            this.label9.TabIndex = 27;
            this.label9.Text = "Fecha";
            // 
            // btnGuardarPlanilla
            // 
            this.btnGuardarPlanilla.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGuardarPlanilla.Location = new System.Drawing.Point(538, 16);
            this.btnGuardarPlanilla.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGuardarPlanilla.Name = "btnGuardarPlanilla";
            this.btnGuardarPlanilla.Size = new System.Drawing.Size(95, 44);
            this.btnGuardarPlanilla.TabIndex = 26;
            this.btnGuardarPlanilla.Text = "Guardar Planilla";
            this.btnGuardarPlanilla.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnGuardarPlanilla.UseVisualStyleBackColor = true;
            this.btnGuardarPlanilla.Click += new System.EventHandler(this.btnGuardarPlanilla_Click);
            // 
            // lblUsuarioAltaPlanilla
            // 
            this.lblUsuarioAltaPlanilla.AutoSize = true;
            this.lblUsuarioAltaPlanilla.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuarioAltaPlanilla.Location = new System.Drawing.Point(364, 16);
            this.lblUsuarioAltaPlanilla.Name = "lblUsuarioAltaPlanilla";
            this.lblUsuarioAltaPlanilla.Size = new System.Drawing.Size(53, 17);
            this.lblUsuarioAltaPlanilla.TabIndex = 25;
            this.lblUsuarioAltaPlanilla.Text = "Usuario";
            // 
            // lblFechaAltaPlanilla
            // 
            this.lblFechaAltaPlanilla.AutoSize = true;
            this.lblFechaAltaPlanilla.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaAltaPlanilla.Location = new System.Drawing.Point(456, 16);
            this.lblFechaAltaPlanilla.Name = "lblFechaAltaPlanilla";
            this.lblFechaAltaPlanilla.Size = new System.Drawing.Size(41, 17);
            this.lblFechaAltaPlanilla.TabIndex = 24;
            this.lblFechaAltaPlanilla.Text = "Fecha";
            // 
            // btnCerrarPlanilla
            // 
            this.btnCerrarPlanilla.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrarPlanilla.ForeColor = System.Drawing.Color.Maroon;
            this.btnCerrarPlanilla.Location = new System.Drawing.Point(664, 464);
            this.btnCerrarPlanilla.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCerrarPlanilla.Name = "btnCerrarPlanilla";
            this.btnCerrarPlanilla.Size = new System.Drawing.Size(77, 40);
            this.btnCerrarPlanilla.TabIndex = 23;
            this.btnCerrarPlanilla.Text = "Cerrar";
            this.btnCerrarPlanilla.UseVisualStyleBackColor = true;
            this.btnCerrarPlanilla.Click += new System.EventHandler(this.btnCerrarPlanilla_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(202, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 17);
            this.label3.TabIndex = 16;
            this.label3.Text = "Nombre";
            // 
            // txtNombrePlanilla
            // 
            this.txtNombrePlanilla.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombrePlanilla.Location = new System.Drawing.Point(265, 35);
            this.txtNombrePlanilla.Name = "txtNombrePlanilla";
            this.txtNombrePlanilla.Size = new System.Drawing.Size(267, 25);
            this.txtNombrePlanilla.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(27, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 17);
            this.label2.TabIndex = 14;
            this.label2.Text = "Id Planilla";
            // 
            // txtIdPlanilla
            // 
            this.txtIdPlanilla.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdPlanilla.Location = new System.Drawing.Point(92, 35);
            this.txtIdPlanilla.Name = "txtIdPlanilla";
            this.txtIdPlanilla.ReadOnly = true;
            this.txtIdPlanilla.Size = new System.Drawing.Size(61, 25);
            this.txtIdPlanilla.TabIndex = 13;
            this.txtIdPlanilla.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // gbPlanilla
            // 
            this.gbPlanilla.Controls.Add(this.label1);
            this.gbPlanilla.Controls.Add(this.lvEtapas);
            this.gbPlanilla.Controls.Add(this.btnAgregarEtapa);
            this.gbPlanilla.Controls.Add(this.btnQuitarEtapa);
            this.gbPlanilla.Controls.Add(this.btnSubirEtapa);
            this.gbPlanilla.Controls.Add(this.btnBajarEtapa);
            this.gbPlanilla.Controls.Add(this.lvActividades);
            this.gbPlanilla.Controls.Add(this.lblIdEtapaActividad);
            this.gbPlanilla.Controls.Add(this.btnAgregarActividad);
            this.gbPlanilla.Controls.Add(this.label7);
            this.gbPlanilla.Controls.Add(this.btnQuitarActividad);
            this.gbPlanilla.Controls.Add(this.label4);
            this.gbPlanilla.Controls.Add(this.btnSubirActividad);
            this.gbPlanilla.Controls.Add(this.btnBajarActividad);
            this.gbPlanilla.Location = new System.Drawing.Point(17, 66);
            this.gbPlanilla.Name = "gbPlanilla";
            this.gbPlanilla.Size = new System.Drawing.Size(724, 391);
            this.gbPlanilla.TabIndex = 29;
            this.gbPlanilla.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(25, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 17);
            this.label1.TabIndex = 8;
            this.label1.Text = "Etapas";
            // 
            // lvEtapas
            // 
            this.lvEtapas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(254)))), ((int)(((byte)(253)))));
            this.lvEtapas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Id,
            this.Etapa,
            this.Prioridad});
            this.lvEtapas.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvEtapas.FullRowSelect = true;
            this.lvEtapas.GridLines = true;
            this.lvEtapas.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvEtapas.HideSelection = false;
            this.lvEtapas.Location = new System.Drawing.Point(19, 36);
            this.lvEtapas.MultiSelect = false;
            this.lvEtapas.Name = "lvEtapas";
            this.lvEtapas.Size = new System.Drawing.Size(244, 284);
            this.lvEtapas.TabIndex = 7;
            this.lvEtapas.UseCompatibleStateImageBehavior = false;
            this.lvEtapas.View = System.Windows.Forms.View.Details;
            this.lvEtapas.SelectedIndexChanged += new System.EventHandler(this.lvEtapas_SelectedIndexChanged);
            this.lvEtapas.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvEtapas_MouseClick);
            this.lvEtapas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvEtapas_MouseDoubleClick);
            // 
            // Id
            // 
            this.Id.Text = "ID";
            this.Id.Width = 35;
            // 
            // Etapa
            // 
            this.Etapa.Text = "Etapa";
            this.Etapa.Width = 157;
            // 
            // Prioridad
            // 
            this.Prioridad.Text = "Prioridad";
            this.Prioridad.Width = 28;
            // 
            // btnAgregarEtapa
            // 
            this.btnAgregarEtapa.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregarEtapa.ForeColor = System.Drawing.Color.Blue;
            this.btnAgregarEtapa.Location = new System.Drawing.Point(19, 327);
            this.btnAgregarEtapa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAgregarEtapa.Name = "btnAgregarEtapa";
            this.btnAgregarEtapa.Size = new System.Drawing.Size(40, 44);
            this.btnAgregarEtapa.TabIndex = 9;
            this.btnAgregarEtapa.Text = "+";
            this.btnAgregarEtapa.UseVisualStyleBackColor = true;
            this.btnAgregarEtapa.Click += new System.EventHandler(this.btnAgregarEtapa_Click);
            // 
            // btnQuitarEtapa
            // 
            this.btnQuitarEtapa.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuitarEtapa.ForeColor = System.Drawing.Color.Maroon;
            this.btnQuitarEtapa.Location = new System.Drawing.Point(65, 327);
            this.btnQuitarEtapa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuitarEtapa.Name = "btnQuitarEtapa";
            this.btnQuitarEtapa.Size = new System.Drawing.Size(40, 44);
            this.btnQuitarEtapa.TabIndex = 10;
            this.btnQuitarEtapa.Text = "-";
            this.btnQuitarEtapa.UseVisualStyleBackColor = true;
            this.btnQuitarEtapa.Click += new System.EventHandler(this.btnQuitarEtapa_Click);
            // 
            // btnSubirEtapa
            // 
            this.btnSubirEtapa.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubirEtapa.Location = new System.Drawing.Point(269, 36);
            this.btnSubirEtapa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSubirEtapa.Name = "btnSubirEtapa";
            this.btnSubirEtapa.Size = new System.Drawing.Size(40, 54);
            this.btnSubirEtapa.TabIndex = 11;
            this.btnSubirEtapa.Text = "^";
            this.btnSubirEtapa.UseVisualStyleBackColor = true;
            this.btnSubirEtapa.Click += new System.EventHandler(this.btnSubirEtapa_Click);
            // 
            // btnBajarEtapa
            // 
            this.btnBajarEtapa.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBajarEtapa.Location = new System.Drawing.Point(269, 89);
            this.btnBajarEtapa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBajarEtapa.Name = "btnBajarEtapa";
            this.btnBajarEtapa.Size = new System.Drawing.Size(40, 54);
            this.btnBajarEtapa.TabIndex = 12;
            this.btnBajarEtapa.Text = "v";
            this.btnBajarEtapa.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBajarEtapa.UseVisualStyleBackColor = true;
            this.btnBajarEtapa.Click += new System.EventHandler(this.btnBajarEtapa_Click);
            // 
            // lvActividades
            // 
            this.lvActividades.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(237)))), ((int)(((byte)(210)))));
            this.lvActividades.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader6});
            this.lvActividades.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvActividades.FullRowSelect = true;
            this.lvActividades.GridLines = true;
            this.lvActividades.Location = new System.Drawing.Point(332, 36);
            this.lvActividades.Name = "lvActividades";
            this.lvActividades.Size = new System.Drawing.Size(329, 284);
            this.lvActividades.TabIndex = 17;
            this.lvActividades.UseCompatibleStateImageBehavior = false;
            this.lvActividades.View = System.Windows.Forms.View.Details;
            this.lvActividades.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvActividades_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Actividad";
            this.columnHeader2.Width = 212;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Prioridad";
            // 
            // btnAgregarActividad
            // 
            this.btnAgregarActividad.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregarActividad.ForeColor = System.Drawing.Color.Blue;
            this.btnAgregarActividad.Location = new System.Drawing.Point(332, 327);
            this.btnAgregarActividad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAgregarActividad.Name = "btnAgregarActividad";
            this.btnAgregarActividad.Size = new System.Drawing.Size(40, 44);
            this.btnAgregarActividad.TabIndex = 18;
            this.btnAgregarActividad.Text = "+";
            this.btnAgregarActividad.UseVisualStyleBackColor = true;
            this.btnAgregarActividad.Click += new System.EventHandler(this.btnAgregarActividad_Click);
            // 
            // btnQuitarActividad
            // 
            this.btnQuitarActividad.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuitarActividad.ForeColor = System.Drawing.Color.Maroon;
            this.btnQuitarActividad.Location = new System.Drawing.Point(378, 327);
            this.btnQuitarActividad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuitarActividad.Name = "btnQuitarActividad";
            this.btnQuitarActividad.Size = new System.Drawing.Size(40, 44);
            this.btnQuitarActividad.TabIndex = 19;
            this.btnQuitarActividad.Text = "-";
            this.btnQuitarActividad.UseVisualStyleBackColor = true;
            this.btnQuitarActividad.Click += new System.EventHandler(this.btnQuitarActividad_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(346, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 17);
            this.label4.TabIndex = 22;
            this.label4.Text = "Actividades";
            // 
            // btnSubirActividad
            // 
            this.btnSubirActividad.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubirActividad.Location = new System.Drawing.Point(667, 36);
            this.btnSubirActividad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSubirActividad.Name = "btnSubirActividad";
            this.btnSubirActividad.Size = new System.Drawing.Size(40, 54);
            this.btnSubirActividad.TabIndex = 20;
            this.btnSubirActividad.Text = "^";
            this.btnSubirActividad.UseVisualStyleBackColor = true;
            this.btnSubirActividad.Click += new System.EventHandler(this.btnSubirActividad_Click);
            // 
            // btnBajarActividad
            // 
            this.btnBajarActividad.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBajarActividad.Location = new System.Drawing.Point(667, 89);
            this.btnBajarActividad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBajarActividad.Name = "btnBajarActividad";
            this.btnBajarActividad.Size = new System.Drawing.Size(40, 54);
            this.btnBajarActividad.TabIndex = 21;
            this.btnBajarActividad.Text = "v";
            this.btnBajarActividad.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnBajarActividad.UseVisualStyleBackColor = true;
            this.btnBajarActividad.Click += new System.EventHandler(this.btnBajarActividad_Click);
            // 
            // btnInspecciones
            // 
            this.btnInspecciones.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInspecciones.Location = new System.Drawing.Point(17, 65);
            this.btnInspecciones.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnInspecciones.Name = "btnInspecciones";
            this.btnInspecciones.Size = new System.Drawing.Size(87, 30);
            this.btnInspecciones.TabIndex = 7;
            this.btnInspecciones.Text = "Inspecciones";
            this.btnInspecciones.UseVisualStyleBackColor = true;
            this.btnInspecciones.Click += new System.EventHandler(this.btnInspecciones_Click);
            // 
            // btnPlanillas
            // 
            this.btnPlanillas.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlanillas.Location = new System.Drawing.Point(17, 27);
            this.btnPlanillas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPlanillas.Name = "btnPlanillas";
            this.btnPlanillas.Size = new System.Drawing.Size(87, 30);
            this.btnPlanillas.TabIndex = 6;
            this.btnPlanillas.Text = "Planillas";
            this.btnPlanillas.UseVisualStyleBackColor = true;
            this.btnPlanillas.Click += new System.EventHandler(this.btnPlanillas_Click);
            // 
            // btnCerrarTodo
            // 
            this.btnCerrarTodo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCerrarTodo.Location = new System.Drawing.Point(17, 105);
            this.btnCerrarTodo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCerrarTodo.Name = "btnCerrarTodo";
            this.btnCerrarTodo.Size = new System.Drawing.Size(87, 30);
            this.btnCerrarTodo.TabIndex = 12;
            this.btnCerrarTodo.Text = "Cerrar";
            this.btnCerrarTodo.UseVisualStyleBackColor = true;
            this.btnCerrarTodo.Click += new System.EventHandler(this.btnCerrarTodo_Click);
            // 
            // frmEdPlanillas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1021, 733);
            this.Controls.Add(this.gbEditarPlanilla);
            this.Controls.Add(this.btnCerrarTodo);
            this.Controls.Add(this.btnInspecciones);
            this.Controls.Add(this.btnPlanillas);
            this.Controls.Add(this.gbEditarEtapa);
            this.Controls.Add(this.gbEditarActividad);
            this.Controls.Add(this.gbPlanillas);
            this.MaximizeBox = false;
            this.Name = "frmPlanillas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Menú";
            this.Load += new System.EventHandler(this.frmPlanillas_Load);
            this.gbPlanillas.ResumeLayout(false);
            this.gbEditarActividad.ResumeLayout(false);
            this.gbEditarActividad.PerformLayout();
            this.gbEditarEtapa.ResumeLayout(false);
            this.gbEditarEtapa.PerformLayout();
            this.gbEditarPlanilla.ResumeLayout(false);
            this.gbEditarPlanilla.PerformLayout();
            this.gbPlanilla.ResumeLayout(false);
            this.gbPlanilla.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbPlanillas;
        private System.Windows.Forms.Button btnAgregarPlanilla;
        private System.Windows.Forms.ListView lvPlanillas;
        private System.Windows.Forms.ColumnHeader IdPlanilla;
        private System.Windows.Forms.ColumnHeader Planilla;
        private System.Windows.Forms.GroupBox gbEditarActividad;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtNombreActividad;
        private System.Windows.Forms.CheckBox chkNotas;
        private System.Windows.Forms.CheckBox chkContrasena;
        private System.Windows.Forms.CheckBox chkFoto;
        private System.Windows.Forms.GroupBox gbEditarEtapa;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtNombreEtapa;
        private System.Windows.Forms.GroupBox gbEditarPlanilla;
        private System.Windows.Forms.Button btnCerrarPlanilla;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnBajarActividad;
        private System.Windows.Forms.Button btnSubirActividad;
        private System.Windows.Forms.Button btnQuitarActividad;
        private System.Windows.Forms.Button btnAgregarActividad;
        private System.Windows.Forms.ListView lvActividades;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNombrePlanilla;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtIdPlanilla;
        private System.Windows.Forms.Button btnBajarEtapa;
        private System.Windows.Forms.Button btnSubirEtapa;
        private System.Windows.Forms.Button btnQuitarEtapa;
        private System.Windows.Forms.Button btnAgregarEtapa;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lvEtapas;
        private System.Windows.Forms.ColumnHeader Id;
        private System.Windows.Forms.ColumnHeader Etapa;
        private System.Windows.Forms.Button btnInspecciones;
        private System.Windows.Forms.Button btnPlanillas;
        private System.Windows.Forms.Label lblUsuarioAltaPlanilla;
        private System.Windows.Forms.Label lblFechaAltaPlanilla;
        private System.Windows.Forms.Button btnGuardarPlanilla;
        private System.Windows.Forms.Button btnQuitarPlanilla;
        private System.Windows.Forms.Button btnGuardarEtapa;
        private System.Windows.Forms.Button btnCerrarEtapa;
        private System.Windows.Forms.Label lblIdPlanillaEtapa;
        private System.Windows.Forms.Label lblIdEtapa;
        private System.Windows.Forms.ColumnHeader Prioridad;
        private System.Windows.Forms.CheckBox chkComponentes;
        private System.Windows.Forms.Label lblIdEtapaActividad;
        private System.Windows.Forms.Label lblIdActividad;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button btnGuardarActividad;
        private System.Windows.Forms.Button btnCerrarActividad;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnCerrarTodo;
        private System.Windows.Forms.GroupBox gbPlanilla;
        private System.Windows.Forms.Button btnCerrarPlanillas;
    }
}
