namespace Modulo_GestionCalendarios {
    partial class FEditarHorario {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PGNucleo.GestorClase.CampoFecha campoFecha1 = new PGNucleo.GestorClase.CampoFecha();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEditarHorario));
            PGNucleo.GestorClase.CampoFecha campoFecha2 = new PGNucleo.GestorClase.CampoFecha();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._GCHorario = new PGNucleo.GestorClase();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GCHorario)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this._GCHorario);
            resources.ApplyResources(this.kryptonPanel1, "kryptonPanel1");
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            // 
            // _GCHorario
            // 
            this._GCHorario.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCHorario.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(campoFecha1, "campoFecha1");
            campoFecha1.FormatoDateTime = PGNucleo.PGFormatoFecha.ShortTime;
            campoFecha1.Nombre = "HoraInicio";
            campoFecha1.Obligatorio = true;
            campoFecha1.SeparacionVertical = 3;
            campoFecha1.Tag = null;
            campoFecha1.ValorInicial = new System.DateTime(1900, 1, 1, 11, 50, 0, 0);
            resources.ApplyResources(campoFecha2, "campoFecha2");
            campoFecha2.FormatoDateTime = PGNucleo.PGFormatoFecha.ShortTime;
            campoFecha2.MostrarCheck = true;
            campoFecha2.Nombre = "HoraFin";
            campoFecha2.SeparacionVertical = 3;
            campoFecha2.Tag = null;
            campoFecha2.ValorInicial = new System.DateTime(1900, 1, 1, 11, 50, 0, 0);
            this._GCHorario.Configuracion.Add(campoFecha1);
            this._GCHorario.Configuracion.Add(campoFecha2);
            this._GCHorario.ImagenCabecera = null;
            resources.ApplyResources(this._GCHorario, "_GCHorario");
            this._GCHorario.MostrarCabecera = false;
            this._GCHorario.MostrarColumnaChecks = false;
            this._GCHorario.Name = "_GCHorario";
            this._GCHorario.OrigenDatos = null;
            this._GCHorario.SeparacionCabecera = 13;
            this._GCHorario.SeparacionVertical = 3;
            this._GCHorario.SoloLectura = false;
            // 
            // FEditarHorario
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "FEditarHorario";
            this.Load += new System.EventHandler(this.FEditarHorario_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GCHorario)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private PGNucleo.GestorClase _GCHorario;
    }
}
