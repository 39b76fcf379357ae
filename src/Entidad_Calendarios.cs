/*
 * Wraps one calendar record for the entity framework, with a LINQ to SQL data context that loads,
 * creates, validates, saves and deletes it. A search configuration lets users find calendars by
 * name or description. NuevoBD and CargarBD both call InicializarBD first, so eager loading is set
 * before any query and the day type list is filled. A new calendar is either empty or a copy of
 * one chosen in a modal dialog, and it stays only queued for insert until GuardarBD submits.
 */
using System.Collections.Generic;
using PGNucleo.Clases.Areas.PGBuscador;
using System.Data.Linq;
using System.Linq;
using System;
using PGNucleo;
using Modulo_GestionCalendarios;
using Modulo_GestionCalendarios.Properties;
using BD;

namespace Modulo_GestionCalendarios
{
    public class Entidad_Calendarios : PGEntidadBD
	{
		/// <summary>
		/// Set by NuevoBD or CargarBD; ID, NombreElemento, Eliminar and Validar all read it, so one
		/// of those must run first.
		/// </summary>
		public PAC_Calendario CalendarioActual { get; set; }
		public List<PAC_TipoDia> ListaTipoDia { get; set; }

		public override int? ID
		{
		   get { return CalendarioActual.ID; }
		}

		public override PGConfigBuscador ConfiguracionBuscador
		{
			get
			{
				// A fresh configuration is built on each read: it searches the PAC_Calendario
				// table on Nombre and Descripcion and keys results by the ID column.
				PGConfigBuscador config = new PGConfigBuscadorSQL("PAC_Calendario");
				config.Titulo = Resources.ApartadoCalendario_BuscadorTitulo;
				config.Descripcion = Resources.ApartadoCalendario_Buscador_Desc;
				config.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Nombre", Resources.ModuloCalendario_Nombre), Resources.Entidad_Calendarios_IntroduzcaNombreCalendario));
				config.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Descripcion", Resources.ModuloCalendario_Descripcion), Resources.Entidad_Calendarios_IntroduzcaLaDescripcionDelCalendario));
				config.CampoID = "ID";
				config.CamposResultado.Add(new PGCampoResultado("ID", "ID", false));
				config.CamposResultado.Add(new PGCampoResultado("Nombre", Resources.ModuloCalendario_Nombre));
				config.CamposResultado.Add(new PGCampoResultado("Descripcion", Resources.ModuloCalendario_Descripcion));
				return config;
			}
		}

		private void InicializarBD()
		{
            // Calendars load with their rules, and each rule with its day type. LINQ to SQL
            // accepts load options only before the context has returned results, so this must come
            // before the first query.
            var loadOptions = new System.Data.Linq.DataLoadOptions();
            loadOptions.LoadWith<PAC_Calendario>(x => x.PAC_ReglaCalendarios);
            loadOptions.LoadWith<PAC_ReglaCalendario>(x => x.PAC_TipoDia);
            DC.LoadOptions = loadOptions;

            ListaTipoDia = DC.PAC_TipoDias.ToList();
        }
        

        #region BD
        public override void NuevoBD()
		{
			InicializarBD();
			// The copy prompt is offered only when at least one calendar exists. If the user
			// declines, cancels the dialog or the source row is not found, a blank calendar is
			// queued instead.
			if (DC.PAC_Calendarios.Count() > 0 &&
				PGMessageBox.Preguntar(Resources.ApartadoCalendario_CrearNuevoCalendarioAPartirDeOtro, Resources.ModuloCalendario_ApartadoCalendarios))
			{
				CalendarioActual = SeleccionarCalendario();
				if (CalendarioActual != null)
				{
					DC.PAC_Calendarios.InsertOnSubmit(CalendarioActual);
					return;
				}

			}
			CalendarioActual = new PAC_Calendario();
			DC.PAC_Calendarios.InsertOnSubmit(CalendarioActual);
		}

		public override void CargarBD(int id)
		{
			InicializarBD();
			CalendarioActual = DC.PAC_Calendarios.FirstOrDefault(t => t.ID == id);
			// A missing row throws PGExcepcion_ElementoNoEncontrado rather than leaving
			// CalendarioActual null.
			if (CalendarioActual == null || CalendarioActual.ID != id)
				throw new PGExcepcion_ElementoNoEncontrado();
		}

        public override void GuardarBD()
		{
			try
			{
				DC.SubmitChanges();
			}
			catch
			{
				throw;
			}
		}

        public override bool Eliminar(int id)
		{
			try
			{
				// An id of 0 returns false and does nothing, and -2 is refused with a warning, as
				// is a calendar in use. Otherwise CalendarioActual is removed and submitted at
				// once. Any exception on this path is replaced by PGExcepcion_EliminarElemento.
				if (id != 0)
				{
					if (id == -2)
					{
						PGMessageBox.Avisar(Resources.ErrorEliminandoElementoSistema, Resources.ModuloCalendario_ModuloNombre);
						return false;
					}
					if (CalendarioActual.EstaEnUso())
					{
						PGMessageBox.Avisar(Resources.ApartadoCalendario_ElCalendarioSeleccionadoTieneInformacionAsociada, Resources.ModuloCalendario_ModuloNombre);
						return false;
					}
					CalendarioActual.EliminarDeBD(DC);
					DC.SubmitChanges();
					return true;
				}
			}
			catch 
			{
				throw new PGExcepcion_EliminarElemento(Resources.Entidad_Calendarios_ElCalendarioNoSeHaPodidoEliminarPorqueEstaAsoc_Etc);
			}
			return false;
		}

        public override void Validar()
		{
			// Throws when another calendar in the table already has the current name.
			if (DC.PAC_Calendarios.Where(x => x != CalendarioActual).Select(x => x.Nombre).Contains(CalendarioActual.Nombre))
				throw new Exception(Resources.ApartadoCalendario_NombreRepetido);
		}
        #endregion

        public override string NombreTipo
		{
			get { return "Calendario"; }
		}

		public override string NombreElemento
		{
			get { return CalendarioActual.Nombre; }
		}

		private PAC_Calendario SeleccionarCalendario()
		{
			// The form has two required fields: a new name, and a combo of calendars sorted by
			// name that shows Nombre and stores ID. Returns a copy of the chosen calendar renamed
			// to the typed name, or null if the dialog is not accepted or the ID matches no row.
			PAC_Calendario nuevoCal = null;
			GestorClase gc = new GestorClase();
			GestorClase.Campo campo;

			campo = new GestorClase.CampoTexto();
			campo.Nombre = "Nombre";
			campo.Etiqueta = Resources.ModuloCalendario_Nombre;
			campo.TextoAyuda = Resources.Entidad_Calendarios_IntroduzcaNombreCompletoCalendario;
			campo.Obligatorio = true;
			gc.Configuracion.Add(campo);

			campo = new GestorClase.CampoCombo();
			campo.Nombre = "IDCalendario";
			campo.Etiqueta = Resources.Entidad_Calendarios_Calendario;
			campo.TextoAyuda = Resources.Entidad_Calendarios_SeleccioneCalendarioDeOrigen;
			(campo as GestorClase.CampoCombo).SetDataSource(
				DC.PAC_Calendarios.OrderBy(x=> x.Nombre).ToList(), "Nombre", "ID");
			campo.Obligatorio = true;
			gc.Configuracion.Add(campo);

			PGDialogoModal ventana = new PGDialogoModal();
			ventana.OnAceptar += dialogo_OnAceptar;
			if (ventana.Mostrar(Resources.Entidad_Calendarios_SeleccioneCalendarioDeOrigen, Resources.Entidad_Calendarios_SeleccionlCalendarioExistente, gc))
			{
				var calOrigen = DC.PAC_Calendarios.FirstOrDefault(x => x.ID == (int)gc["IDCalendario"].Valor);
				if (calOrigen != null)
				{
					nuevoCal = calOrigen.CopiarCalendario();
					nuevoCal.Nombre = gc["Nombre"].Valor.ToString();
				}
			}
			ventana.Dispose();
			return nuevoCal;
		}

		private bool dialogo_OnAceptar(object sender)
		{
			// Returns whether the form's fields pass ValidarCampos when the user accepts.
			var dlg = sender as PGDialogoModal;
			GestorClase gc = dlg.Control as GestorClase;
			return gc.ValidarCampos();
		}
	} 
}
