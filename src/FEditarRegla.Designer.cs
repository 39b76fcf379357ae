namespace Modulo_GestionCalendarios
{
    partial class FEditarRegla
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEditarRegla));
            PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoNumero campoNumero2 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoNumero campoNumero3 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoCombo campoCombo1 = new PGNucleo.GestorClase.CampoCombo();
            PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.OrigenDatos_Objeto origenDatos_Objeto1 = new PGNucleo.GestorClase.OrigenDatos_Objeto();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._PanelHorarios = new PGNucleo.PGControlPanelGestion();
            this._DGVHorarios = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_HoraInicio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_HoraFin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._GCRegla = new PGNucleo.GestorClase();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this._PanelHorarios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVHorarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCRegla)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this._PanelHorarios);
            this.kryptonPanel1.Controls.Add(this._GCRegla);
            resources.ApplyResources(this.kryptonPanel1, "kryptonPanel1");
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            // 
            // _PanelHorarios
            // 
            resources.ApplyResources(this._PanelHorarios, "_PanelHorarios");
            this._PanelHorarios.BackColor = System.Drawing.Color.Transparent;
            this._PanelHorarios.BotonBajarEnabled = true;
            this._PanelHorarios.BotonBajarVisible = false;
            this._PanelHorarios.BotonEditarEnabled = true;
            this._PanelHorarios.BotonEditarVisible = true;
            this._PanelHorarios.BotonEliminarEnabled = true;
            this._PanelHorarios.BotonEliminarVisible = true;
            this._PanelHorarios.BotonExtra1Enabled = true;
            this._PanelHorarios.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelHorarios.BotonExtra1Imagen")));
            this._PanelHorarios.BotonExtra1Visible = false;
            this._PanelHorarios.BotonExtra2Enabled = true;
            this._PanelHorarios.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelHorarios.BotonExtra2Imagen")));
            this._PanelHorarios.BotonExtra2Visible = false;
            this._PanelHorarios.BotonNuevoEnabled = true;
            this._PanelHorarios.BotonNuevoVisible = true;
            this._PanelHorarios.BotonSubirEnabled = true;
            this._PanelHorarios.BotonSubirVisible = false;
            this._PanelHorarios.Controls.Add(this._DGVHorarios);
            this._PanelHorarios.Imagen = null;
            this._PanelHorarios.Name = "_PanelHorarios";
            this._PanelHorarios.SoloLectura = false;
            this._PanelHorarios.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelHorarios_BotonEliminarPulsado);
            this._PanelHorarios.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelHorarios_BotonEditarPulsado);
            this._PanelHorarios.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelHorarios_BotonNuevoPulsado);
            // 
            // _DGVHorarios
            // 
            this._DGVHorarios.AllowUserToAddRows = false;
            this._DGVHorarios.AllowUserToDeleteRows = false;
            this._DGVHorarios.AllowUserToResizeRows = false;
            this._DGVHorarios.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVHorarios.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_HoraInicio,
            this.Col_HoraFin});
            resources.ApplyResources(this._DGVHorarios, "_DGVHorarios");
            this._DGVHorarios.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVHorarios.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._DGVHorarios.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVHorarios.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVHorarios.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVHorarios.MultiSelect = false;
            this._DGVHorarios.Name = "_DGVHorarios";
            this._DGVHorarios.ReadOnly = true;
            this._DGVHorarios.RowHeadersVisible = false;
            this._DGVHorarios.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVHorarios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVHorarios.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._DGVHorarios_CellDoubleClick);
            // 
            // Col_HoraInicio
            // 
            this.Col_HoraInicio.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_HoraInicio, "Col_HoraInicio");
            this.Col_HoraInicio.Name = "Col_HoraInicio";
            this.Col_HoraInicio.ReadOnly = true;
            // 
            // Col_HoraFin
            // 
            this.Col_HoraFin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_HoraFin, "Col_HoraFin");
            this.Col_HoraFin.Name = "Col_HoraFin";
            this.Col_HoraFin.ReadOnly = true;
            // 
            // _GCRegla
            // 
            this._GCRegla.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCRegla.BackColor = System.Drawing.Color.Transparent;
            campoNumero1.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero1, "campoNumero1");
            campoNumero1.Nombre = "ID";
            campoNumero1.SeparacionVertical = 3;
            campoNumero1.Tag = null;
            campoNumero1.ValorInicial = null;
            campoNumero1.Visible = false;
            campoNumero2.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero2, "campoNumero2");
            campoNumero2.Nombre = "IDCalendario";
            campoNumero2.SeparacionVertical = 3;
            campoNumero2.Tag = null;
            campoNumero2.ValorInicial = null;
            campoNumero2.Visible = false;
            campoNumero3.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero3, "campoNumero3");
            campoNumero3.Nombre = "Orden";
            campoNumero3.SeparacionVertical = 3;
            campoNumero3.Tag = null;
            campoNumero3.ValorInicial = null;
            campoNumero3.Visible = false;
            campoCombo1.DisplayMember = "";
            resources.ApplyResources(campoCombo1, "campoCombo1");
            campoCombo1.Nombre = "IDTipoDia";
            campoCombo1.SeparacionVertical = 3;
            campoCombo1.Tag = null;
            campoCombo1.ValueMember = "";
            campoTexto1.Altura = 60;
            campoTexto1.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto1, "campoTexto1");
            campoTexto1.MultiLinea = true;
            campoTexto1.Nombre = "Observaciones";
            campoTexto1.SeparacionVertical = 3;
            campoTexto1.Tag = null;
            campoTexto1.Tamano = 50;
            campoTexto1.ValorInicial = null;
            this._GCRegla.Configuracion.Add(campoNumero1);
            this._GCRegla.Configuracion.Add(campoNumero2);
            this._GCRegla.Configuracion.Add(campoNumero3);
            this._GCRegla.Configuracion.Add(campoCombo1);
            this._GCRegla.Configuracion.Add(campoTexto1);
            this._GCRegla.ImagenCabecera = null;
            resources.ApplyResources(this._GCRegla, "_GCRegla");
            this._GCRegla.MostrarCabecera = true;
            this._GCRegla.MostrarColumnaChecks = false;
            this._GCRegla.Name = "_GCRegla";
            origenDatos_Objeto1.ClaseOrigenString = "BD.PAC_ReglaCalendario,BD";
            origenDatos_Objeto1.Objeto = null;
            this._GCRegla.OrigenDatos = origenDatos_Objeto1;
            this._GCRegla.SeparacionCabecera = 13;
            this._GCRegla.SeparacionVertical = 3;
            this._GCRegla.SoloLectura = false;
            // 
            // FEditarRegla
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "FEditarRegla";
            this.Load += new System.EventHandler(this.FEditarRegla_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this._PanelHorarios.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVHorarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCRegla)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private PGNucleo.GestorClase _GCRegla;
        private PGNucleo.PGControlPanelGestion _PanelHorarios;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVHorarios;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_HoraInicio;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_HoraFin;
    }
}
