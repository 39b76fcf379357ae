using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PAComun;

namespace Modulo_GestionCalendarios
{
    /// <summary>
    /// Ventana para editar una entidad calendario.
    /// </summary>
    public partial class FEntidadCalendiarios : PGNucleo.PGVentanaEntidad, PGNucleo.PGIFormularioEntidad
    {
        /// <summary>
        /// Entidad calendario
        /// </summary>
        Entidad_Calendarios Calendario
        {
            get
            {
                if (Entidad == null)
                    return null;

                // Returns null when the entity is of another type.
                return Entidad as Entidad_Calendarios;
            }
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public FEntidadCalendiarios()
        {
            // When component initialization is switched off globally, the window is built without
            // controls.
            if (!PGNucleo.PGVentana.InicializarComponentes)
                return;

            InitializeComponent();
        }

        /// <summary>
        /// Tipo de la entidad que gestiona la ventana.
        /// </summary>
        public Type ClaseEntidad
        {
            get { return typeof(Entidad_Calendarios); }
        }
        /// <summary>
        /// Vuelca los valores de la entidad en los controles de la ventana.
        /// </summary>
        public void EscribirDatosEnControles()
        {
            _GCInfoBasica.OrigenDatos = new PGNucleo.GestorClase.OrigenDatos_Objeto(typeof(BD.PAC_Calendario), Calendario.CalendarioActual);
            _GCInfoBasica.EscribirDatosEnControles();

            _Cal.PAC_Calendario = Calendario.CalendarioActual;
            _DGVReglas.Rows.Clear();
            // The grid is filled in Orden order, which LeerDatosDeControles later rewrites from
            // the row positions.
            foreach (BD.PAC_ReglaCalendario regla in Calendario.CalendarioActual.PAC_ReglaCalendarios.OrderBy(x => x.Orden))
                InsertarFilaRegla(_DGVReglas.Rows.Add(1), regla);
        }

        /// <summary>
        /// Lee los datos de la ventana y los pone en los campos de la entidad.
        /// </summary>
        public void LeerDatosDeControles()
        {
            _GCInfoBasica.LeerDatosDeControles();

            // Orden is rewritten from the grid's visual order, 1-based: with three rows the rules
            // get 1, 2 and 3. This is why moving rows only touches the grid; the entities learn
            // their new order here, and rules deleted from the grid no longer receive a value.
            for (int i = 1; i <= _DGVReglas.RowCount; i++)
                (_DGVReglas.Rows[i - 1].Tag as BD.PAC_ReglaCalendario).Orden = i;      // Cambiamos los campos de orden de cada regla       
        }

        /// <summary>
        /// Comprueba que los datos sean válidos.
        /// </summary>
        public bool ValidarControles()
        {
            return _GCInfoBasica.ValidarCampos();
        }

        /// <summary>
        /// Este evento se produce al cargar la ventana.
        /// </summary>
        private void FEntidadCalendiarios_Load(object sender, EventArgs e)
        {
            // The preview always starts on January 1 of the current year, replacing the
            // design-time start date.
            _Cal.FechaInicio = new DateTime(DateTime.Today.Year, 1, 1);
            // The time-stamp check is hidden but still read as a bool when editing rules, so it
            // must keep a value; its initial value is false.
            _GCInfoBasica["ContieneMarcasHorarias"].Visible = false;
        }

        /// <summary>
        /// Intercambia dos reglas en el control datagridview
        /// </summary>
        private void IntercambiarReglas(int fila_origen, int fila_destino)
        {
            // The row at fila_destino is taken out and put back at fila_origen, which moves the
            // selected row by one. Swapping 2 and 3 removes row 3 and reinserts it at 2, so the
            // selected rule ends up at index 3. Each row keeps its rule in Tag, so nothing needs
            // copying.
            DataGridViewRow Fila = _DGVReglas.Rows[fila_destino];
            _DGVReglas.Rows.RemoveAt(fila_destino);
            _DGVReglas.Rows.Insert(fila_origen, Fila);

            _DGVReglas.ClearSelection();
            // Selecting the destination keeps the moved rule selected, so repeated clicks keep
            // moving the same rule.
            _DGVReglas.Rows[fila_destino].Selected = true;
        }

        /// <summary>
        /// Muestra en una fila de la tabla de reglas, los datos de la regla pasada como parámetro.
        /// </summary>
        /// <param name="fila"></param>
        /// <param name="regla"></param>
        private void InsertarFilaRegla(int fila, BD.PAC_ReglaCalendario regla)
        {
            DataGridViewRow Fila = _DGVReglas.Rows[fila];
            Fila.Tag = regla;
            // A rule without a day type is shown with the "any" text.
            Fila.Cells[Col_TipoDia.Name].Value = regla.PAC_TipoDia == null ? Properties.Resources.ApartadoCalendario_cualquiera : regla.PAC_TipoDia.Nombre;
            Fila.Cells[Col_Observaciones.Name].Value = regla.Observaciones == null ? "" : regla.Observaciones;

            PGNucleo.PGTextoCompuesto HorariosTooltip = new PGNucleo.PGTextoCompuesto();
            // Slots are listed by start minute, whatever their stored order.
            foreach (BD.PAC_HorarioReglaCalendario Horario in regla.PAC_HorarioReglaCalendarios.OrderBy(x => x.MinutoInicio))
            {
                //"hh:mm - hh:mm"                
                HorariosTooltip.AñadirApartado("", Properties.Resources.ApartadoCalendario_Horario, String.Format("{0:D2}:{1:D2} - {2:D2}:{3:D2}",
                    Horario.MinutoInicio.HasValue ? Horario.MinutoInicio.Value / 60 : 0,
                    Horario.MinutoInicio.HasValue ? Horario.MinutoInicio.Value % 60 : 0,
                    Horario.MinutoFin.HasValue ? Horario.MinutoFin.Value / 60 : 24,
                    Horario.MinutoFin.HasValue ? Horario.MinutoFin.Value % 60 : 0));
            }
            Fila.Cells[Col_Horarios.Name].Value = HorariosTooltip;

        }

        /// <summary>
        /// Se pulsa el botón de mover una regla hacia abajo.
        /// </summary>
        private void _PanelReglas_BotonBajarPulsado(object sender)
        {
            if (_DGVReglas.SelectedRows.Count == 0)
                return;

            // Nothing to do when the selected rule is already the last row.
            if (_DGVReglas.SelectedRows[0].Index == _DGVReglas.RowCount - 1)
                return;

            int fila = _DGVReglas.SelectedRows[0].Index;
            IntercambiarReglas(fila, fila + 1);
        }

        /// <summary>
        /// Se pulsa el botón de editar una regla
        /// </summary>
        private void _PanelReglas_BotonEditarPulsado(object sender)
        {
            EditarRegla();
        }

        /// <summary>
        /// Edita la regla seleccionada
        /// </summary>
        private void EditarRegla()
        {
            if (_DGVReglas.CurrentRow == null)
                return;

            bool MarcasHorarias = (bool)_GCInfoBasica["ContieneMarcasHorarias"].Valor;
            BD.PAC_ReglaCalendario ReglaServicio = _DGVReglas.CurrentRow.Tag as BD.PAC_ReglaCalendario;
            // Time ranges are shown in the dialog only when the calendar does not contain time
            // stamps.
            if (MostrarVentanaEdicionRegla(Properties.Resources.ApartadoCalendario_EditandoRegla, ReglaServicio, !MarcasHorarias))
                InsertarFilaRegla(_DGVReglas.CurrentRow.Index, ReglaServicio);
        }

        /// <summary>
        /// Se pulsa el botón de eliminar una regla de servicio
        /// </summary>
        private void _PanelReglas_BotonEliminarPulsado(object sender)
        {
            if (_DGVReglas.CurrentRow == null)
                return;

            if (PGNucleo.PGMessageBox.Preguntar(Properties.Resources.ApartadoCalendario_PreguntarEliminarRegla, Properties.Resources.ModuloCalendario_ApartadoCalendarios))
            {
                (_DGVReglas.CurrentRow.Tag as BD.PAC_ReglaCalendario).EliminarDeBD(Calendario.DC);
                _DGVReglas.Rows.Remove(_DGVReglas.CurrentRow);
            }
        }

        /// <summary>
        /// Se pulsa el botón de añadir una nueva regla de servicio a la tabla
        /// </summary>
        private void _PanelReglas_BotonNuevoPulsado(object sender)
        {
            BD.PAC_ReglaCalendario Regla = new BD.PAC_ReglaCalendario();
            bool MarcasHorarias = (bool)_GCInfoBasica["ContieneMarcasHorarias"].Valor;
            if (MostrarVentanaEdicionRegla(Properties.Resources.ApartadoCalendario_NuevaRegla, Regla, !MarcasHorarias))
            {
                // The new rule joins the calendar's collection only after the dialog is accepted,
                // so a cancelled new rule never reaches the collection.
                Calendario.CalendarioActual.PAC_ReglaCalendarios.Add(Regla);
                InsertarFilaRegla(_DGVReglas.Rows.Add(1), Regla);
            }
        }

        /// <summary>
        /// Se pulsa el botón de mover una regla hacia arriba.
        /// </summary>
        private void _PanelReglas_BotonSubirPulsado(object sender)
        {
            if (_DGVReglas.SelectedRows.Count == 0)
                return;

            if (_DGVReglas.SelectedRows[0].Index == 0)             // Estamos arriba del todo
                return;

            int fila = _DGVReglas.SelectedRows[0].Index;
            IntercambiarReglas(fila, fila - 1);
        }

        /// <summary>
        /// Diálogo para editar o crear una regla.
        /// </summary>
        /// <param name="titulo"></param>
        /// <param name="regla"></param>
        private bool MostrarVentanaEdicionRegla(string titulo, BD.PAC_ReglaCalendario regla, bool mostrarRangosHorarios)
        {
            FEditarRegla Ventana = new FEditarRegla();
            // Only day types not already used by a rule of this calendar are offered, so each day
            // type appears in at most one rule. The rule's own type is added back so that editing
            // does not lose its current value.
            List<BD.PAC_TipoDia> TiposDisponibles = Calendario.ListaTipoDia.Where(x => !Calendario.CalendarioActual.PAC_ReglaCalendarios.Select(y => y.IDTipoDia).Contains(x.ID)).ToList();
            if (regla.PAC_TipoDia != null)
                TiposDisponibles.Add(regla.PAC_TipoDia);
            Ventana.ListaTipoDia = TiposDisponibles;
            Ventana.OrigenDatos = regla;
            Ventana.DC = Calendario.DC;
            Ventana.MostrarRangosHorarios = mostrarRangosHorarios;
            // Tells the dialog whether some other rule already has no day type; a rule with no
            // type is shown as "any" day.
            Ventana.ExisteOtraReglaSinTipoDia = Calendario.CalendarioActual.PAC_ReglaCalendarios.Where(x => x != regla && !x.IDTipoDia.HasValue).Count() > 0;

            PGNucleo.PGDialogoModal Dialogo = new PGNucleo.PGDialogoModal();
            Dialogo.OnAceptar += new PGNucleo.PGDialogoModal.Delegate_General(Dialogo_OnAceptar);
            bool Resultado = Dialogo.Mostrar(titulo, "", Ventana);
            Dialogo.Dispose();
            return Resultado;
        }

        /// <summary>
        /// Se ejecuta cuando se pulsa el botón aceptar del diálogo modal para crear o editar una regla.
        /// </summary>
        private bool Dialogo_OnAceptar(object sender)
        {
            // On accept the dialog stays open unless the panel validates; the data is written into
            // the rule only when it is valid.
            FEditarRegla Panel = (sender as PGNucleo.PGDialogoModal).Control as FEditarRegla;

            // Validamos y leemos
            if (Panel.Validar())
            {
                Panel.LeerDatosDeControles();
                return true;
            }

            return false;
        }



        /// <summary>
        /// Se produce cuando el usuario pulsa en una fecha de la tabla calendario.
        /// </summary>
        private void _Cal_ClickEnFecha(object sender, DateTime fecha, bool botonIzq)
        {
            // The information panel is cleared first so a click with no selected date, or on a
            // date with no matching rule, leaves it empty.
            foreach (Control control in _FlowLayout.Controls.Cast<Control>().ToList())
                control.Dispose();
            _FlowLayout.Controls.Clear();
            _FlowLayout.Update();
            if (!_Cal.FechaSeleccionada.HasValue)
                return;

            // Looks up which rule of the calendar applies to the selected date; it may be null.
            BD.PAC_ReglaCalendario Regla = Calendario.CalendarioActual.FechaEnCalendario(Calendario.DC, _Cal.FechaSeleccionada.Value);
            if (Regla != null)
                InsertarFilaCalendario(Calendario.CalendarioActual, Regla, _Cal.FechaSeleccionada.Value);
        }

        /// <summary>
        /// Añade la información seleccionada al control de información.
        /// </summary>
        private void InsertarFilaCalendario(BD.PAC_Calendario cal, BD.PAC_ReglaCalendario regla, DateTime fecha)
        {
            List<BD.PAC_ReglaCalendario.RangoHorario> ListaHorarios = regla.DaRangoHoras();
            List<PAComun.Clases.Controles.LabelRangoHorario.RangoHora> Rangos = new List<PAComun.Clases.Controles.LabelRangoHorario.RangoHora>();
            foreach (BD.PAC_ReglaCalendario.RangoHorario Horario in ListaHorarios)
                Rangos.Add(new PAComun.Clases.Controles.LabelRangoHorario.RangoHora(Horario.HoraInf, Horario.HoraSup));

            PAComun.Clases.Controles.LabelRangoHorario Label = new PAComun.Clases.Controles.LabelRangoHorario();
            Label.Titulo = regla.PAC_TipoDia == null ? Properties.Resources.ApartadoCalendario_cualquiera : regla.PAC_TipoDia.Nombre;
            Label.RangoHoras = Rangos;
            Label.Size = ActualizarTamañoLabel(Label);
            _FlowLayout.Controls.Add(Label);            
        }


        /// <summary>
        /// Redimensiona el control de rango de horas según corresponda.
        /// </summary>
        private Size ActualizarTamañoLabel(PAComun.Clases.Controles.LabelRangoHorario label)
        {
            // The label takes the header width minus 5 pixels so it fits inside the flow panel,
            // with a fixed height of 50.
            return new Size(_HeaderCalendarios.Width - 5, 50);
        }
    }
}
