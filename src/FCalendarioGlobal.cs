/*
 * Shows which calendars apply to a date. When the user clicks a day in the calendar control, all
 * calendars are reloaded with their rules from a fresh data context. Each calendar with a rule for
 * that date gets a label in the flow panel with its name and hour ranges. The Actualizar toolbar
 * button is the only one enabled, and it runs the same refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PGNucleo;
using BD;
using PAComun;
using PAComun.Clases.Controles;
using System.Drawing;

namespace Modulo_GestionCalendarios
{
	public class FCalendarioGlobal : PGVentanaCliente, PGIFormulario
	{
		private BDDataContext _DC;
		private List<PAC_Calendario> _ListaCalendarios;
		#region Designer
		private System.ComponentModel.IContainer components;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HeaderCalendario;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HeaderCalendarios;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
		private PGFlowLayoutPanel _FlowLayout;
		private PAComun.Controles.PACalendario _Calendario;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			PAComun.Controles.PACalendario.PACalendarioFormatoCelda formatoCeldaDeshabilitado = new PAComun.Controles.PACalendario.PACalendarioFormatoCelda();
			PAComun.Controles.PACalendario.PACalendarioFormatoCelda formatoCeldaGenerico = new PAComun.Controles.PACalendario.PACalendarioFormatoCelda();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCalendarioGlobal));
			PGVentana.PGCategoriaVentana pgCategoriaVentana1 = new PGVentana.PGCategoriaVentana();
			this._HeaderCalendario = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this._Calendario = new PAComun.Controles.PACalendario();
			this._HeaderCalendarios = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this._FlowLayout = new PGFlowLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).BeginInit();
			this.PanelCategoria1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this._HeaderCalendario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._HeaderCalendario.Panel)).BeginInit();
			this._HeaderCalendario.Panel.SuspendLayout();
			this._HeaderCalendario.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._HeaderCalendarios)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._HeaderCalendarios.Panel)).BeginInit();
			this._HeaderCalendarios.Panel.SuspendLayout();
			this._HeaderCalendarios.SuspendLayout();
			this.SuspendLayout();
			// 
			// PanelCategoria1
			// 
			this.PanelCategoria1.Controls.Add(this._HeaderCalendarios);
			this.PanelCategoria1.Controls.Add(this._HeaderCalendario);
			// 
			// _HeaderCalendario
			// 
			this._HeaderCalendario.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
			this.buttonSpecHeaderGroup1});
			this._HeaderCalendario.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonAlternate;
			this._HeaderCalendario.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom2;
			this._HeaderCalendario.HeaderVisibleSecondary = false;
			resources.ApplyResources(this._HeaderCalendario, "_HeaderCalendario");
			this._HeaderCalendario.Name = "_HeaderCalendario";
			// 
			// _HeaderCalendario.Panel
			// 
			this._HeaderCalendario.Panel.Controls.Add(this._Calendario);
			this._HeaderCalendario.ValuesPrimary.Heading = resources.GetString("_HeaderCalendario.ValuesPrimary.Heading");
			this._HeaderCalendario.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HeaderCalendario.ValuesPrimary.Image")));
			// 
			// buttonSpecHeaderGroup1
			// 
			resources.ApplyResources(this.buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1");
			this.buttonSpecHeaderGroup1.UniqueName = "8D3714BC1F0F4C6D8D3714BC1F0F4C6D";
			// 
			// _Calendario
			// 
			this._Calendario.Altura = 4;
			this._Calendario.Anchura = 3;
			this._Calendario.BackColor = System.Drawing.Color.White;
			this._Calendario.FechaInicio = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
			this._Calendario.FechaSeleccionada = null;
			formatoCeldaDeshabilitado.ColorFondo = System.Drawing.Color.White;
			formatoCeldaDeshabilitado.ColorFondoSeleccion = System.Drawing.Color.FromArgb(254, 175, 77);
			formatoCeldaDeshabilitado.ColorLetra = System.Drawing.Color.Black;
			formatoCeldaDeshabilitado.ColorLetraSeleccion = System.Drawing.Color.Black;
			formatoCeldaDeshabilitado.Fuente = new System.Drawing.Font("Segoe UI", 8F);
			this._Calendario.FormatoCeldaDeshabilitado = formatoCeldaDeshabilitado;
			formatoCeldaGenerico.ColorFondo = System.Drawing.Color.White;
			formatoCeldaGenerico.ColorFondoSeleccion = System.Drawing.Color.FromArgb(254, 175, 77);
			formatoCeldaGenerico.ColorLetra = System.Drawing.Color.Black;
			formatoCeldaGenerico.ColorLetraSeleccion = System.Drawing.Color.Black;
			formatoCeldaGenerico.Fuente = new System.Drawing.Font("Segoe UI", 8F);
			this._Calendario.FormatoCeldaGenerico = formatoCeldaGenerico;
			resources.ApplyResources(this._Calendario, "_Calendario");
			this._Calendario.MostrarTooltips = false;
			this._Calendario.Name = "_Calendario";
			this._Calendario.PAC_Calendario = null;
			this._Calendario.ClickEnFecha += new PAComun.Controles.PACalendario.Delegate_ClickEnFecha(this._Calendario_ClickEnFecha);
			// 
			// _HeaderCalendarios
			// 
			resources.ApplyResources(this._HeaderCalendarios, "_HeaderCalendarios");
			this._HeaderCalendarios.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
			this.buttonSpecHeaderGroup2});
			this._HeaderCalendarios.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonAlternate;
			this._HeaderCalendarios.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom2;
			this._HeaderCalendarios.HeaderVisibleSecondary = false;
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
			// FCalendarioGlobal
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			resources.ApplyResources(pgCategoriaVentana1, "pgCategoriaVentana1");
			pgCategoriaVentana1.IncluirTituloEnDescripcion = true;
			pgCategoriaVentana1.NumPanel = 0;
			pgCategoriaVentana1.Panel = this.PanelCategoria1;
			pgCategoriaVentana1.SoloLectura = false;
			this.Categorias.Add(pgCategoriaVentana1);
			this.Name = "FCalendarioGlobal";
			this.Load += new System.EventHandler(this.FCalendarioGlobal_Load);
			((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).EndInit();
			this.PanelCategoria1.ResumeLayout(false);
			this.PanelCategoria1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this._HeaderCalendario.Panel)).EndInit();
			this._HeaderCalendario.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._HeaderCalendario)).EndInit();
			this._HeaderCalendario.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._HeaderCalendarios.Panel)).EndInit();
			this._HeaderCalendarios.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._HeaderCalendarios)).EndInit();
			this._HeaderCalendarios.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		public FCalendarioGlobal()
		{
			// When PGVentana.InicializarComponentes is false, no controls are built and every
			// control field stays null.
			if (!PGVentana.InicializarComponentes)
				return;
			InitializeComponent();
		}

		#region PGIFormulario
		bool PGIFormulario.PermitirMultiplesInstancias	{	get { return false;	} }
		bool PGIFormulario.BotonNuevoActivo	{	get { return false; } }
		bool PGIFormulario.BotonBuscarActivo	{	get { return false;	} }
		bool PGIFormulario.BotonGuardarActivo	{	get { return false;	} }
		bool PGIFormulario.BotonEliminarActivo	{	get { return false; } }
		bool PGIFormulario.BotonActualizarActivo	{	get { return true; } }
		bool PGIFormulario.BotonImprimirActivo	{	get { return false;	} }
		bool PGIFormulario.BotonDeshacerActivo	{	get { return false;	} }

		#region Botones y Configuración

		void PGIFormulario.OnBotonNuevo()
		{
			
		}
		void PGIFormulario.OnBotonBuscar()
		{
			
		}
		void PGIFormulario.OnBotonGuardar()
		{
			
		}
		void PGIFormulario.OnBotonEliminar()
		{
			
		}
		void PGIFormulario.OnBotonActualizar()
		{
			MostrarCalendarios();
		}
		void PGIFormulario.OnBotonImprimir()
		{
			
		}
		void PGIFormulario.OnBotonDeshacer()
		{
		}
		#endregion

		#endregion

		private void Cargar()
		{
			// A new context on each refresh reads current database rows instead of entities cached
			// by an earlier load.
			_DC = new BDDataContext();
			var loadOptions = new System.Data.Linq.DataLoadOptions();
			loadOptions.LoadWith<PAC_Calendario>(x => x.PAC_ReglaCalendarios);
			loadOptions.LoadWith<PAC_ReglaCalendario>(x => x.PAC_TipoDia);
			_DC.LoadOptions = loadOptions;

			_ListaCalendarios = _DC.PAC_Calendarios.ToList();
		}

		private void FCalendarioGlobal_Load(object sender, EventArgs e)
		{
			// Starts the displayed range on 1 January of the current year, replacing the fixed
			// FechaInicio set in InitializeComponent.
			_Calendario.FechaInicio = new DateTime(DateTime.Today.Year, 1, 1);	
		}
		private void _Calendario_ClickEnFecha(object sender, DateTime fecha, bool botonIzq)
		{
			MostrarCalendarios();
		}
		private void MostrarCalendarios()
		{
			// Data is reloaded before the date check, so with no selected date the labels from the
			// last refresh stay on screen.
			Cargar();
			if (!_Calendario.FechaSeleccionada.HasValue)
				return;
			// The controls are copied to a list before disposal, because disposing a child removes
			// it from the live Controls collection and the loop would skip entries.
			foreach (Control control in _FlowLayout.Controls.Cast<Control>().ToList())
				control.Dispose();
			_FlowLayout.Controls.Clear();
			_FlowLayout.Update();
			foreach (var cal in _ListaCalendarios)
			{
				// A null rule means the calendar does not cover that date, so it gets no row.
				var regla = cal.FechaEnCalendario(_DC, _Calendario.FechaSeleccionada.Value);
				if (regla != null)
					InsertarFilaCalendario(cal, regla, _Calendario.FechaSeleccionada.Value);
				
			}
		}

		private void InsertarFilaCalendario(PAC_Calendario cal, PAC_ReglaCalendario regla, System.DateTime fecha)
		{
			// Each hour range of the rule becomes a RangoHora with the same lower and upper
			// bounds.
			var horas = regla.DaRangoHoras();
			List<LabelRangoHorario.RangoHora> rangos = new List<LabelRangoHorario.RangoHora>();
			foreach (PAC_ReglaCalendario.RangoHorario rh in horas)
			{
				rangos.Add(new LabelRangoHorario.RangoHora(rh.HoraInf, rh.HoraSup));
			}

			var label = new LabelRangoHorario {Titulo = cal.Nombre, RangoHoras = rangos};
			label.Size = ActualizarTamañoLabel(label);
			_FlowLayout.Controls.Add(label);
		}

        private Size ActualizarTamañoLabel(LabelRangoHorario label)
        {
           // Width follows the panel at insertion time less 5 pixels, and height is fixed, so a
           // 300 pixel panel gives 295 by 50. Labels are not resized afterwards.
           return new Size(_FlowLayout.Width-5, 50);
        }
	}
}
