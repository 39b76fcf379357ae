namespace Modulo_GestionCalendarios
{
    partial class FEntidadCalendiarios
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto2 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoCheck campoCheck1 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.OrigenDatos_Objeto origenDatos_Objeto1 = new PGNucleo.GestorClase.OrigenDatos_Objeto();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEntidadCalendiarios));
            PAComun.Controles.PACalendario.PACalendarioFormatoCelda formatoCeldaDeshabilitado = new PAComun.Controles.PACalendario.PACalendarioFormatoCelda();
            PAComun.Controles.PACalendario.PACalendarioFormatoCelda formatoCeldaGenerico = new PAComun.Controles.PACalendario.PACalendarioFormatoCelda();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana1 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana2 = new PGNucleo.PGVentana.PGCategoriaVentana();
            this._GCInfoBasica = new PGNucleo.GestorClase();
            this.pgFlowLayoutPanel1 = new PGNucleo.PGFlowLayoutPanel();
            this._PanelReglas = new PGNucleo.PGControlPanelGestion();
            this._DGVReglas = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_TipoDia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Observaciones = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Horarios = new PGNucleo.PGDataGridViewColumn_Extra();
            this._HeaderCalendarios = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._FlowLayout = new PGNucleo.PGFlowLayoutPanel();
            this._HeaderCalendario = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._Cal = new PAComun.Controles.PACalendario();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).BeginInit();
            this.PanelCategoria1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).BeginInit();
            this.PanelCategoria2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCInfoBasica)).BeginInit();
            this.pgFlowLayoutPanel1.SuspendLayout();
            this._PanelReglas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVReglas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HeaderCalendarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HeaderCalendarios.Panel)).BeginInit();
            this._HeaderCalendarios.Panel.SuspendLayout();
            this._HeaderCalendarios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HeaderCalendario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HeaderCalendario.Panel)).BeginInit();
            this._HeaderCalendario.Panel.SuspendLayout();
            this._HeaderCalendario.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelCategoria1
            // 
            this.PanelCategoria1.Controls.Add(this.pgFlowLayoutPanel1);
            // 
            // PanelCategoria2
            // 
            this.PanelCategoria2.Controls.Add(this._HeaderCalendarios);
            this.PanelCategoria2.Controls.Add(this._HeaderCalendario);
            // 
            // _GCInfoBasica
            // 
            resources.ApplyResources(this._GCInfoBasica, "_GCInfoBasica");
            this._GCInfoBasica.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCInfoBasica.BackColor = System.Drawing.Color.Transparent;
            campoNumero1.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero1, "campoNumero1");
            campoNumero1.Maximo = null;
            campoNumero1.Minimo = null;
            campoNumero1.Nombre = "ID";
            campoNumero1.SeparacionVertical = 3;
            campoNumero1.SeparadorMAC = ':';
            campoNumero1.Tag = null;
            campoNumero1.ValorFueraRango = null;
            campoNumero1.ValorInicial = null;
            campoNumero1.Visible = false;
            campoTexto1.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto1, "campoTexto1");
            campoTexto1.Nombre = "Nombre";
            campoTexto1.Obligatorio = true;
            campoTexto1.SeparacionVertical = 3;
            campoTexto1.SeparadorMAC = ':';
            campoTexto1.Tag = null;
            campoTexto1.Tamano = 50;
            campoTexto1.ValorInicial = null;
            campoTexto2.Altura = 60;
            campoTexto2.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto2, "campoTexto2");
            campoTexto2.MultiLinea = true;
            campoTexto2.Nombre = "Descripcion";
            campoTexto2.SeparacionVertical = 3;
            campoTexto2.SeparadorMAC = ':';
            campoTexto2.Tag = null;
            campoTexto2.ValorInicial = null;
            campoCheck1.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck1, "campoCheck1");
            campoCheck1.Nombre = "ContieneMarcasHorarias";
            campoCheck1.SeparacionVertical = 3;
            campoCheck1.Tag = null;
            campoCheck1.ValorInicial = false;
            this._GCInfoBasica.Configuracion.Add(campoNumero1);
            this._GCInfoBasica.Configuracion.Add(campoTexto1);
            this._GCInfoBasica.Configuracion.Add(campoTexto2);
            this._GCInfoBasica.Configuracion.Add(campoCheck1);
            this._GCInfoBasica.ImagenCabecera = null;
            this._GCInfoBasica.MostrarCabecera = true;
            this._GCInfoBasica.MostrarColumnaChecks = false;
            this._GCInfoBasica.Name = "_GCInfoBasica";
            origenDatos_Objeto1.ClaseOrigenString = "BD.PAC_Calendario,BD";
            origenDatos_Objeto1.Objeto = null;
            this._GCInfoBasica.OrigenDatos = origenDatos_Objeto1;
            this._GCInfoBasica.SeparacionCabecera = 13;
            this._GCInfoBasica.SeparacionVertical = 3;
            this._GCInfoBasica.SoloLectura = false;
            // 
            // pgFlowLayoutPanel1
            // 
            resources.ApplyResources(this.pgFlowLayoutPanel1, "pgFlowLayoutPanel1");
            this.pgFlowLayoutPanel1.Controls.Add(this._GCInfoBasica);
            this.pgFlowLayoutPanel1.Controls.Add(this._PanelReglas);
            this.pgFlowLayoutPanel1.Name = "pgFlowLayoutPanel1";
            // 
            // _PanelReglas
            // 
            resources.ApplyResources(this._PanelReglas, "_PanelReglas");
            this._PanelReglas.BackColor = System.Drawing.Color.Transparent;
            this._PanelReglas.BotonBajarEnabled = false;
            this._PanelReglas.BotonBajarVisible = true;
            this._PanelReglas.BotonEditarEnabled = false;
            this._PanelReglas.BotonEditarVisible = true;
            this._PanelReglas.BotonEliminarEnabled = false;
            this._PanelReglas.BotonEliminarVisible = true;
            this._PanelReglas.BotonExtra1Enabled = true;
            this._PanelReglas.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelReglas.BotonExtra1Imagen")));
            this._PanelReglas.BotonExtra1Visible = false;
            this._PanelReglas.BotonExtra2Enabled = true;
            this._PanelReglas.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelReglas.BotonExtra2Imagen")));
            this._PanelReglas.BotonExtra2Visible = false;
            this._PanelReglas.BotonNuevoEnabled = true;
            this._PanelReglas.BotonNuevoVisible = true;
            this._PanelReglas.BotonSubirEnabled = false;
            this._PanelReglas.BotonSubirVisible = true;
            this._PanelReglas.Controls.Add(this._DGVReglas);
            this._PanelReglas.Imagen = null;
            this._PanelReglas.Name = "_PanelReglas";
            this._PanelReglas.SoloLectura = false;
            this.ToolTipVentana.SetTitulo(this._PanelReglas, resources.GetString("_PanelReglas.Titulo"));
            this._PanelReglas.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelReglas_BotonNuevoPulsado);
            this._PanelReglas.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelReglas_BotonEliminarPulsado);
            this._PanelReglas.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelReglas_BotonEditarPulsado);
            this._PanelReglas.BotonSubirPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelReglas_BotonSubirPulsado);
            this._PanelReglas.BotonBajarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelReglas_BotonBajarPulsado);
            // 
            // _DGVReglas
            // 
            this._DGVReglas.AllowUserToAddRows = false;
            this._DGVReglas.AllowUserToDeleteRows = false;
            this._DGVReglas.AllowUserToResizeRows = false;
            this._DGVReglas.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVReglas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_TipoDia,
            this.Col_Observaciones,
            this.Col_Horarios});
            resources.ApplyResources(this._DGVReglas, "_DGVReglas");
            this._DGVReglas.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVReglas.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this._DGVReglas.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVReglas.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVReglas.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVReglas.MultiSelect = false;
            this._DGVReglas.Name = "_DGVReglas";
            this._DGVReglas.ReadOnly = true;
            this._DGVReglas.RowHeadersVisible = false;
            this._DGVReglas.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVReglas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVReglas.SuspenderRepintado = false;
            // 
            // Col_TipoDia
            // 
            resources.ApplyResources(this.Col_TipoDia, "Col_TipoDia");
            this.Col_TipoDia.Name = "Col_TipoDia";
            this.Col_TipoDia.ReadOnly = true;
            this.Col_TipoDia.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_Observaciones
            // 
            resources.ApplyResources(this.Col_Observaciones, "Col_Observaciones");
            this.Col_Observaciones.Name = "Col_Observaciones";
            this.Col_Observaciones.ReadOnly = true;
            this.Col_Observaciones.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_Horarios
            // 
            this.Col_Horarios.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_Horarios, "Col_Horarios");
            this.Col_Horarios.Name = "Col_Horarios";
            this.Col_Horarios.ReadOnly = true;
            // 
            // _HeaderCalendarios
            // 
            this._HeaderCalendarios.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup2});
            this._HeaderCalendarios.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.GridHeaderColumnCustom1;
            this._HeaderCalendarios.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom2;
            this._HeaderCalendarios.HeaderVisibleSecondary = false;
            resources.ApplyResources(this._HeaderCalendarios, "_HeaderCalendarios");
            this._HeaderCalendarios.Name = "_HeaderCalendarios";
            // 
            // _HeaderCalendarios.Panel
            // 
            this._HeaderCalendarios.Panel.Controls.Add(this._FlowLayout);
            this._HeaderCalendarios.ValuesPrimary.Heading = resources.GetString("_HeaderCalendarios.ValuesPrimary.Heading");
            this._HeaderCalendarios.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HeaderCalendarios.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup2
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup2, "buttonSpecHeaderGroup2");
            this.buttonSpecHeaderGroup2.UniqueName = "7CFBED55DB8341AE7CFBED55DB8341AE";
            // 
            // _FlowLayout
            // 
            this._FlowLayout.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._FlowLayout, "_FlowLayout");
            this._FlowLayout.Name = "_FlowLayout";
            // 
            // _HeaderCalendario
            // 
            this._HeaderCalendario.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this._HeaderCalendario.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.GridHeaderColumnCustom1;
            this._HeaderCalendario.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom2;
            this._HeaderCalendario.HeaderVisibleSecondary = false;
            resources.ApplyResources(this._HeaderCalendario, "_HeaderCalendario");
            this._HeaderCalendario.Name = "_HeaderCalendario";
            // 
            // _HeaderCalendario.Panel
            // 
            this._HeaderCalendario.Panel.Controls.Add(this._Cal);
            this._HeaderCalendario.ValuesPrimary.Heading = resources.GetString("_HeaderCalendario.ValuesPrimary.Heading");
            this._HeaderCalendario.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HeaderCalendario.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup1
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1");
            this.buttonSpecHeaderGroup1.UniqueName = "8D3714BC1F0F4C6D8D3714BC1F0F4C6D";
            // 
            // _Cal
            // 
            this._Cal.Altura = 4;
            this._Cal.Anchura = 3;
            this._Cal.BackColor = System.Drawing.Color.White;
            this._Cal.FechaInicio = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this._Cal.FechaSeleccionada = null;
            formatoCeldaDeshabilitado.ColorFondo = System.Drawing.Color.White;
            formatoCeldaDeshabilitado.ColorFondoSeleccion = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(175)))), ((int)(((byte)(77)))));
            formatoCeldaDeshabilitado.ColorLetra = System.Drawing.Color.Black;
            formatoCeldaDeshabilitado.ColorLetraSeleccion = System.Drawing.Color.Black;
            formatoCeldaDeshabilitado.Fuente = new System.Drawing.Font("Segoe UI", 8F);
            this._Cal.FormatoCeldaDeshabilitado = formatoCeldaDeshabilitado;
            formatoCeldaGenerico.ColorFondo = System.Drawing.Color.Lavender;
            formatoCeldaGenerico.ColorFondoSeleccion = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(175)))), ((int)(((byte)(77)))));
            formatoCeldaGenerico.ColorLetra = System.Drawing.Color.Black;
            formatoCeldaGenerico.ColorLetraSeleccion = System.Drawing.Color.Black;
            formatoCeldaGenerico.Fuente = new System.Drawing.Font("Segoe UI", 8F);
            this._Cal.FormatoCeldaGenerico = formatoCeldaGenerico;
            resources.ApplyResources(this._Cal, "_Cal");
            this._Cal.MostrarTooltips = false;
            this._Cal.Name = "_Cal";
            this._Cal.PAC_Calendario = null;
            this._Cal.ClickEnFecha += new PAComun.Controles.PACalendario.Delegate_ClickEnFecha(this._Cal_ClickEnFecha);
            // 
            // FEntidadCalendiarios
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(pgCategoriaVentana1, "pgCategoriaVentana1");
            pgCategoriaVentana1.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana1.NumPanel = 0;
            pgCategoriaVentana1.Panel = this.PanelCategoria1;
            pgCategoriaVentana1.SoloLectura = false;
            pgCategoriaVentana1.Visible = true;
            resources.ApplyResources(pgCategoriaVentana2, "pgCategoriaVentana2");
            pgCategoriaVentana2.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana2.NumPanel = 1;
            pgCategoriaVentana2.Panel = this.PanelCategoria2;
            pgCategoriaVentana2.SoloLectura = false;
            pgCategoriaVentana2.Visible = true;
            this.Categorias.Add(pgCategoriaVentana1);
            this.Categorias.Add(pgCategoriaVentana2);
            this.Name = "FEntidadCalendiarios";
            this.Load += new System.EventHandler(this.FEntidadCalendiarios_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).EndInit();
            this.PanelCategoria1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).EndInit();
            this.PanelCategoria2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCInfoBasica)).EndInit();
            this.pgFlowLayoutPanel1.ResumeLayout(false);
            this._PanelReglas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVReglas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._HeaderCalendarios.Panel)).EndInit();
            this._HeaderCalendarios.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HeaderCalendarios)).EndInit();
            this._HeaderCalendarios.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HeaderCalendario.Panel)).EndInit();
            this._HeaderCalendario.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HeaderCalendario)).EndInit();
            this._HeaderCalendario.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private PGNucleo.PGFlowLayoutPanel pgFlowLayoutPanel1;
        private PGNucleo.GestorClase _GCInfoBasica;
        private PGNucleo.PGControlPanelGestion _PanelReglas;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVReglas;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HeaderCalendarios;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
        private PGNucleo.PGFlowLayoutPanel _FlowLayout;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HeaderCalendario;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_TipoDia;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Observaciones;
        private PGNucleo.PGDataGridViewColumn_Extra Col_Horarios;
        private PAComun.Controles.PACalendario _Cal;
    }
}
