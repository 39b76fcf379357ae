/*
 * A Krypton form that edits one PAC_TipoDiaInclusion record through a GestorClase field manager.
 * The manager holds four fields: hidden ID and IDTipoDia numbers, a required IDTipoDiaInclusion
 * combo and an Incluir check. Callers set ListaTipoDia and OrigenDatos before the form loads, and
 * Load binds the record and writes it into the controls. Afterwards Validar and
 * LeerDatosDeControles copy the edits back and resolve the chosen day type object from
 * ListaTipoDia.
 */
using System;
using BD;
using System.Drawing;
using System.Windows.Forms;
using PGNucleo;
namespace Modulo_GestionCalendarios
{
	public class FEditarInclusion : ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		#region Declaraciones
	    private System.ComponentModel.IContainer components;

		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private GestorClase _GCInclusion;

        public System.Collections.Generic.List<PAC_TipoDia> ListaTipoDia { get; set; }

        public PAC_TipoDiaInclusion OrigenDatos { get; set; }
        #endregion Declaraciones

        #region Incializacion
        public FEditarInclusion()
		{
			InitializeComponent();
		}
        #endregion Incializacion

        #region Metodos
        public void LeerDatosDeControles()
        {
            _GCInclusion.LeerDatosDeControles();
            // When no day type is selected, the lookup is skipped and the existing reference is
            // left unchanged.
            if (_GCInclusion["IDTipoDiaInclusion"].Valor != null)
            {
                OrigenDatos.IDTipoDiaInclusionPAC_TipoDia = null;
                // Find returns null when no entry in ListaTipoDia has the selected ID.
                OrigenDatos.IDTipoDiaInclusionPAC_TipoDia = ListaTipoDia.Find(x => x.ID == (int)_GCInclusion["IDTipoDiaInclusion"].Valor);
            }
        }

        public bool Validar()
        {
            return _GCInclusion.ValidarCampos();    
        }

        private void EscribirDatosEnControles()
        {
            (_GCInclusion["IDTipoDiaInclusion"] as GestorClase.CampoCombo).SetDataSource(ListaTipoDia, "Nombre", "ID");
            _GCInclusion.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(PAC_TipoDiaInclusion), OrigenDatos);
            _GCInclusion.EscribirDatosEnControles();
            // The combo value is set explicitly only when the record already references a day
            // type.
            if (OrigenDatos.IDTipoDiaInclusionPAC_TipoDia != null)
            {
                _GCInclusion["IDTipoDiaInclusion"].Valor = OrigenDatos.IDTipoDiaInclusion;
            }   
        }
        #endregion Metodos

        #region Eventos
        private void FEditarInclusion_Load(object sender, EventArgs e)
        {
            EscribirDatosEnControles();
        }
        #endregion Eventos
        #region CodigoAutomaticoNoModificar
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEditarInclusion));
            PGNucleo.GestorClase.CampoNumero campoNumero2 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoCombo campoCombo1 = new PGNucleo.GestorClase.CampoCombo();
            PGNucleo.GestorClase.CampoCheck campoCheck1 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.OrigenDatos_Objeto origenDatos_Objeto1 = new PGNucleo.GestorClase.OrigenDatos_Objeto();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._GCInclusion = new PGNucleo.GestorClase();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GCInclusion)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this._GCInclusion);
            resources.ApplyResources(this.kryptonPanel1, "kryptonPanel1");
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            // 
            // _GCInclusion
            // 
            this._GCInclusion.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCInclusion.BackColor = System.Drawing.Color.Transparent;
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
            ((PGNucleo.GestorClase.CampoCombo)(campoCombo1)).DisplayMember = "";
            resources.ApplyResources(campoCombo1, "campoCombo1");
            campoCombo1.Nombre = "IDTipoDiaInclusion";
            campoCombo1.Obligatorio = true;
            campoCombo1.SeparacionVertical = 3;
            campoCombo1.Tag = null;
            ((PGNucleo.GestorClase.CampoCombo)(campoCombo1)).ValueMember = "";
            campoCheck1.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck1, "campoCheck1");
            campoCheck1.MostrarEtiqueta = false;
            campoCheck1.Nombre = "Incluir";
            campoCheck1.SeparacionVertical = 3;
            campoCheck1.Tag = null;
            ((PGNucleo.GestorClase.CampoCheck)(campoCheck1)).ValorInicial = false;
            this._GCInclusion.Configuracion.Add(campoNumero1);
            this._GCInclusion.Configuracion.Add(campoNumero2);
            this._GCInclusion.Configuracion.Add(campoCombo1);
            this._GCInclusion.Configuracion.Add(campoCheck1);
            this._GCInclusion.ImagenCabecera = null;
            resources.ApplyResources(this._GCInclusion, "_GCInclusion");
            this._GCInclusion.MostrarCabecera = false;
            this._GCInclusion.MostrarColumnaChecks = false;
            this._GCInclusion.Name = "_GCInclusion";
            ((PGNucleo.GestorClase.OrigenDatos_Objeto)(origenDatos_Objeto1)).ClaseOrigenString = "BD.PAC_TipoDiaInclusion,BD";
            ((PGNucleo.GestorClase.OrigenDatos_Objeto)(origenDatos_Objeto1)).Objeto = null;
            this._GCInclusion.OrigenDatos = origenDatos_Objeto1;
            this._GCInclusion.SeparacionCabecera = 13;
            this._GCInclusion.SeparacionVertical = 3;
            this._GCInclusion.SoloLectura = false;
            // 
            // FEditarInclusion
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "FEditarInclusion";
            this.Load += new System.EventHandler(this.FEditarInclusion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GCInclusion)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion CodigoAutomaticoNoModificar

    }
}
