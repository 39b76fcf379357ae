/*
 * Edits one PAC_DiaEspecial, OrigenDatos, in the _GCDiaEspecial field editor and checks it against
 * ListaDiasEspeciales. On Load the record is written into the fields, and its day, month and year
 * are shown as one Fecha date plus the AplicaAnyo check for every-year days. The caller sets both
 * properties before showing the form. It then calls Validar and LeerDatosDeControles, which split
 * Fecha back into Dia, Mes and AñO.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PGNucleo;
using BD;
using ComponentFactory.Krypton.Toolkit;
using static PGNucleo.GestorClase;

namespace Modulo_GestionCalendarios
{
    public partial class FEditarDiasEspeciales : KryptonForm
    {
        public PAC_DiaEspecial OrigenDatos { get; set; }
        public List<PAC_DiaEspecial> ListaDiasEspeciales { get; set; }
        
        public FEditarDiasEspeciales()
        {
            InitializeComponent();
        }

        #region Métodos públicos

        public bool Validar()
        {
            if (!_GCDiaEspecial.ValidarCampos())
                return false;

            int dia = ((DateTime)(_GCDiaEspecial["Fecha"] as CampoFecha).Valor).Day;
            int mes = ((DateTime)(_GCDiaEspecial["Fecha"] as CampoFecha).Valor).Month;
            int? año = (bool)(_GCDiaEspecial["AplicaAnyo"].Valor) ? (int?)null : ((DateTime)(_GCDiaEspecial["Fecha"] as CampoFecha).Valor).Year;
            // Another entry clashes when day and month match and either entry repeats every year
            // or both years are equal. Example: an existing 25/12 with null AñO blocks 25/12/2024,
            // while an existing 25/12/2023 allows 25/12/2024 but blocks an every-year 25/12.
            foreach (PAC_DiaEspecial dia_especial in ListaDiasEspeciales)
                if(OrigenDatos != dia_especial && dia_especial.Dia == dia && dia_especial.Mes == mes && (dia_especial.AñO == null || (bool)_GCDiaEspecial["AplicaAnyo"].Valor ||(dia_especial.AñO != null && dia_especial.AñO == año)))
                {
                    PGMessageBox.Avisar(Properties.Resources.ApartadoTipoDia_DiaEspecialRepetido, Properties.Resources.FEntidad_TipoDia_GestionDeTiposDeDia);
                    return false;
                }            
            return true;
        }

        public void LeerDatosDeControles()
        {
            _GCDiaEspecial.LeerDatosDeControles();
            // These run after the editor's own read, so Dia, Mes and AñO always come from Fecha.
            // AñO becomes null when AplicaAnyo is checked.
            OrigenDatos.Dia = ((DateTime)(_GCDiaEspecial["Fecha"] as CampoFecha).Valor).Day;
            OrigenDatos.Mes = ((DateTime)(_GCDiaEspecial["Fecha"] as CampoFecha).Valor).Month;
            if ((bool)(_GCDiaEspecial["AplicaAnyo"].Valor))
                OrigenDatos.AñO = null;
            else
                OrigenDatos.AñO = ((DateTime)(_GCDiaEspecial["Fecha"] as CampoFecha).Valor).Year;
        }

        #endregion

        #region Eventos

        private void FEditarDiasEspeciales_Load(object sender, EventArgs e)
        {
            EscribirDatosEnControles();
        }

        private void EscribirDatosEnControles()
        {
            // Binds the editor to the current OrigenDatos, replacing the designer's empty object
            // source, before values are written.
            _GCDiaEspecial.OrigenDatos = new OrigenDatos_Objeto(typeof(PAC_DiaEspecial), OrigenDatos);
            _GCDiaEspecial.EscribirDatosEnControles();

            // Missing parts are taken from today's date, so a new record with day and month 0
            // opens on today. An every-year record shows its day and month in the current year,
            // or, for 29 February, in the next leap year.
            int anyo = OrigenDatos.AñO == null ? DateTime.Now.Year : (int)OrigenDatos.AñO;
            // Example: an every-year 29/2 opened in 2025 tries 2025, 2026 and 2027, then stops at
            // 2028. Without this loop the DateTime constructor would throw for 29 February in a
            // common year.
            while (OrigenDatos.AñO == null && OrigenDatos.Mes == 2 && OrigenDatos.Dia == 29 && !DateTime.IsLeapYear(anyo))
                anyo++;
            DateTime fregistro = new DateTime(anyo, OrigenDatos.Mes == 0 ? DateTime.Now.Month : OrigenDatos.Mes, OrigenDatos.Dia == 0 ? DateTime.Now.Day : OrigenDatos.Dia);
            _GCDiaEspecial["Fecha"].Valor = fregistro;
            _GCDiaEspecial["AplicaAnyo"].Valor = OrigenDatos.AñO == null;
            FormatoFecha(OrigenDatos.AñO != null);
        }

        private void _GCDiaEspecial_ValorCambiado(object sender, Campo campo, EventArgs e)
        {
            if (campo.Nombre == "AplicaAnyo")
                FormatoFecha(!(bool)campo.Valor);
        }

        /// <summary>
        /// Only the display format changes, and Fecha's value still holds a full date with its
        /// year.
        /// </summary>
        private void FormatoFecha(bool incluyeAnyo)
        {
            if (incluyeAnyo)
                (_GCDiaEspecial["Fecha"] as CampoFecha).FormatoDateTime = PGFormatoFecha.dd_MM_yyyy;
            else
                (_GCDiaEspecial["Fecha"] as CampoFecha).FormatoDateTime = PGFormatoFecha.dd_MM;                            
        }

        #endregion
    }
}
