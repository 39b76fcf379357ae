/*
 * Wraps one PAC_TipoDia row for the entity framework: it creates, loads, validates, saves and
 * deletes it through the data context DC, and supplies a SQL search over the PAC_TipoDia table.
 * NuevoBD and CargarBD first set load options so each day type's special days and inclusions load
 * with it, then fill TipoDiaActual. ID, NombreElemento, ListaDiasEspeciales, Validar and Eliminar
 * all read TipoDiaActual, so one of those two methods must run before them. A new day type can be
 * a renamed copy of an existing one, picked in a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BD;
using PGNucleo;
using System.Data.Linq;
using PGNucleo.Clases.Areas.PGBuscador;

namespace Modulo_GestionCalendarios
{
    public class Entidad_TipoDia : PGEntidadBD
    {
        public PAC_TipoDia TipoDiaActual {get; set;}

        /// <summary>
        /// ToList builds a new list on each read, so adding to or removing from the returned list
        /// does not change the entity set.
        /// </summary>
        public List<PAC_DiaEspecial> ListaDiasEspeciales
        {
            get
            {
                return TipoDiaActual.PAC_DiaEspecials.ToList();
            }
        }

        public override int? ID
        {
            get 
            {
                return TipoDiaActual.ID;
            }
        }

        public override PGConfigBuscador ConfiguracionBuscador
        {
            get 
            {
                return new PGConfigBuscadorSQL("PAC_TipoDia")
                {
                    Titulo = Properties.Resources.ApartadoTipoDia_BuscadorTipoDiaTitulo,
                    Descripcion = Properties.Resources.ApartadoTipoDia_buscadorTipoDia_Desc,
                    CamposBusqueda =
                    {
                        PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Nombre", Properties.Resources.ModuloCalendario_Nombre, ""), Properties.Resources.Entidad_TipoDia_IntroduzcaNombreTipoDia),
                        PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Descripcion", Properties.Resources.ModuloCalendario_Descripcion, ""), Properties.Resources.Entidad_TipoDia_IntroduzcaDescripcionTipoDia)
                    },
                    CampoID = "ID",
                    CamposResultado = {
                    new PGCampoResultado("ID", "ID", false),
                    new PGCampoResultado("Nombre", Properties.Resources.ModuloCalendario_Nombre),
                    new PGCampoResultado("Descripcion", Properties.Resources.ModuloCalendario_Descripcion)
                }
                };
            }
        }

        /// <summary>
        /// LINQ to SQL rejects new LoadOptions once the context has returned query results, so this
        /// runs at the start of NuevoBD and CargarBD, before any query.
        /// </summary>
        void InicializarBD()
        {
            DataLoadOptions opt = new DataLoadOptions();
            opt.LoadWith<PAC_TipoDia>(t => t.PAC_DiaEspecials);
            opt.LoadWith<PAC_TipoDia>(t => t.PAC_TipoDiaInclusions);
            DC.LoadOptions = opt;
        }

        public override void NuevoBD()
        {
            InicializarBD();

            // Copying is offered only when at least one day type exists. If the user declines,
            // cancels the dialog or the chosen source is not found, execution falls through to a
            // blank record.
            if (DC.PAC_TipoDias.Count() > 0 && PGMessageBox.Preguntar(Properties.Resources.ApartadoTipoDia_CrearNuevoTipoDiaAPartirDeOtro, Properties.Resources.ModuloCalendario_ApartadoTipoDia))
            {
                TipoDiaActual = SeleccionarTipoDia();
                if (TipoDiaActual != null)
                {
                    // The copy already carries the name typed in the dialog, and returning here
                    // skips the blank defaults below.
                    DC.PAC_TipoDias.InsertOnSubmit(TipoDiaActual);
                    return;
                }
            }

            TipoDiaActual = new PAC_TipoDia();
            // A blank day type starts with all seven weekdays set to true.
            TipoDiaActual.Lunes = TipoDiaActual.Martes = TipoDiaActual.Miercoles = TipoDiaActual.Jueves = TipoDiaActual.Viernes = TipoDiaActual.Sabado = TipoDiaActual.Domingo = true;
            DC.PAC_TipoDias.InsertOnSubmit(TipoDiaActual);
        }

        public override void CargarBD(int id)
        {
            InicializarBD();
            // FirstOrDefault yields null when no row has this id, and the not-found exception is
            // thrown in that case.
            TipoDiaActual = DC.PAC_TipoDias.FirstOrDefault(t => t.ID == id);
            if (TipoDiaActual == null || TipoDiaActual.ID != id)
                throw new PGExcepcion_ElementoNoEncontrado();
        }

        public override void GuardarBD()
        {
            try
            {
                // Save errors are rethrown with the day-type message, so the caller shows them and
                // knows the save failed.
                DC.SubmitChanges();
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.ApartadoTipoDia_ErrorGuardando, e.Message), e);
            }
        }

        /// <summary>
        /// An id of 0 returns false and deletes nothing. Any other id deletes TipoDiaActual, not a
        /// row looked up by id, so the loaded record must be the one meant. Any failure in the
        /// delete or the submit becomes PGExcepcion_EliminarElemento, whose message asks the user
        /// to check whether the day type is in use.
        /// </summary>
        public override Boolean Eliminar(int id)
        {
            try
            {
                if (id != 0)
                {
                    TipoDiaActual.EliminarDeBD(DC);
                    DC.SubmitChanges();
                    return true;
                }
            }
            catch
            {
                throw new PGExcepcion_EliminarElemento(Properties.Resources.Entidad_TipoDia_CompruebeSiTipoDiaEstaSiendoUtilizado);
            }
            return false;
        }

        public override void Validar()
        {
            // Throws when any day type other than the current object already has the same Nombre.
            if (DC.PAC_TipoDias.Where(x => x != TipoDiaActual).Select(x => x.Nombre).Contains(TipoDiaActual.Nombre))
                throw new Exception(Properties.Resources.ApartadoTipoDia_NombreRepetido);
        }

        public override string NombreTipo
        {
            get
            {
                return Properties.Resources.ApartadoTipoDia_TipoDia;
            }
        }

        public override string NombreElemento
        {
            get
            {
                return TipoDiaActual.Nombre;
            }
        }

        #region métodos privados
        /// <summary>
        /// Shows a form with a required name box and a required combo of existing day types, sorted
        /// by name, that displays Nombre and holds ID. dialogo_OnAceptar gates acceptance. Returns
        /// a CopiarTipoDia copy with the typed name, or null if the user cancels or the chosen ID
        /// no longer exists. The dialog is disposed after use.
        /// </summary>
        private PAC_TipoDia SeleccionarTipoDia()
        {
            GestorClase gc = new GestorClase();
            gc.Configuracion.Add(new GestorClase.CampoTexto()
            {
                Nombre = "Nombre",
                Etiqueta = Properties.Resources.ModuloCalendario_Nombre,
                TextoAyuda = Properties.Resources.Entidad_TipoDia_IntroduzcaElNombreDelTipoDeDiaQueDeseaCopiar,
                Obligatorio = true
            });
            GestorClase.CampoCombo combo = new GestorClase.CampoCombo()
            {
                Nombre = "IDTipoDia",
                Etiqueta = Properties.Resources.ApartadoTipoDia_TipoDia,
                TextoAyuda = Properties.Resources.Entidad_TipoDia_SeleccioneElTipoDeDiaDeOrigen
            };
            combo.SetDataSource(DC.PAC_TipoDias.OrderBy(x => x.Nombre).ToList(), "Nombre", "ID");
            combo.Obligatorio = true;
            gc.Configuracion.Add(combo);

            PAC_TipoDia resultado = null;
            PGDialogoModal dialogo = new PGDialogoModal();
            dialogo.OnAceptar += dialogo_OnAceptar;
            if (dialogo.Mostrar(Properties.Resources.Entidad_TipoDia_SeleccioneElTipoDeDiaDeOrigen, Properties.Resources.Entidad_TipoDia_SeleccioneElTipoDeDiaExistenteAPartirDelCualQuiereCrearOtroNuevo, gc))
            {
                // The combo's value is the ID column, so it is cast to int for the lookup.
                PAC_TipoDia tipo = DC.PAC_TipoDias.FirstOrDefault(x => x.ID == (int)gc["IDTipoDia"].Valor);
                if (tipo != null)
                {
                    resultado = tipo.CopiarTipoDia();
                    resultado.Nombre = gc["Nombre"].Valor.ToString();
                }
            }
            dialogo.Dispose();
            return resultado;            
        }

        /// <summary>
        /// Acceptance follows ValidarCampos on the dialog's GestorClase, so both required fields
        /// must hold values.
        /// </summary>
        private bool dialogo_OnAceptar(object sender)
        {
            return ((sender as PGDialogoModal).Control as GestorClase).ValidarCampos();
        }

        #endregion
    }
}
