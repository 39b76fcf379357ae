namespace Modulo_GestionCalendarios
{
    partial class FEditarDiasEspeciales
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

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEditarDiasEspeciales));
            PGNucleo.GestorClase.CampoNumero campoNumero2 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoNumero campoNumero3 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoNumero campoNumero4 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoNumero campoNumero5 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoFecha campoFecha1 = new PGNucleo.GestorClase.CampoFecha();
            PGNucleo.GestorClase.CampoCheck campoCheck1 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoCheck campoCheck2 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.OrigenDatos_Objeto origenDatos_Objeto1 = new PGNucleo.GestorClase.OrigenDatos_Objeto();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._GCDiaEspecial = new PGNucleo.GestorClase();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GCDiaEspecial)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this._GCDiaEspecial);
            resources.ApplyResources(this.kryptonPanel1, "kryptonPanel1");
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            // 
            // _GCDiaEspecial
            // 
            this._GCDiaEspecial.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCDiaEspecial.BackColor = System.Drawing.Color.Transparent;
            campoNumero1.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero1, "campoNumero1");
            campoNumero1.Nombre = "ID";
            campoNumero1.SeparacionVertical = 3;
            campoNumero1.Tag = null;
            campoNumero1.ValorInicial = null;
            campoNumero1.Visible = false;
            campoNumero2.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero2, "campoNumero2");
            campoNumero2.Nombre = "IDTipoDia";
            campoNumero2.SeparacionVertical = 3;
            campoNumero2.Tag = null;
            campoNumero2.ValorInicial = null;
            campoNumero2.Visible = false;
            campoTexto1.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto1, "campoTexto1");
            campoTexto1.Nombre = "Descripcion";
            campoTexto1.SeparacionVertical = 3;
            campoTexto1.Tag = null;
            campoTexto1.Tamano = 50;
            campoTexto1.ValorInicial = null;
            campoNumero3.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero3, "campoNumero3");
            campoNumero3.Nombre = "Dia";
            campoNumero3.SeparacionVertical = 3;
            campoNumero3.Tag = null;
            campoNumero3.ValorInicial = null;
            campoNumero3.Visible = false;
            campoNumero4.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero4, "campoNumero4");
            campoNumero4.Nombre = "Mes";
            campoNumero4.SeparacionVertical = 3;
            campoNumero4.Tag = null;
            campoNumero4.ValorInicial = null;
            campoNumero4.Visible = false;
            campoNumero5.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero5, "campoNumero5");
            campoNumero5.Nombre = "AñO";
            campoNumero5.SeparacionVertical = 3;
            campoNumero5.Tag = null;
            campoNumero5.ValorInicial = null;
            campoNumero5.Visible = false;
            resources.ApplyResources(campoFecha1, "campoFecha1");
            campoFecha1.FormatoDateTime = PGNucleo.PGFormatoFecha.dd_MM_yyyy;
            campoFecha1.Nombre = "Fecha";
            campoFecha1.Obligatorio = true;
            campoFecha1.SeparacionVertical = 3;
            campoFecha1.Tag = null;
            campoFecha1.ValorInicial = new System.DateTime(2010, 4, 20, 0, 0, 0, 0);
            resources.ApplyResources(campoCheck1, "campoCheck1");
            campoCheck1.MostrarEtiqueta = false;
            campoCheck1.Nombre = "AplicaAnyo";
            campoCheck1.SeparacionVertical = 3;
            campoCheck1.Tag = null;
            campoCheck1.ValorInicial = false;
            campoCheck2.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck2, "campoCheck2");
            campoCheck2.MostrarEtiqueta = false;
            campoCheck2.Nombre = "Incluir";
            campoCheck2.SeparacionVertical = 3;
            campoCheck2.Tag = null;
            campoCheck2.ValorInicial = false;
            this._GCDiaEspecial.Configuracion.Add(campoNumero1);
            this._GCDiaEspecial.Configuracion.Add(campoNumero2);
            this._GCDiaEspecial.Configuracion.Add(campoTexto1);
            this._GCDiaEspecial.Configuracion.Add(campoNumero3);
            this._GCDiaEspecial.Configuracion.Add(campoNumero4);
            this._GCDiaEspecial.Configuracion.Add(campoNumero5);
            this._GCDiaEspecial.Configuracion.Add(campoFecha1);
            this._GCDiaEspecial.Configuracion.Add(campoCheck1);
            this._GCDiaEspecial.Configuracion.Add(campoCheck2);
            resources.ApplyResources(this._GCDiaEspecial, "_GCDiaEspecial");
            this._GCDiaEspecial.ImagenCabecera = null;
            this._GCDiaEspecial.MostrarCabecera = false;
            this._GCDiaEspecial.MostrarColumnaChecks = false;
            this._GCDiaEspecial.Name = "_GCDiaEspecial";
            origenDatos_Objeto1.ClaseOrigenString = "BD.PAC_DiaEspecial,BD";
            origenDatos_Objeto1.Objeto = null;
            this._GCDiaEspecial.OrigenDatos = origenDatos_Objeto1;
            this._GCDiaEspecial.SeparacionCabecera = 13;
            this._GCDiaEspecial.SeparacionVertical = 3;
            this._GCDiaEspecial.SoloLectura = false;
            this._GCDiaEspecial.ValorCambiado += new PGNucleo.GestorClase.Delegate_ValorCambiado(this._GCDiaEspecial_ValorCambiado);
            // 
            // FEditarDiasEspeciales
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "FEditarDiasEspeciales";
            this.Load += new System.EventHandler(this.FEditarDiasEspeciales_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GCDiaEspecial)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private PGNucleo.GestorClase _GCDiaEspecial;
    }
}
