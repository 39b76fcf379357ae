/*
 * Describes a licensed calendar module for the PGModulo host: its name, description and icon from
 * resources, a fixed ID and position, and a manual file name chosen by the current thread's
 * language. Its three sections each tie resource-based text and an icon to a form type the host
 * can open. The module offers no report views.
 */
namespace Modulo_GestionCalendarios
{
	using PAComun.Properties;
	using PGNucleo;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Threading;

	public class Modulo_GestionCalendarios : PGModulo
	{
		#region Propiedades

		public override int ID { get { return 8000; } }

		public override string NombreFicheroManual
		{
			get
			{
				// Takes the first two letters of the culture name, so "fr-FR" gives "fr" and the
				// French manual. Any other language, such as "es-ES" or "en-US", falls through to
				// the Spanish manual.
				string codCultura = Thread.CurrentThread.CurrentCulture.Name.Substring(0, 2);
				if (codCultura == "fr")
				{
					return "Chapitre.Calendriers.pdf";
				}
				else
				{
					return "Capitulo.Calendarios.pdf";
				}
			}
		}

		public override string Nombre
		{
			get { return Properties.Resources.ModuloCalendario_ModuloNombre; }
		}

		public override string Descripcion
		{
			get { return Properties.Resources.ModuloCalendario_ModuloDescripcion; }
		}

		public override Image Imagen
		{
			get { return PAComun.Properties.Resources.Apartado_Calendario; }
		}

		public override int Posicion { get { return 5; } }

		public override int IDSeccion { get { return 1; } }

		protected override List<PGApartado> ListaApartados
		{
			get
			{
				// A new list of new PGApartado objects is built on every read, so callers never
				// share section instances. Sections are added in the same order as their Posicion
				// values 1 to 3.
				List<PGApartado> lista = new List<PGApartado>();

				PGApartado apartado = new PGApartado();
				apartado.Nombre = Properties.Resources.ModuloCalendario_ApartadoCalendarioGlobal;
				apartado.Descripcion = Properties.Resources.ModuloCalendario_ApartadoCalendarioGlobal_Desc;
				apartado.Imagen = PAComun.Properties.Resources.Apartado_CalendarioGlobal;
				// Section IDs 8001 to 8003 sit in the same thousand block as the module ID 8000.
				apartado.ID = 8001;
				apartado.ClaseFormulario = typeof(FCalendarioGlobal);
				apartado.Posicion = 1;

				lista.Add(apartado);

				apartado = new PGApartado();
				apartado.Nombre = Properties.Resources.ModuloCalendario_ApartadoTipoDia;
				apartado.Descripcion = Properties.Resources.ModuloCalendario_ApartadoTipoDia_Desc;
				apartado.Imagen = PAComun.Properties.Resources.Apartado_TipoDia;
				apartado.ID = 8002;
				apartado.ClaseFormulario = typeof(FEntidad_TipoDia);
				apartado.Posicion = 2;

				lista.Add(apartado);

				apartado = new PGApartado();
				apartado.Nombre = Properties.Resources.ModuloCalendario_ApartadoCalendarios;
				apartado.Descripcion = Properties.Resources.ModuloCalendario_ApartadoCalendarios_Desc;
				apartado.Imagen = PAComun.Properties.Resources.Apartado_Calendario;
				apartado.ID = 8003;
				apartado.ClaseFormulario = typeof(FEntidadCalendiarios);
				apartado.Posicion = 3;

				lista.Add(apartado);

				return lista;
			}
		}

		protected override List<PGVistaInforme> ListaVistasInforme
		{
			get
			{
				// An empty list rather than null, so the module contributes no report views.
				return new List<PGVistaInforme>();
			}
		}

		public override bool RequiereLicencia
		{
			get { return true; }
		}
		#endregion
	}
}
