/*
 * Edits one calendar rule passed in through OrigenDatos, together with its list of time ranges.
 * The caller must set OrigenDatos, ListaTipoDia and DC before the form loads, because Load writes
 * the rule into the GestorClase fields and fills the grid with its horarios. Adding and editing a
 * horario both open a modal dialog hosting FEditarHorario and change the entity in memory.
 * Deleting a horario sends it to EliminarDeBD with DC straight away. Validar and
 * LeerDatosDeControles let the caller check the fields and copy them back into the rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PGNucleo;
using BD;

namespace Modulo_GestionCalendarios
{
    public partial class FEditarRegla : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public List<PAC_TipoDia> ListaTipoDia { get; set; }
        public PAC_ReglaCalendario OrigenDatos { get; set; }
        public BDDataContext DC { get; set; }
        /// <summary>
        /// When true, Validar rejects this rule if no day type is selected.
        /// </summary>
        public bool ExisteOtraReglaSinTipoDia { get; set; }

        // En algunos casos no interesa mostrar los rangos de horarios (p.ej: las marcas de tiempo para los fichajes),
        // por lo que se establece esta propiedad para que solo se muestren las horas
        private bool _MostrarRangosHorarios = true;
        public bool MostrarRangosHorarios
        {
            get { return _MostrarRangosHorarios; }
            // Touches controls created by InitializeComponent, so it can only be set after the
            // constructor has run; false hides the end column and relabels the start column.
            set 
            {
                _MostrarRangosHorarios = value; 
                if (_MostrarRangosHorarios)
                {
                    _PanelHorarios.Titulo = "Horarios";
                    Col_HoraFin.Visible = true;
                    Col_HoraInicio.HeaderText = "Hora de inicio";
                }
                else
                {
                    _PanelHorarios.Titulo = "Marcas de tiempo";
                    Col_HoraFin.Visible = false;
                    Col_HoraInicio.HeaderText = "Hora de la marca";
                }
            }
        }

        public FEditarRegla()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills the bound object from the controls, then resolves the chosen IDTipoDia to the
        /// entity in ListaTipoDia; First throws if that ID is not in the list.
        /// </summary>
        public void LeerDatosDeControles()
        {
            _GCRegla.LeerDatosDeControles();

            if (_GCRegla["IDTipoDia"].Valor != null)
                OrigenDatos.PAC_TipoDia = ListaTipoDia.First(x => x.ID == (int)_GCRegla["IDTipoDia"].Valor);
            else OrigenDatos.PAC_TipoDia = null;
            
        }
        public bool Validar()
        {
            // Field validation runs first, so the day-type warning only shows for otherwise valid
            // input.
            if (!_GCRegla.ValidarCampos()) return false;

            if (ExisteOtraReglaSinTipoDia && _GCRegla["IDTipoDia"].Valor == null)
            {
                 PGNucleo.PGMessageBox.Avisar(Properties.Resources.ApartadoCalendario_ExisteTipoDiaVacio, Properties.Resources.ModuloCalendario_ModuloNombre);
                return false;
            }
            return true;
        }
        #region Horarios
        /// <summary>
        /// The entity is kept in the row Tag so edit and delete can get it back. Minutes become
        /// HH:MM, e.g. 570 gives 570/60=9 and 570%60=30, shown as "09:30"; a null start shows
        /// "00:00" and a null end "24:00".
        /// </summary>
        private void InsertarFilaHorario(int fila, PAC_HorarioReglaCalendario horario)
        {
            var row = _DGVHorarios.Rows[fila];
            row.Tag = horario;
            row.Cells[Col_HoraInicio.Name].Value = horario.MinutoInicio != null ? String.Format("{0:D2}:{1:D2}", horario.MinutoInicio / 60, horario.MinutoInicio % 60) : "00:00";
            row.Cells[Col_HoraFin.Name].Value = horario.MinutoFin != null ? String.Format("{0:D2}:{1:D2}", horario.MinutoFin / 60, horario.MinutoFin % 60) : "24:00";
        }

        #endregion
        #region Interfaz
        private void EscribirDatosEnControles()
        {
            // Rebinds to the current OrigenDatos, then sets the combo list and assigns IDTipoDia
            // again, so the selection is applied once the list exists.
            _GCRegla.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(PAC_ReglaCalendario), OrigenDatos);
            _GCRegla.EscribirDatosEnControles();
            (_GCRegla["IDTipoDia"] as GestorClase.CampoCombo).SetDataSource(ListaTipoDia, "Nombre", "ID");
            _GCRegla["IDTipoDia"].Valor = OrigenDatos.IDTipoDia;

            _DGVHorarios.Rows.Clear();
            // The grid is cleared first so reloading does not duplicate rows; rows follow start
            // minute, with null starts first.
            foreach (var horario in OrigenDatos.PAC_HorarioReglaCalendarios.OrderBy(x => x.MinutoInicio))
            {
                // Rows.Add(1) returns the index of the new row, which InsertarFilaHorario then
                // fills.
                InsertarFilaHorario(_DGVHorarios.Rows.Add(1), horario);
            }
        }
        #endregion

        private void FEditarRegla_Load(object sender, EventArgs e)
        {

            EscribirDatosEnControles();
        }

        private void _PanelHorarios_BotonEliminarPulsado(object sender)
        {
            if ( _DGVHorarios.CurrentRow == null ) return;

            // Only on confirmation is the Tag entity passed to EliminarDeBD with DC and its row
            // removed.
            if (PGMessageBox.Preguntar(Properties.Resources.ApartadoCalendario_PreguntarEliminarHorario, Properties.Resources.ApartadoCalendario_Horarios))
            {
                (_DGVHorarios.CurrentRow.Tag as PAC_HorarioReglaCalendario).EliminarDeBD(DC);
                _DGVHorarios.Rows.Remove(_DGVHorarios.CurrentRow);
            }
        }

        private void _PanelHorarios_BotonNuevoPulsado(object sender)
        {
            PAC_HorarioReglaCalendario nHorario = new PAC_HorarioReglaCalendario();
            // If the dialog is not accepted, the new entity is dropped and neither the grid nor
            // the rule gains it.
            if (MostrarVentanaEdicionHorario(Properties.Resources.ApartadoCalendario_NuevoHorario, nHorario))
            {
                InsertarFilaHorario(_DGVHorarios.Rows.Add(1), nHorario);
                OrigenDatos.PAC_HorarioReglaCalendarios.Add(nHorario);
            }
        }

        private void _PanelHorarios_BotonEditarPulsado(object sender)
        {
            Editar();
        }

        private void _DGVHorarios_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Editar();
        }

        private void Editar()
        {
            if (_DGVHorarios.CurrentRow == null) return;
            PAC_HorarioReglaCalendario horario = _DGVHorarios.CurrentRow.Tag as PAC_HorarioReglaCalendario;

            // The dialog edits the same object held in the rule's collection, so only the row text
            // needs redrawing; it keeps its place and is not re-sorted.
            if (MostrarVentanaEdicionHorario(Properties.Resources.ApartadoCalendario_EditarHorario, horario))
            {
                InsertarFilaHorario(_DGVHorarios.CurrentRow.Index, horario);
            }

        }

        private bool MostrarVentanaEdicionHorario(string titulo, PAC_HorarioReglaCalendario horario)
        {
            var diag = new PGNucleo.PGDialogoModal();
            diag.OnAceptar += dialogo_OnAceptar;
            FEditarHorario editar = new FEditarHorario();
            editar.Horario = horario;
            // The list is sorted by start minute and, when editing, includes the horario being
            // edited.
            editar.ListaHorarios = OrigenDatos.PAC_HorarioReglaCalendarios.OrderBy(x => x.MinutoInicio).ToList();
            var devolver = diag.Mostrar(titulo, "",editar);
            diag.Dispose();
            return devolver;
        }

        private bool dialogo_OnAceptar(object sender)
        {
            var dialogo = sender as PGNucleo.PGDialogoModal;
            FEditarHorario control = dialogo.Control as FEditarHorario;
            // Values are copied into the horario only when FEditarHorario.Validar passes; the
            // result goes back to PGDialogoModal.
            if (control.Validar())
            {
                control.LeerDatosDeControles();
                return true;
            }
            return false;
        }
    }
}
