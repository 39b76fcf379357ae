/*
 * Edits one calendar-rule time range, held as minutes past midnight, through a start-time field
 * and an optional end-time field, where a missing bound means the range is open on that side. On
 * Load the form copies Horario's minutes into the fields, so Horario must be set before the form
 * is shown. Validar checks the edited range against the other entries of ListaHorarios.
 * LeerDatosDeControles writes the field values back into Horario.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PGNucleo;
using BD;
using Modulo_GestionCalendarios.Properties;

using Recursos = Modulo_GestionCalendarios.Properties.Resources;

namespace Modulo_GestionCalendarios
{
    /// <summary>
    /// Modifica un rango horario
    /// </summary>
    public partial class FEditarHorario : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        #region Propiedades

        public PAC_HorarioReglaCalendario Horario
        {
            get;
            set;
        }

        public List<PAC_HorarioReglaCalendario> ListaHorarios
        {
            get;
            set;
        }

        #endregion

        public FEditarHorario()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false, after showing a warning, if the range in the fields overlaps any other
        /// entry. Entries are compared by reference, so the edited Horario itself is skipped even
        /// when it is in the list.
        /// </summary>
        public bool Validar()
        {
            int? InicioNuevoRango;
            int? FinNuevoRango;
            bool Solapado = false;

            if (ListaHorarios.Count == 0)
                return true;

            if (_GCHorario["HoraInicio"].Valor == null)
                InicioNuevoRango = null;
            else
                InicioNuevoRango = ((DateTime)_GCHorario["HoraInicio"].Valor).Hour * 60 + ((DateTime)_GCHorario["HoraInicio"].Valor).Minute;

            if (_GCHorario["HoraFin"].Valor == null)
                FinNuevoRango = null;
            else
                FinNuevoRango = ((DateTime)_GCHorario["HoraFin"].Valor).Hour * 60 + ((DateTime)_GCHorario["HoraFin"].Valor).Minute;

            foreach (PAC_HorarioReglaCalendario r in ListaHorarios)
            {
                if (r != this.Horario)
                {
                    // The first two checks ask whether either new bound falls inside an existing
                    // range. The last two ask whether either existing bound falls inside the new
                    // range, which catches an existing range lying wholly inside the new one.
                    if (InicioNuevoRango.HasValue && RangoContieneHora(r.MinutoInicio, r.MinutoFin, InicioNuevoRango))
                        Solapado = true;

                    if (FinNuevoRango.HasValue && RangoContieneHora(r.MinutoInicio, r.MinutoFin, FinNuevoRango))
                        Solapado = true;

                    if (r.MinutoInicio.HasValue && RangoContieneHora(InicioNuevoRango, FinNuevoRango, r.MinutoInicio))
                        Solapado = true;

                    if (r.MinutoFin.HasValue && RangoContieneHora(InicioNuevoRango, FinNuevoRango, r.MinutoFin))
                        Solapado = true;

                    // Solapado is never reset, so the first overlap found shows the warning and
                    // stops the loop.
                    if (Solapado)
                    {
                        PGMessageBox.Avisar(Recursos.ApartadoCalendario_HorarioSolapado, Recursos.ApartadoCalendario_Horarios);
                        return false;
                    }
                }
            }

            return true;
        }

        public void LeerDatosDeControles()
        {
            if (_GCHorario["HoraInicio"].Valor == null)
                Horario.MinutoInicio = null;
            else
                Horario.MinutoInicio = ((DateTime)_GCHorario["HoraInicio"].Valor).Hour * 60 + ((DateTime)_GCHorario["HoraInicio"].Valor).Minute;

            if (_GCHorario["HoraFin"].Valor == null)
                Horario.MinutoFin = null;
            else
                Horario.MinutoFin = ((DateTime)_GCHorario["HoraFin"].Valor).Hour * 60 + ((DateTime)_GCHorario["HoraFin"].Valor).Minute;
        }

        /// <summary>
        /// An empty start shows DateTime.Today, which is midnight. An empty end leaves the field
        /// blank. The fixed date only carries the time, so 825 minutes shows as 13:45.
        /// </summary>
        private void EscribirDatosEnControles()
        {
            if (!this.Horario.MinutoInicio.HasValue)
                _GCHorario["HoraInicio"].Valor = DateTime.Today;
            else
                _GCHorario["HoraInicio"].Valor = new DateTime(2009, 1, 1, Horario.MinutoInicio.Value / 60, Horario.MinutoInicio.Value % 60, 0);

            if (!this.Horario.MinutoFin.HasValue)
                _GCHorario["HoraFin"].Valor = null;
            else
                _GCHorario["HoraFin"].Valor = new DateTime(2009, 1, 1, Horario.MinutoFin.Value / 60, Horario.MinutoFin.Value % 60, 0);
        }

        private void FEditarHorario_Load(object sender, EventArgs e)
        {
            this.EscribirDatosEnControles();
        }

        /// <summary>
        /// A missing bound is treated as unbounded, so a range with neither bound contains every
        /// time. Both ends are inclusive, so 600–720 and 720–800 count as overlapping at minute
        /// 720.
        /// </summary>
        static bool RangoContieneHora(int? rangoInf, int? rangoSup, int? hora)
        {
            if (!rangoInf.HasValue && !rangoSup.HasValue)
                return true;

            if (!rangoInf.HasValue && rangoSup.HasValue)
            {
                if (hora <= rangoSup)
                    return true;

                return false;
            }

            if (rangoInf.HasValue && !rangoSup.HasValue)
            {
                if (hora >= rangoInf)
                    return true;

                return false;
            }

            if (hora >= rangoInf)
                if (hora <= rangoSup)
                    return true;

            return false;
        }
    }
}
