/*
 * Loads a day-type entity into a window with four category panels, lets the user edit it, and
 * writes the changes back. The panels hold a field manager for basic data and validity, a grid of
 * special days, a grid of inclusions of other day types, and a one-year calendar.
 * EscribirDatosEnControles binds the field manager to TipoDia.TipoDiaActual, then fills by hand
 * what it does not bind (date range, weekday combo, inverted year check), the calendar and both
 * grids; LeerDatosDeControles reverses the same steps. Each grid row keeps its entity in Tag, and
 * the new, edit and delete handlers work through that Tag, a modal dialog and the entity's child
 * collections. Weekdays are coded 1 for Monday through 7 for Sunday when loading and when reading.
 */
#region
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BD;
using Modulo_GestionCalendarios.Properties;
using PAComun.Controles;
using PGNucleo;
using PGNucleo.Controles;
#endregion

#pragma warning disable 1591

namespace Modulo_GestionCalendarios
{
  /// <summary>
  /// Ventana para la edición de los datos de un <see cref="Entidad_TipoDia"/>
  /// </summary>
  public partial class FEntidad_TipoDia : PGVentanaEntidad, PGNucleo.PGIFormularioEntidad
  {
    #region Constructor
    /// <summary>
    /// Construye una instancia de la clase <see cref="FEntidad_TipoDia"/>
    /// </summary>
    public FEntidad_TipoDia()
    {
      // The designer layout is built only when the base class's InicializarComponentes flag is
      // set; otherwise every designer field below stays null.
      if (InicializarComponentes)
        InitializeComponent();
    }
    #endregion

    #region Miembros de PGIFormularioEntidad

    #region ClaseEntidad
    /// <summary>
    /// Tipo de la <see cref="PGEntidad"/> a la que da soporte la ventana
    /// </summary>
    public Type ClaseEntidad
    {
      get { return typeof(Entidad_TipoDia); }
    }
    #endregion

    #region EscribirDatosEnControles
    /// <summary>
    /// Escribe las propiedades de la instancia <see cref="PGEntidad"/> en los controles del formulario
    /// </summary>
    public void EscribirDatosEnControles()
    {
      // The data source is rebuilt from the current entity on each load, replacing the empty
      // object source set in the designer, so the bound fields read and write that instance.
      _GCTipoDia.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof (PAC_TipoDia), TipoDia.TipoDiaActual);
      _GCTipoDia.EscribirDatosEnControles();

      //Controles manuales
      (_GCTipoDia["Rango"] as GestorClase.CampoRangoFecha).Valor = new PGRangoFecha(TipoDia.TipoDiaActual.FechaInicio,
                                                                          TipoDia.TipoDiaActual.FechaFin);
      //Rellenar list
      List<ParCombo> lista = new List<ParCombo>
      {
        new ParCombo(System.Threading.Thread.CurrentThread.CurrentUICulture.DateTimeFormat.GetDayName(DayOfWeek.Monday),1),
        new ParCombo(System.Threading.Thread.CurrentThread.CurrentUICulture.DateTimeFormat.GetDayName(DayOfWeek.Tuesday),2),
        new ParCombo(System.Threading.Thread.CurrentThread.CurrentUICulture.DateTimeFormat.GetDayName(DayOfWeek.Wednesday),3),
        new ParCombo(System.Threading.Thread.CurrentThread.CurrentUICulture.DateTimeFormat.GetDayName(DayOfWeek.Thursday),4),
        new ParCombo(System.Threading.Thread.CurrentThread.CurrentUICulture.DateTimeFormat.GetDayName(DayOfWeek.Friday),5),
        new ParCombo(System.Threading.Thread.CurrentThread.CurrentUICulture.DateTimeFormat.GetDayName(DayOfWeek.Saturday),6),
        new ParCombo(System.Threading.Thread.CurrentThread.CurrentUICulture.DateTimeFormat.GetDayName(DayOfWeek.Sunday),7)
      };   
      (_GCTipoDia["Dias"] as GestorClase.CampoComboCheck).SetDataSource(lista, "Texto", "Valor");

      //Datos
      List<object> lstDatos = new List<object>();
      // Each true weekday flag adds its code, matching the combo values above; e.g. Monday and
      // Friday true give [1, 5], which checks those two entries.
      if (TipoDia.TipoDiaActual.Lunes) lstDatos.Add(1);
      if (TipoDia.TipoDiaActual.Martes) lstDatos.Add(2);
      if (TipoDia.TipoDiaActual.Miercoles) lstDatos.Add(3);
      if (TipoDia.TipoDiaActual.Jueves) lstDatos.Add(4);
      if (TipoDia.TipoDiaActual.Viernes) lstDatos.Add(5);
      if (TipoDia.TipoDiaActual.Sabado) lstDatos.Add(6);
      if (TipoDia.TipoDiaActual.Domingo) lstDatos.Add(7);

      (_GCTipoDia["Dias"] as GestorClase.CampoComboCheck).Valor = lstDatos;
      // The check shows the opposite of IncluirAñO, and LeerDatosDeControles negates it back, so
      // both sides must change together.
      _GCTipoDia["IncluirAñO"].Valor = !TipoDia.TipoDiaActual.IncluirAñO;

      //Calendario
      ActualizarCalendario();

      //Borramos todas las filas del _DGVDiasEspeciales
      _DGVDiasEspeciales.Rows.Clear();
      
      // Rows are added empty and then filled by index; the grid was cleared first so a second load
      // does not duplicate rows.
      foreach (PAC_DiaEspecial dia in TipoDia.TipoDiaActual.PAC_DiaEspecials)   
        InsertarFilaDiaEspecial(_DGVDiasEspeciales.Rows.Add(), dia);

      //Borramos todas las filas del _DGVInclusion
      _DGVInclusion.Rows.Clear();

      foreach (PAC_TipoDiaInclusion inclusion in TipoDia.TipoDiaActual.PAC_TipoDiaInclusions)
        InsertarFilaInclusion(_DGVInclusion.Rows.Add(), inclusion);
      
    }
    #endregion

    #region LeerDatosDeControles
    /// <summary>
    /// Lee los valores de los controles del formulario y los almacena en las propiedades de la instancia de <see cref="PGEntidad"/>
    /// </summary>
    public void LeerDatosDeControles()
    {
      // The bound fields are read first; the lines below then set the dates and weekday flags on
      // the same entity from the unbound Rango and Dias fields.
      _GCTipoDia.LeerDatosDeControles();

      //Controles manuales
      PGRangoFecha rango = (_GCTipoDia["Rango"] as GestorClase.CampoRangoFecha).Valor as PGRangoFecha;
      // Desde and Hasta are nullable, as the validation's HasValue tests show, so an unchecked end
      // of the range is stored as an empty date.
      TipoDia.TipoDiaActual.FechaInicio = rango.Desde;
      TipoDia.TipoDiaActual.FechaFin = rango.Hasta;

      // A weekday is set when its boxed int code is among the checked values, so the combo values
      // must stay the ints 1 to 7 given in EscribirDatosEnControles.
      TipoDia.TipoDiaActual.Lunes = ((List<object>)(_GCTipoDia["Dias"] as GestorClase.CampoComboCheck).Valores).Contains(1);
      TipoDia.TipoDiaActual.Martes = ((List<object>)(_GCTipoDia["Dias"] as GestorClase.CampoComboCheck).Valores).Contains(2);
      TipoDia.TipoDiaActual.Miercoles = ((List<object>)(_GCTipoDia["Dias"] as GestorClase.CampoComboCheck).Valores).Contains(3);
      TipoDia.TipoDiaActual.Jueves = ((List<object>)(_GCTipoDia["Dias"] as GestorClase.CampoComboCheck).Valores).Contains(4);
      TipoDia.TipoDiaActual.Viernes = ((List<object>)(_GCTipoDia["Dias"] as GestorClase.CampoComboCheck).Valores).Contains(5);
      TipoDia.TipoDiaActual.Sabado = ((List<object>)(_GCTipoDia["Dias"] as GestorClase.CampoComboCheck).Valores).Contains(6);
      TipoDia.TipoDiaActual.Domingo = ((List<object>)(_GCTipoDia["Dias"] as GestorClase.CampoComboCheck).Valores).Contains(7);

      TipoDia.TipoDiaActual.IncluirAñO = !((bool)(_GCTipoDia["IncluirAñO"].Valor));
    }
    #endregion

    #region ValidarControles
    /// <summary>
    /// Comprueba que los valores de los controles son correctos antes de guardarlos en la propiedad <see cref="PGVentanaEntidad.Entidad"/>
    /// </summary>
    /// <returns></returns>
    public bool ValidarControles()
    {
      // The designer hooks _GCTipoDia_ValidarCampo to this manager's ValidarCampo event, so the
      // range check below takes part in this result.
      return _GCTipoDia.ValidarCampos();
    }

    /// <summary>
    /// Refuses a validity range whose end is before its start; other fields pass.
    /// </summary>
    private bool _GCTipoDia_ValidarCampo(object sender, GestorClase.Campo campo, ref string mensajeError)
    {
      // Only the field named Rango is tested; for any other field rango is null and true is
      // returned. A range with either end unchecked passes; one ending a day before it starts
      // fails.
      PGRangoFecha rango = campo.Nombre == "Rango" ? campo.Valor as PGRangoFecha : null;
      if (rango != null && rango.Desde.HasValue && rango.Hasta.HasValue && rango.Hasta < rango.Desde)
      {
        mensajeError = Resources.FEntidad_TipoDia_ErrorFechaFinRangoEsMenorQueFechaInicioRango;
        return false;
      }
      return true;
    }
    #endregion

    #endregion

    #region Dias especiales

    #region InsertarFilaDiaEspecial
    /// <summary>
    /// Fills an existing row at index indice and stores the entity in its Tag; the delete and edit
    /// actions read the entity back from that Tag.
    /// </summary>
    private void InsertarFilaDiaEspecial(int indice, PAC_DiaEspecial dia)
    {
      // The row at indice must already exist: callers pass the index from Rows.Add() or the
      // current row's index when refreshing after an edit.
      DataGridViewRow fila = _DGVDiasEspeciales.Rows[indice];
      fila.Tag = dia;
      
      //Columna calculada
      fila.Cells[Col_Fecha.Name].Value = ConstruirFechaDiaEspecial(dia.Dia, dia.Mes, dia.AñO);

      fila.Cells[Col_Descripcion.Name].Value = dia.Descripcion;

      fila.Cells[Col_Incluir.Name].Value = dia.Incluir;
    }
    #endregion

    #region ConstruirFechaDiaEspecial
    /// <summary>
    /// Prints the day with two digits and the month by its Meses name, adding the year after
    /// another dash only when there is one; e.g. 5, 3, null gives 05-Marzo. A month outside 1 to 12
    /// prints as its number.
    /// </summary>
    private static string ConstruirFechaDiaEspecial(int dia, int mes, int? anyo)
    {
      string texto = String.Format("{0:D2}-{1}", dia, (Meses) mes);

      if (anyo != null)
        texto += "-" + anyo;

      return texto;
    }
    #endregion

    #region _PanelDiasEspeciales_BotonEditarPulsado
    private void _PanelDiasEspeciales_BotonEditarPulsado(object sender)
    {
      EditarDiaEspecial();
    }
    #endregion

    #region _PanelDiasEspeciales_BotonEliminarPulsado
    private void _PanelDiasEspeciales_BotonEliminarPulsado(object sender)
    {
      // Nothing happens without a selected row.
      if (_DGVDiasEspeciales.CurrentRow == null) return;

      // On confirmation the entity in the row's Tag is deleted at once through the shared context
      // TipoDia.DC, and only then is the row removed.
      if (PGMessageBox.Preguntar(Resources.ApartadoTipoDia_EliminarDiaEspecialPreguntar,
                                 Resources.FEntidad_TipoDia_GestionDeTiposDeDia))
      {
        (_DGVDiasEspeciales.CurrentRow.Tag as PAC_DiaEspecial).EliminarDeBD(TipoDia.DC);
        _DGVDiasEspeciales.Rows.Remove(_DGVDiasEspeciales.CurrentRow);
      }
    }
    #endregion

    #region _PanelDiasEspeciales_BotonNuevoPulsado
    private void _PanelDiasEspeciales_BotonNuevoPulsado(object sender)
    {
      PAC_DiaEspecial dia = new PAC_DiaEspecial();
      // The new day is linked to the current day type and added to the grid only when the dialog
      // is accepted; after a cancel it stays unlinked.
      if (MostrarVentanaEdicionDiaEspecial(dia, Resources.ApartadoTipoDia_NuevoDiaEspecial))
      {
        dia.PAC_TipoDia = TipoDia.TipoDiaActual;
        TipoDia.TipoDiaActual.PAC_DiaEspecials.Add(dia);
        InsertarFilaDiaEspecial(_DGVDiasEspeciales.Rows.Add(), dia);
      }
    }
    #endregion

    #region MostrarVentanaEdicionDiaEspecial
    /// <summary>
    /// Edits diaEspecial in place through FEditarDiasEspeciales, which also receives
    /// TipoDia.ListaDiasEspeciales; returns the dialog's result after disposing it.
    /// </summary>
    private bool MostrarVentanaEdicionDiaEspecial(PAC_DiaEspecial diaEspecial, String titulo)
    {
      var control = new FEditarDiasEspeciales();
      control.OrigenDatos = diaEspecial;
      control.ListaDiasEspeciales = TipoDia.ListaDiasEspeciales;

      //Compruebo los datos y leo el control
      PGDialogoModal dialogo = new PGDialogoModal();
      // The accept handler copies the editor's values into the entity only when the editor
      // validates.
      dialogo.OnAceptar += dialogo_OnAceptar;
      bool ok = dialogo.Mostrar(titulo, "", control);
      dialogo.Dispose();

      return ok;
    }
    #endregion

    #region dialogo_OnAceptar
    bool dialogo_OnAceptar(object sender)
    {
      // The editor is the Control given to Mostrar, recovered from the dialog that raised the
      // event.
      var control = (sender as PGDialogoModal).Control as FEditarDiasEspeciales;

      if (control.Validar())
      {
        control.LeerDatosDeControles();
        return true;
      }

      return false;
    }
    #endregion

    #region EditarDiaEspecial
    private void EditarDiaEspecial()
    {
      if (_DGVDiasEspeciales.CurrentRow == null) return;
      PAC_DiaEspecial diaEspecial = (_DGVDiasEspeciales.CurrentRow.Tag as PAC_DiaEspecial);

      if (MostrarVentanaEdicionDiaEspecial(diaEspecial, Resources.ApartadoTipoDia_EditandoDiaEspecial))
      {
        // The entity was changed in place, so the same row is refilled from it after an accepted
        // edit.
        InsertarFilaDiaEspecial(_DGVDiasEspeciales.CurrentRow.Index, diaEspecial);
      }
    }
    #endregion
    
    #region ActualizarCalendario
    private void ActualizarCalendario()
    {
      // Only a day type with a nonzero ID is drawn; with ID 0 the calendar keeps the days it
      // already had.
      if (TipoDia.ID != 0)
      {
        List<PACalendario.PACalendarioDiaEspecial> diasEspeciales = new List<PACalendario.PACalendarioDiaEspecial>();

        //Añadimos todos los días con un formato de día deshabilitado
        for (DateTime fecha = _Calendario.FechaInicio; fecha < _Calendario.FechaInicio.AddYears(1); fecha = fecha.AddDays(1)) 
        {
          // Every date of the year shown starts with the disabled format; e.g. a FechaInicio on 1
          // January yields 365 entries, or 366 in a leap year.
          PACalendario.PACalendarioDiaEspecial diaCalendario = new PACalendario.PACalendarioDiaEspecial();
          diaCalendario.Fecha = fecha;
          diaCalendario.Formato = _Calendario.FormatoCeldaDeshabilitado;
          diasEspeciales.Add(diaCalendario);
        }

        // A separate data context is opened and disposed here, apart from TipoDia.DC.
        using (BDDataContext DC = new BDDataContext())
        {
          // The query ends at FechaInicio plus one year minus one day, the same last date as the
          // loop. Each returned date loses its disabled entry, so only the dates outside this day
          // type keep that format.
          List<DateTime?> fechas = DC.PAC_DiasEnTipoDia(TipoDia.ID, _Calendario.FechaInicio, _Calendario.FechaInicio.AddYears(1).AddDays(-1)).Select(x=>x.Fecha).ToList();
          diasEspeciales.RemoveAll(x => fechas.Contains(x.Fecha));      
        }

        //Filtramos solo para este TipoDia
        _Calendario.DiasEspeciales = diasEspeciales;
      }
    }

    /// <summary>
    /// Both paging events recompute the disabled days for the calendar's new FechaInicio.
    /// </summary>
    private void _Calendario_RangoFechasPrevio(object sender)
    {
      ActualizarCalendario();
    }

    private void _Calendario_RangoFechasSiguiente(object sender)
    {
      ActualizarCalendario();
    }

    /// <summary>
    /// Load moves the calendar from the designer's start date to 1 January of the current year.
    /// </summary>
    private void FEntidad_TipoDia_Load(object sender, EventArgs e)
    {
      //Configuramos el calendario para que comience en enero de este año
      _Calendario.FechaInicio = new DateTime(DateTime.Today.Year, 1, 1);
    }
    #endregion
    #endregion

    #region Inclusiones

    #region InsertarFilaInclusion
    /// <summary>
    /// Same pattern as InsertarFilaDiaEspecial: the inclusion goes in Tag, and the row shows the
    /// included day type's name and description, with null shown as an empty string.
    /// </summary>
    private void InsertarFilaInclusion(int fila, PAC_TipoDiaInclusion inclusion)
    {
      DataGridViewRow row = _DGVInclusion.Rows[fila];
      row.Tag = inclusion;

      PGTextoCompuesto textoCompuesto = new PGTextoCompuesto();
      textoCompuesto.Titulo = inclusion.IDTipoDiaInclusionPAC_TipoDia.Nombre == null ? "" : inclusion.IDTipoDiaInclusionPAC_TipoDia.Nombre;
      textoCompuesto.Descripcion = inclusion.IDTipoDiaInclusionPAC_TipoDia.Descripcion == null ? "" : inclusion.IDTipoDiaInclusionPAC_TipoDia.Descripcion;
      row.Cells[Inclusion_Info.Name].Value = textoCompuesto;

      row.Cells[Inclusion_Incluir.Name].Value = inclusion.Incluir;
    }
    #endregion
      
    #region Eventos
    private void _PanelInclusion_BotonEditarPulsado(object sender)
    {
      EditarInclusion();
    }

    void _PanelInclusion_BotonEliminarPulsado(object sender)
    {
      // Nothing happens without a selected row.
      if (_DGVInclusion.CurrentRow == null) return;

      // On confirmation the inclusion is deleted through TipoDia.DC at once, then its row is
      // removed.
      if (PGMessageBox.Preguntar(Resources.ApartadoTipoDia_PreguntarEliminarInclusion,
                                 Resources.ModuloCalendario_ApartadoTipoDia))
      {
        (_DGVInclusion.CurrentRow.Tag as PAC_TipoDiaInclusion).EliminarDeBD(TipoDia.DC);
        _DGVInclusion.Rows.Remove(_DGVInclusion.CurrentRow);
      }
    }

    void _PanelInclusion_BotonNuevoPulsado(object sender)
    {
      PAC_TipoDiaInclusion inclusion = new PAC_TipoDiaInclusion();
      // Only an accepted inclusion is added to the current day type's collection and to the grid.
      if (MostrarVentanaEdicionInclusion(Resources.ApartadoTipoDia_NuevaInclusion, inclusion))
      {
        TipoDia.TipoDiaActual.PAC_TipoDiaInclusions.Add(inclusion);
        InsertarFilaInclusion(_DGVInclusion.Rows.Add(),inclusion);
      }
    }
    #endregion

    #region EditarInclusion
    void EditarInclusion()
    {
      if (_DGVInclusion.CurrentRow == null) return;
      PAC_TipoDiaInclusion inclusion = (_DGVInclusion.CurrentRow.Tag as PAC_TipoDiaInclusion);

      // The accepted inclusion was changed in place, so its current row is refilled.
      if (MostrarVentanaEdicionInclusion(Resources.ApartadoTipoDia_EditandoInclusion, inclusion))
      {
        InsertarFilaInclusion(_DGVInclusion.CurrentRow.Index, inclusion);
      }
    }

    #endregion

    #region MostrarVentanaEdicionInclusion
    private bool MostrarVentanaEdicionInclusion(String titulo, PAC_TipoDiaInclusion inclusion)
    {
      // The offered types exclude the current one and every type whose ID is already an
      // IDTipoDiaInclusion of its inclusions; e.g. with types 1, 2 and 3, current 1 and an
      // inclusion of 2, only 3 is offered.
      var control = new FEditarInclusion();
      
      //Mostraremos todos los tipos de día que no estén ya incluidos en el tipo de día actual
      var tiposDisponibles = TipoDia.DC.PAC_TipoDias.Where(x=>x!=TipoDia.TipoDiaActual && !TipoDia.TipoDiaActual.PAC_TipoDiaInclusions.Select(y=>y.IDTipoDiaInclusion).Contains(x.ID)).ToList();

      // When the inclusion already has a PAC_TipoDia, the type it includes is appended, since the
      // filter above removed it.
      if (inclusion.PAC_TipoDia != null)
        tiposDisponibles.Add(inclusion.IDTipoDiaInclusionPAC_TipoDia);

      control.ListaTipoDia = tiposDisponibles;
      control.OrigenDatos = inclusion;

      //Compruebo los datos y leo el control
      PGDialogoModal dialogo = new PGDialogoModal();
      dialogo.OnAceptar += dialogoInclusion_OnAceptar;
      bool ok = dialogo.Mostrar(titulo, "", control);
      dialogo.Dispose();

      return ok;
    }

    /// <summary>
    /// Same accept rule as dialogo_OnAceptar, for FEditarInclusion.
    /// </summary>
    bool dialogoInclusion_OnAceptar(object sender)
    {
      var control = (sender as PGDialogoModal).Control as FEditarInclusion;

      if (!control.Validar())
        return false;

      control.LeerDatosDeControles();
      return true;
    }

    #endregion

    #endregion

    #region Enumerados
    /// <summary>
    /// Indica el número de mes
    /// </summary>
    private enum Meses
    {
      /// <summary>
      /// Values 1 to 12 let (Meses)mes print a month name in ConstruirFechaDiaEspecial.
      /// </summary>
      Enero = 1,
      Febrero = 2,
      Marzo = 3,
      Abril = 4,
      Mayo = 5,
      Junio = 6,
      Julio = 7,
      Agosto = 8,
      Septiembre = 9, 
      Octubre = 10,
      Noviembre = 11,
      Diciembre = 12,
    }
    #endregion
    
    #region Propiedades
    /// <summary>
    /// Obtiene el <see cref="PAC_TipoDia"/>
    /// </summary>
    Entidad_TipoDia TipoDia
    {
      // Entidad is cast with as, so this is null when Entidad is not an Entidad_TipoDia.
      get
      {
        //Como mucho en el caso de nuevo valor devolvemos null
        return Entidad as Entidad_TipoDia;
      }
    }

    private int _AñoMostrado = DateTime.Today.Year;
    #endregion

    #region Código generado por el Diseñador de Windows Forms

    /// <summary>
    /// Libera los recursos que se estén utilizando.
    /// </summary>
    /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Fields Lunes to Domingo, FechaInicio and FechaFin are bound but hidden, while the visible
    /// Rango and Dias fields are not in the data source, which is why those two are filled and read
    /// by hand. Grids are read-only with edit and delete buttons disabled at start, and the panel,
    /// validation, calendar and Load events are wired here.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEntidad_TipoDia));
      PGNucleo.GestorClase.CampoRotulo campoRotulo1 = new PGNucleo.GestorClase.CampoRotulo();
      PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
      PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
      PGNucleo.GestorClase.CampoTexto campoTexto2 = new PGNucleo.GestorClase.CampoTexto();
      PGNucleo.GestorClase.CampoRotulo campoRotulo2 = new PGNucleo.GestorClase.CampoRotulo();
      PGNucleo.GestorClase.CampoFecha campoFecha1 = new PGNucleo.GestorClase.CampoFecha();
      PGNucleo.GestorClase.CampoFecha campoFecha2 = new PGNucleo.GestorClase.CampoFecha();
      PGNucleo.GestorClase.CampoCheck campoCheck1 = new PGNucleo.GestorClase.CampoCheck();
      PGNucleo.GestorClase.CampoCheck campoCheck2 = new PGNucleo.GestorClase.CampoCheck();
      PGNucleo.GestorClase.CampoCheck campoCheck3 = new PGNucleo.GestorClase.CampoCheck();
      PGNucleo.GestorClase.CampoCheck campoCheck4 = new PGNucleo.GestorClase.CampoCheck();
      PGNucleo.GestorClase.CampoCheck campoCheck5 = new PGNucleo.GestorClase.CampoCheck();
      PGNucleo.GestorClase.CampoCheck campoCheck6 = new PGNucleo.GestorClase.CampoCheck();
      PGNucleo.GestorClase.CampoCheck campoCheck7 = new PGNucleo.GestorClase.CampoCheck();
      PGNucleo.GestorClase.CampoRangoFecha campoRangoFecha1 = new PGNucleo.GestorClase.CampoRangoFecha();
      PGNucleo.GestorClase.CampoComboCheck campoComboCheck1 = new PGNucleo.GestorClase.CampoComboCheck();
      PGNucleo.GestorClase.CampoCheck campoCheck8 = new PGNucleo.GestorClase.CampoCheck();
      PGNucleo.GestorClase.OrigenDatos_Objeto origenDatos_Objeto1 = new PGNucleo.GestorClase.OrigenDatos_Objeto();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      PAComun.Controles.PACalendario.PACalendarioFormatoCelda paCalendarioFormatoCelda1 = new PAComun.Controles.PACalendario.PACalendarioFormatoCelda();
      PAComun.Controles.PACalendario.PACalendarioFormatoCelda paCalendarioFormatoCelda2 = new PAComun.Controles.PACalendario.PACalendarioFormatoCelda();
      PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana1 = new PGNucleo.PGVentana.PGCategoriaVentana();
      PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana2 = new PGNucleo.PGVentana.PGCategoriaVentana();
      PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana3 = new PGNucleo.PGVentana.PGCategoriaVentana();
      PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana4 = new PGNucleo.PGVentana.PGCategoriaVentana();
      this._GCTipoDia = new PGNucleo.GestorClase();
      this._PanelDiasEspeciales = new PGNucleo.PGControlPanelGestion();
      this._DGVDiasEspeciales = new PGNucleo.Controles.PGDataGridEnPanel();
      this.Col_Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Col_Descripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Col_Incluir = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
      this._PanelInclusion = new PGNucleo.PGControlPanelGestion();
      this._DGVInclusion = new PGNucleo.Controles.PGDataGridEnPanel();
      this.Inclusion_Info = new PGNucleo.PGDataGridViewColumn_Extra();
      this.Inclusion_Incluir = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
      this._HeaderCalendario = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
      this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
      this._Calendario = new PAComun.Controles.PACalendario();
      ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).BeginInit();
      this.PanelCategoria1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).BeginInit();
      this.PanelCategoria2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).BeginInit();
      this.PanelCategoria3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).BeginInit();
      this.PanelCategoria4.SuspendLayout();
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
      ((System.ComponentModel.ISupportInitialize)(this._GCTipoDia)).BeginInit();
      this._PanelDiasEspeciales.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._DGVDiasEspeciales)).BeginInit();
      this._PanelInclusion.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._DGVInclusion)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._HeaderCalendario)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._HeaderCalendario.Panel)).BeginInit();
      this._HeaderCalendario.Panel.SuspendLayout();
      this._HeaderCalendario.SuspendLayout();
      this.SuspendLayout();
      // 
      // PanelCategoria1
      // 
      this.PanelCategoria1.Controls.Add(this._GCTipoDia);
      // 
      // PanelCategoria2
      // 
      this.PanelCategoria2.Controls.Add(this._PanelDiasEspeciales);
      // 
      // PanelCategoria3
      // 
      this.PanelCategoria3.Controls.Add(this._PanelInclusion);
      // 
      // PanelCategoria4
      // 
      this.PanelCategoria4.Controls.Add(this._HeaderCalendario);
      // 
      // _GCTipoDia
      // 
      resources.ApplyResources(this._GCTipoDia, "_GCTipoDia");
      this._GCTipoDia.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
      this._GCTipoDia.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(campoRotulo1, "campoRotulo1");
      campoRotulo1.Nombre = "InformacionBasica";
      campoRotulo1.SeparacionVertical = 3;
      campoRotulo1.Tag = null;
      campoNumero1.EnOrigenDatos = true;
      resources.ApplyResources(campoNumero1, "campoNumero1");
      campoNumero1.Maximo = null;
      campoNumero1.Minimo = null;
      campoNumero1.Nombre = "ID";
      campoNumero1.SeparacionVertical = 3;
      campoNumero1.SeparadorMAC = ':';
      campoNumero1.Tag = null;
      campoNumero1.ValorInicial = null;
      campoNumero1.Visible = false;
      campoTexto1.EnOrigenDatos = true;
      resources.ApplyResources(campoTexto1, "campoTexto1");
      campoTexto1.Nombre = "Nombre";
      campoTexto1.Obligatorio = true;
      campoTexto1.SeparacionVertical = 3;
      campoTexto1.SeparadorMAC = ':';
      campoTexto1.Tag = null;
      campoTexto1.Tamano = 50;
      campoTexto1.ValorInicial = null;
      campoTexto2.Altura = 60;
      campoTexto2.EnOrigenDatos = true;
      resources.ApplyResources(campoTexto2, "campoTexto2");
      campoTexto2.MultiLinea = true;
      campoTexto2.Nombre = "Descripcion";
      campoTexto2.SeparacionVertical = 3;
      campoTexto2.SeparadorMAC = ':';
      campoTexto2.Tag = null;
      campoTexto2.ValorInicial = null;
      resources.ApplyResources(campoRotulo2, "campoRotulo2");
      campoRotulo2.Nombre = "Validez";
      campoRotulo2.SeparacionVertical = 3;
      campoRotulo2.Tag = null;
      campoFecha1.EnOrigenDatos = true;
      resources.ApplyResources(campoFecha1, "campoFecha1");
      campoFecha1.FormatoDateTime = PGNucleo.PGFormatoFecha.FechaCorta;
      campoFecha1.MostrarCheck = true;
      campoFecha1.Nombre = "FechaInicio";
      campoFecha1.SeparacionVertical = 3;
      campoFecha1.Tag = null;
      campoFecha1.ValorInicial = null;
      campoFecha1.Visible = false;
      campoFecha2.EnOrigenDatos = true;
      resources.ApplyResources(campoFecha2, "campoFecha2");
      campoFecha2.FormatoDateTime = PGNucleo.PGFormatoFecha.FechaCorta;
      campoFecha2.MostrarCheck = true;
      campoFecha2.Nombre = "FechaFin";
      campoFecha2.SeparacionVertical = 3;
      campoFecha2.Tag = null;
      campoFecha2.ValorInicial = null;
      campoFecha2.Visible = false;
      campoCheck1.EnOrigenDatos = true;
      resources.ApplyResources(campoCheck1, "campoCheck1");
      campoCheck1.Nombre = "Lunes";
      campoCheck1.SeparacionVertical = 3;
      campoCheck1.Tag = null;
      campoCheck1.ValorInicial = false;
      campoCheck1.Visible = false;
      campoCheck2.EnOrigenDatos = true;
      resources.ApplyResources(campoCheck2, "campoCheck2");
      campoCheck2.Nombre = "Martes";
      campoCheck2.SeparacionVertical = 3;
      campoCheck2.Tag = null;
      campoCheck2.ValorInicial = false;
      campoCheck2.Visible = false;
      campoCheck3.EnOrigenDatos = true;
      resources.ApplyResources(campoCheck3, "campoCheck3");
      campoCheck3.Nombre = "Miercoles";
      campoCheck3.SeparacionVertical = 3;
      campoCheck3.Tag = null;
      campoCheck3.ValorInicial = false;
      campoCheck3.Visible = false;
      campoCheck4.EnOrigenDatos = true;
      resources.ApplyResources(campoCheck4, "campoCheck4");
      campoCheck4.Nombre = "Jueves";
      campoCheck4.SeparacionVertical = 3;
      campoCheck4.Tag = null;
      campoCheck4.ValorInicial = false;
      campoCheck4.Visible = false;
      campoCheck5.EnOrigenDatos = true;
      resources.ApplyResources(campoCheck5, "campoCheck5");
      campoCheck5.Nombre = "Viernes";
      campoCheck5.SeparacionVertical = 3;
      campoCheck5.Tag = null;
      campoCheck5.ValorInicial = false;
      campoCheck5.Visible = false;
      campoCheck6.EnOrigenDatos = true;
      resources.ApplyResources(campoCheck6, "campoCheck6");
      campoCheck6.Nombre = "Sabado";
      campoCheck6.SeparacionVertical = 3;
      campoCheck6.Tag = null;
      campoCheck6.ValorInicial = false;
      campoCheck6.Visible = false;
      campoCheck7.EnOrigenDatos = true;
      resources.ApplyResources(campoCheck7, "campoCheck7");
      campoCheck7.Nombre = "Domingo";
      campoCheck7.SeparacionVertical = 3;
      campoCheck7.Tag = null;
      campoCheck7.ValorInicial = false;
      campoCheck7.Visible = false;
      resources.ApplyResources(campoRangoFecha1, "campoRangoFecha1");
      campoRangoFecha1.FormatoDateTime = PGNucleo.PGFormatoFecha.FechaCorta;
      campoRangoFecha1.MostrarCheck = true;
      campoRangoFecha1.MostrarCheckDesde = true;
      campoRangoFecha1.MostrarCheckHasta = true;
      campoRangoFecha1.Nombre = "Rango";
      campoRangoFecha1.SeparacionVertical = 3;
      campoRangoFecha1.Tag = null;
      campoComboCheck1.DisplayMember = "";
      resources.ApplyResources(campoComboCheck1, "campoComboCheck1");
      campoComboCheck1.Nombre = "Dias";
      campoComboCheck1.SeparacionVertical = 3;
      campoComboCheck1.Tag = null;
      campoComboCheck1.ValueMember = "";
      campoCheck8.EnOrigenDatos = true;
      resources.ApplyResources(campoCheck8, "campoCheck8");
      campoCheck8.MostrarEtiqueta = false;
      campoCheck8.Nombre = "IncluirAñO";
      campoCheck8.SeparacionVertical = 3;
      campoCheck8.Tag = null;
      campoCheck8.ValorInicial = false;
      this._GCTipoDia.Configuracion.Add(campoRotulo1);
      this._GCTipoDia.Configuracion.Add(campoNumero1);
      this._GCTipoDia.Configuracion.Add(campoTexto1);
      this._GCTipoDia.Configuracion.Add(campoTexto2);
      this._GCTipoDia.Configuracion.Add(campoRotulo2);
      this._GCTipoDia.Configuracion.Add(campoFecha1);
      this._GCTipoDia.Configuracion.Add(campoFecha2);
      this._GCTipoDia.Configuracion.Add(campoCheck1);
      this._GCTipoDia.Configuracion.Add(campoCheck2);
      this._GCTipoDia.Configuracion.Add(campoCheck3);
      this._GCTipoDia.Configuracion.Add(campoCheck4);
      this._GCTipoDia.Configuracion.Add(campoCheck5);
      this._GCTipoDia.Configuracion.Add(campoCheck6);
      this._GCTipoDia.Configuracion.Add(campoCheck7);
      this._GCTipoDia.Configuracion.Add(campoRangoFecha1);
      this._GCTipoDia.Configuracion.Add(campoComboCheck1);
      this._GCTipoDia.Configuracion.Add(campoCheck8);
      this._GCTipoDia.ImagenCabecera = null;
      this._GCTipoDia.MostrarCabecera = true;
      this._GCTipoDia.MostrarColumnaChecks = false;
      this._GCTipoDia.Name = "_GCTipoDia";
      origenDatos_Objeto1.ClaseOrigenString = "BD.PAC_TipoDia,BD";
      origenDatos_Objeto1.Objeto = null;
      this._GCTipoDia.OrigenDatos = origenDatos_Objeto1;
      this._GCTipoDia.SeparacionCabecera = 13;
      this._GCTipoDia.SeparacionVertical = 3;
      this._GCTipoDia.SoloLectura = false;
      this._GCTipoDia.ValidarCampo += new PGNucleo.GestorClase.Delegate_ValidarCampo(this._GCTipoDia_ValidarCampo);
      // 
      // _PanelDiasEspeciales
      // 
      resources.ApplyResources(this._PanelDiasEspeciales, "_PanelDiasEspeciales");
      this._PanelDiasEspeciales.BackColor = System.Drawing.Color.Transparent;
      this._PanelDiasEspeciales.BotonBajarEnabled = false;
      this._PanelDiasEspeciales.BotonBajarVisible = false;
      this._PanelDiasEspeciales.BotonEditarEnabled = false;
      this._PanelDiasEspeciales.BotonEditarVisible = true;
      this._PanelDiasEspeciales.BotonEliminarEnabled = false;
      this._PanelDiasEspeciales.BotonEliminarVisible = true;
      this._PanelDiasEspeciales.BotonExtra1Enabled = true;
      this._PanelDiasEspeciales.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelDiasEspeciales.BotonExtra1Imagen")));
      this._PanelDiasEspeciales.BotonExtra1Visible = false;
      this._PanelDiasEspeciales.BotonExtra2Enabled = true;
      this._PanelDiasEspeciales.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelDiasEspeciales.BotonExtra2Imagen")));
      this._PanelDiasEspeciales.BotonExtra2Visible = false;
      this._PanelDiasEspeciales.BotonNuevoEnabled = true;
      this._PanelDiasEspeciales.BotonNuevoVisible = true;
      this._PanelDiasEspeciales.BotonSubirEnabled = false;
      this._PanelDiasEspeciales.BotonSubirVisible = false;
      this._PanelDiasEspeciales.Controls.Add(this._DGVDiasEspeciales);
      this._PanelDiasEspeciales.Imagen = null;
      this._PanelDiasEspeciales.Name = "_PanelDiasEspeciales";
      this._PanelDiasEspeciales.SoloLectura = false;
      this.ToolTipVentana.SetTitulo(this._PanelDiasEspeciales, resources.GetString("_PanelDiasEspeciales.Titulo"));
      this._PanelDiasEspeciales.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelDiasEspeciales_BotonNuevoPulsado);
      this._PanelDiasEspeciales.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelDiasEspeciales_BotonEliminarPulsado);
      this._PanelDiasEspeciales.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelDiasEspeciales_BotonEditarPulsado);
      // 
      // _DGVDiasEspeciales
      // 
      this._DGVDiasEspeciales.AllowUserToAddRows = false;
      this._DGVDiasEspeciales.AllowUserToDeleteRows = false;
      this._DGVDiasEspeciales.AllowUserToResizeRows = false;
      this._DGVDiasEspeciales.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      this._DGVDiasEspeciales.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Fecha,
            this.Col_Descripcion,
            this.Col_Incluir});
      resources.ApplyResources(this._DGVDiasEspeciales, "_DGVDiasEspeciales");
      this._DGVDiasEspeciales.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
      this._DGVDiasEspeciales.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
      this._DGVDiasEspeciales.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
      this._DGVDiasEspeciales.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
      this._DGVDiasEspeciales.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
      this._DGVDiasEspeciales.MultiSelect = false;
      this._DGVDiasEspeciales.Name = "_DGVDiasEspeciales";
      this._DGVDiasEspeciales.ReadOnly = true;
      this._DGVDiasEspeciales.RowHeadersVisible = false;
      this._DGVDiasEspeciales.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this._DGVDiasEspeciales.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this._DGVDiasEspeciales.ShowEditingIcon = false;
      this._DGVDiasEspeciales.ShowRowErrors = false;
      this._DGVDiasEspeciales.SuspenderRepintado = false;
      // 
      // Col_Fecha
      // 
      resources.ApplyResources(this.Col_Fecha, "Col_Fecha");
      this.Col_Fecha.Name = "Col_Fecha";
      this.Col_Fecha.ReadOnly = true;
      // 
      // Col_Descripcion
      // 
      this.Col_Descripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      resources.ApplyResources(this.Col_Descripcion, "Col_Descripcion");
      this.Col_Descripcion.Name = "Col_Descripcion";
      this.Col_Descripcion.ReadOnly = true;
      // 
      // Col_Incluir
      // 
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.NullValue = false;
      this.Col_Incluir.DefaultCellStyle = dataGridViewCellStyle1;
      this.Col_Incluir.FalseValue = null;
      resources.ApplyResources(this.Col_Incluir, "Col_Incluir");
      this.Col_Incluir.IndeterminateValue = null;
      this.Col_Incluir.Name = "Col_Incluir";
      this.Col_Incluir.ReadOnly = true;
      this.Col_Incluir.TrueValue = null;
      // 
      // _PanelInclusion
      // 
      resources.ApplyResources(this._PanelInclusion, "_PanelInclusion");
      this._PanelInclusion.BackColor = System.Drawing.Color.Transparent;
      this._PanelInclusion.BotonBajarEnabled = false;
      this._PanelInclusion.BotonBajarVisible = false;
      this._PanelInclusion.BotonEditarEnabled = false;
      this._PanelInclusion.BotonEditarVisible = true;
      this._PanelInclusion.BotonEliminarEnabled = false;
      this._PanelInclusion.BotonEliminarVisible = true;
      this._PanelInclusion.BotonExtra1Enabled = true;
      this._PanelInclusion.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelInclusion.BotonExtra1Imagen")));
      this._PanelInclusion.BotonExtra1Visible = false;
      this._PanelInclusion.BotonExtra2Enabled = true;
      this._PanelInclusion.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelInclusion.BotonExtra2Imagen")));
      this._PanelInclusion.BotonExtra2Visible = false;
      this._PanelInclusion.BotonNuevoEnabled = true;
      this._PanelInclusion.BotonNuevoVisible = true;
      this._PanelInclusion.BotonSubirEnabled = false;
      this._PanelInclusion.BotonSubirVisible = false;
      this._PanelInclusion.Controls.Add(this._DGVInclusion);
      this._PanelInclusion.Imagen = null;
      this._PanelInclusion.Name = "_PanelInclusion";
      this._PanelInclusion.SoloLectura = false;
      this.ToolTipVentana.SetTitulo(this._PanelInclusion, resources.GetString("_PanelInclusion.Titulo"));
      this._PanelInclusion.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelInclusion_BotonNuevoPulsado);
      this._PanelInclusion.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelInclusion_BotonEliminarPulsado);
      this._PanelInclusion.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelInclusion_BotonEditarPulsado);
      // 
      // _DGVInclusion
      // 
      this._DGVInclusion.AllowUserToAddRows = false;
      this._DGVInclusion.AllowUserToDeleteRows = false;
      this._DGVInclusion.AllowUserToResizeRows = false;
      this._DGVInclusion.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      this._DGVInclusion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Inclusion_Info,
            this.Inclusion_Incluir});
      resources.ApplyResources(this._DGVInclusion, "_DGVInclusion");
      this._DGVInclusion.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
      this._DGVInclusion.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
      this._DGVInclusion.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
      this._DGVInclusion.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
      this._DGVInclusion.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
      this._DGVInclusion.MultiSelect = false;
      this._DGVInclusion.Name = "_DGVInclusion";
      this._DGVInclusion.ReadOnly = true;
      this._DGVInclusion.RowHeadersVisible = false;
      this._DGVInclusion.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this._DGVInclusion.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this._DGVInclusion.SuspenderRepintado = false;
      // 
      // Inclusion_Info
      // 
      this.Inclusion_Info.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      resources.ApplyResources(this.Inclusion_Info, "Inclusion_Info");
      this.Inclusion_Info.Name = "Inclusion_Info";
      this.Inclusion_Info.ReadOnly = true;
      // 
      // Inclusion_Incluir
      // 
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.NullValue = false;
      this.Inclusion_Incluir.DefaultCellStyle = dataGridViewCellStyle2;
      this.Inclusion_Incluir.FalseValue = null;
      resources.ApplyResources(this.Inclusion_Incluir, "Inclusion_Incluir");
      this.Inclusion_Incluir.IndeterminateValue = null;
      this.Inclusion_Incluir.Name = "Inclusion_Incluir";
      this.Inclusion_Incluir.ReadOnly = true;
      this.Inclusion_Incluir.TrueValue = null;
      // 
      // _HeaderCalendario
      // 
      this._HeaderCalendario.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
      this._HeaderCalendario.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.GridHeaderColumnCustom1;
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
      this._HeaderCalendario.ValuesSecondary.Description = resources.GetString("_HeaderCalendario.ValuesSecondary.Description");
      this._HeaderCalendario.ValuesSecondary.Heading = resources.GetString("_HeaderCalendario.ValuesSecondary.Heading");
      // 
      // buttonSpecHeaderGroup1
      // 
      resources.ApplyResources(this.buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1");
      this.buttonSpecHeaderGroup1.UniqueName = "8D3714BC1F0F4C6D8D3714BC1F0F4C6D";
      // 
      // _Calendario
      // 
      this._Calendario.Altura = 3;
      this._Calendario.Anchura = 4;
      this._Calendario.BackColor = System.Drawing.Color.White;
      this._Calendario.FechaInicio = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
      this._Calendario.FechaSeleccionada = null;
      paCalendarioFormatoCelda1.ColorFondo = System.Drawing.Color.White;
      paCalendarioFormatoCelda1.ColorFondoSeleccion = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(175)))), ((int)(((byte)(77)))));
      paCalendarioFormatoCelda1.ColorLetra = System.Drawing.Color.Black;
      paCalendarioFormatoCelda1.ColorLetraSeleccion = System.Drawing.Color.Black;
      paCalendarioFormatoCelda1.Fuente = new System.Drawing.Font("Segoe UI", 8F);
      this._Calendario.FormatoCeldaDeshabilitado = paCalendarioFormatoCelda1;
      paCalendarioFormatoCelda2.ColorFondo = System.Drawing.Color.Lavender;
      paCalendarioFormatoCelda2.ColorFondoSeleccion = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(175)))), ((int)(((byte)(77)))));
      paCalendarioFormatoCelda2.ColorLetra = System.Drawing.Color.Black;
      paCalendarioFormatoCelda2.ColorLetraSeleccion = System.Drawing.Color.Black;
      paCalendarioFormatoCelda2.Fuente = new System.Drawing.Font("Segoe UI", 8F);
      this._Calendario.FormatoCeldaGenerico = paCalendarioFormatoCelda2;
      resources.ApplyResources(this._Calendario, "_Calendario");
      this._Calendario.MostrarTooltips = false;
      this._Calendario.Name = "_Calendario";
      this._Calendario.PAC_Calendario = null;
      this._Calendario.RangoFechasPrevio += new PAComun.Controles.PACalendario.Delegate_RangoFechasPrevio(this._Calendario_RangoFechasPrevio);
      this._Calendario.RangoFechasSiguiente += new PAComun.Controles.PACalendario.Delegate_RangoFechasSiguiente(this._Calendario_RangoFechasSiguiente);
      // 
      // FEntidad_TipoDia
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      resources.ApplyResources(pgCategoriaVentana1, "pgCategoriaVentana1");
      pgCategoriaVentana1.IncluirTituloEnDescripcion = true;
      pgCategoriaVentana1.NumPanel = 0;
      pgCategoriaVentana1.Panel = this.PanelCategoria1;
      pgCategoriaVentana1.SoloLectura = false;
      resources.ApplyResources(pgCategoriaVentana2, "pgCategoriaVentana2");
      pgCategoriaVentana2.IncluirTituloEnDescripcion = true;
      pgCategoriaVentana2.NumPanel = 1;
      pgCategoriaVentana2.Panel = this.PanelCategoria2;
      pgCategoriaVentana2.SoloLectura = false;
      resources.ApplyResources(pgCategoriaVentana3, "pgCategoriaVentana3");
      pgCategoriaVentana3.IncluirTituloEnDescripcion = true;
      pgCategoriaVentana3.NumPanel = 2;
      pgCategoriaVentana3.Panel = this.PanelCategoria3;
      pgCategoriaVentana3.SoloLectura = false;
      resources.ApplyResources(pgCategoriaVentana4, "pgCategoriaVentana4");
      pgCategoriaVentana4.IncluirTituloEnDescripcion = true;
      pgCategoriaVentana4.NumPanel = 3;
      pgCategoriaVentana4.Panel = this.PanelCategoria4;
      pgCategoriaVentana4.SoloLectura = false;
      this.Categorias.Add(pgCategoriaVentana1);
      this.Categorias.Add(pgCategoriaVentana2);
      this.Categorias.Add(pgCategoriaVentana3);
      this.Categorias.Add(pgCategoriaVentana4);
      this.Name = "FEntidad_TipoDia";
      this.Load += new System.EventHandler(this.FEntidad_TipoDia_Load);
      ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).EndInit();
      this.PanelCategoria1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).EndInit();
      this.PanelCategoria2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).EndInit();
      this.PanelCategoria3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).EndInit();
      this.PanelCategoria4.ResumeLayout(false);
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
      ((System.ComponentModel.ISupportInitialize)(this._GCTipoDia)).EndInit();
      this._PanelDiasEspeciales.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._DGVDiasEspeciales)).EndInit();
      this._PanelInclusion.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._DGVInclusion)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._HeaderCalendario.Panel)).EndInit();
      this._HeaderCalendario.Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._HeaderCalendario)).EndInit();
      this._HeaderCalendario.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Field manager whose Configuracion holds the fields looked up by name, such as Rango, Dias
    /// and IncluirAñO.
    /// </summary>
    private PGNucleo.GestorClase _GCTipoDia;
    private PGNucleo.PGControlPanelGestion _PanelDiasEspeciales;
    /// <summary>
    /// Grid whose row Tags hold PAC_DiaEspecial entities.
    /// </summary>
    private PGNucleo.Controles.PGDataGridEnPanel _DGVDiasEspeciales;
    private PGNucleo.PGControlPanelGestion _PanelInclusion;
    /// <summary>
    /// Grid whose row Tags hold PAC_TipoDiaInclusion entities.
    /// </summary>
    private PGNucleo.Controles.PGDataGridEnPanel _DGVInclusion;
    private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HeaderCalendario;
    private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
    private PGNucleo.PGDataGridViewColumn_Extra Inclusion_Info;
    private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn Inclusion_Incluir;
    private System.Windows.Forms.DataGridViewTextBoxColumn Col_Fecha;
    private System.Windows.Forms.DataGridViewTextBoxColumn Col_Descripcion;
    private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn Col_Incluir;
    /// <summary>
    /// Calendar showing a year from FechaInicio; its paging events call ActualizarCalendario.
    /// </summary>
    private PAComun.Controles.PACalendario _Calendario;

    #endregion
  }
}
