/*
 * Drives the day-type screen through its toolbar actions, tab panels and dialogs, then checks the
 * outcome by querying the database with fresh data contexts. Fixture rows are inserted beforehand
 * by Crear, named through Nombre so each run's names are distinct, and the static Base type serves
 * as a shared inclusion target. Each test passes form handlers to Ui.Responder before the action
 * that opens the dialogs, and those handlers fill fields and accept or cancel. The static
 * _Columnas field is written by the search handler and read afterwards by the search test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BD;
using Modulo_GestionCalendarios;
using PAComun.Controles;
using PGNucleo;
using Xunit;

namespace Calendarios.Tests
{
    // Screen 8002 (day types) driven as a person would, read back from the database.
    public class TiposDiaTests
    {
        /// <summary>
        /// Eight hex characters of a fresh GUID, so names made in one run differ from earlier runs
        /// and lookups with Single on Nombre find only this run's rows.
        /// </summary>
        private static readonly string Sufijo = Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Static counter shared by every test in the class; Nombre increments it before use, so
        /// the first name ends in _1.
        /// </summary>
        private static int _Contador;
        /// <summary>
        /// Static initialisers run in textual order, so Sufijo and _Contador are already set here
        /// and Base gets the name "Base_&lt;suffix&gt;_1"; it is created once per run and reused as
        /// an inclusion target.
        /// </summary>
        private static readonly int Base = Crear(Nombre("Base"));
        /// <summary>
        /// The Dias value expected on a blank type: weekday numbers 1 to 7, boxed as objects so
        /// Assert.Equal compares them element by element with the List&lt;object&gt; from the
        /// field.
        /// </summary>
        private static readonly object[] Semana = { 1, 2, 3, 4, 5, 6, 7 };

        /// <summary>
        /// For example, a third call Nombre("Copia") gives "Copia_&lt;suffix&gt;_3", because the
        /// counter goes up before it is appended.
        /// </summary>
        private static string Nombre(string prefijo) => prefijo + "_" + Sufijo + "_" + ++_Contador;

        /// <summary>
        /// Every type created here has Monday and Wednesday set, starts on 1 January 2029 and has
        /// IncluirAñO true, which the copy test checks later. extra runs after InsertOnSubmit and
        /// before SubmitChanges, so its children and looked-up references are stored in the same
        /// submit on the same context. The ID is read after SubmitChanges, once the database has
        /// assigned it.
        /// </summary>
        private static int Crear(string nombre, Action<BDDataContext, PAC_TipoDia> extra = null)
        {
            using (BDDataContext dc = new BDDataContext())
            {
                PAC_TipoDia tipo = new PAC_TipoDia { Nombre = nombre, Lunes = true, Miercoles = true, FechaInicio = new DateTime(2029, 1, 1), IncluirAñO = true };
                dc.PAC_TipoDias.InsertOnSubmit(tipo);
                extra?.Invoke(dc, tipo);
                dc.SubmitChanges();
                return tipo.ID;
            }
        }

        /// <summary>
        /// A null year means every year; Incluir is true only then, so one-year days are stored as
        /// excluded. The description is "d" plus the day, e.g. 24 gives "d24".
        /// </summary>
        private static void Especial(PAC_TipoDia tipo, int dia, int mes, int? año)
            => tipo.PAC_DiaEspecials.Add(new PAC_DiaEspecial { Dia = dia, Mes = mes, AñO = año, Descripcion = "d" + dia, Incluir = año == null });

        // Special days of a type as "dia/mes/año descripcion incluir", sorted.
        private static List<string> Dias(int id)
        {
            // ToList runs the query first so the formatting is done in memory; a null year leaves
            // an empty slot, e.g. "24/12/ d24 True". Sorting the strings makes comparisons
            // independent of row order.
            using (BDDataContext dc = new BDDataContext())
                return dc.PAC_DiaEspecials.Where(d => d.IDTipoDia == id).ToList().Select(d => $"{d.Dia}/{d.Mes}/{d.AñO} {d.Descripcion} {d.Incluir}").OrderBy(s => s).ToList();
        }

        /// <summary>
        /// F exposes the toolbar handlers, GC finds the window's _GCTipoDia field manager and E
        /// reads the current entity; each cast throws if the window is of another type.
        /// </summary>
        private static PGIFormulario F(PGVentana v) => (PGIFormulario)v;
        private static GestorClase GC(Control v) => Ui.Buscar<GestorClase>(v, "_GCTipoDia");
        private static Entidad_TipoDia E(PGVentana v) => (Entidad_TipoDia)((PGVentanaEntidad)v).Entidad;

        private static void Nuevo(PGVentana v)
        {
            // Ui.Cancelar is handed over before OnBotonNuevo. Nuevo_CopiaCanceladaDaUnoEnBlanco
            // checks that cancelling the copy dialog leaves a blank type, and callers of Nuevo
            // rely on that blank state.
            Ui.Responder(Ui.Cancelar);
            F(v).OnBotonNuevo();
        }

        /// <summary>
        /// Comma-joined names of the visible result columns, e.g. "Nombre,Descripcion", kept from
        /// the last search handler that ran.
        /// </summary>
        private static string _Columnas;

        // Search dialog: type the name, search, make the row current, accept.
        private static Action<Form> Elegir(string nombre) => f =>
        {
            // Elegir returns a handler instead of acting at once, so the name is captured now and
            // used only when a form is passed in.
            Ui.Buscar<TextBox>(f, "Nombre").Text = nombre;
            Ui.Buscar<Button>(f, "Buscar").PerformClick();
            DataGridView g = Ui.Buscar<DataGridView>(f, "Resultados");
            _Columnas = string.Join(",", g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name));
            // A row is made current only when the search returns exactly one row; with zero or
            // several rows the grid's own current cell is left as it is when accepting.
            if (g.Rows.Count == 1)
                g.CurrentCell = g.Rows[0].Cells["Nombre"];
            Ui.Aceptar(f);
        };

        private static void AbrirTipo(PGVentana v, string nombre)
        {
            // The handler is prepared before OnBotonBuscar, the call that opens the search dialog.
            Ui.Responder(Elegir(nombre));
            F(v).OnBotonBuscar();
        }

        private static void Pulsar(PGVentana v, int pestaña, string panel, string boton, int? fila = null)
        {
            // The tab is selected first because the panel's controls sit on that tab. A given row
            // becomes current through its first cell before the button is pressed, in the first
            // grid inside the panel; an index past the last row throws.
            Ui.Buscar<TabControl>(v, "Categorias").SelectedIndex = pestaña;
            PGControlPanelGestion p = Ui.Buscar<PGControlPanelGestion>(v, panel);
            if (fila.HasValue)
            {
                DataGridView g = Ui.Todos(p).OfType<DataGridView>().First();
                g.CurrentCell = g.Rows[fila.Value].Cells[0];
            }
            Ui.Buscar<Button>(p, boton).PerformClick();
        }

        private static void DiaEspecial(Form f, DateTime fecha, bool cadaAño, string descripcion = "x", bool incluir = true)
        {
            // Fills the special-day dialog by field name: cadaAño goes to AplicaAnyo, which
            // decides whether the year is kept.
            GestorClase gc = Ui.Buscar<GestorClase>(f, "_GCDiaEspecial");
            gc["Fecha"].Valor = fecha;
            gc["AplicaAnyo"].Valor = cadaAño;
            gc["Descripcion"].Valor = descripcion;
            gc["Incluir"].Valor = incluir;
            Ui.Aceptar(f);
        }

        private static Action<Form> Inclusion(int id, bool incluir) => f =>
        {
            // Chooses the type to include by ID and whether it is included, then accepts the
            // inclusion dialog.
            GestorClase gc = Ui.Buscar<GestorClase>(f, "_GCInclusion");
            gc["IDTipoDiaInclusion"].Valor = id;
            gc["Incluir"].Valor = incluir;
            Ui.Aceptar(f);
        };

        [Fact]
        public void Nuevo_EnBlancoOCopiaDeOtro()
        {
            // The origin has an every-year 24 December, a one-year 3 April 2031 and an inclusion
            // of Base, so the copy test can check that all three kinds of data are carried over.
            string origen = Nombre("Origen"), copia = Nombre("Copia");
            int idOrigen = Crear(origen, (dc, t) =>
            {
                Especial(t, 24, 12, null);
                Especial(t, 3, 4, 2031);
                t.PAC_TipoDiaInclusions.Add(new PAC_TipoDiaInclusion { IDTipoDiaInclusionPAC_TipoDia = dc.PAC_TipoDias.Single(x => x.ID == Base), Incluir = true });
            });
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8002);
                Nuevo(v);
                Assert.Equal(0, E(v).ID);
                Assert.Null(GC(v)["Nombre"].Valor);
                Assert.Equal(Semana, GC(v)["Dias"].Valor as List<object>);
                // Two handlers in order: the first accepts the prompt raised by OnBotonNuevo, and
                // the second fills the copy dialog with the new name and the origin's ID.
                Ui.Responder(Ui.Aceptar, f =>
                {
                    // The copy dialog's field manager is taken as the first GestorClase on the
                    // form, since no name is given.
                    GestorClase gc = Ui.Todos(f).OfType<GestorClase>().First();
                    gc["Nombre"].Valor = copia;
                    gc["IDTipoDia"].Valor = idOrigen;
                    Ui.Aceptar(f);
                });
                F(v).OnBotonNuevo();
                Assert.Equal(copia, GC(v)["Nombre"].Valor);
                F(v).OnBotonGuardar();
                v.Close();
            });
            using (BDDataContext dc = new BDDataContext())
            {
                PAC_TipoDia c = dc.PAC_TipoDias.Single(x => x.Nombre == copia);
                // These are Crear's settings on the origin, so a match shows that the weekdays,
                // the flag and the start date came from the copy.
                Assert.True(c.Lunes && c.Miercoles && !c.Martes && c.IncluirAñO && c.FechaInicio == new DateTime(2029, 1, 1));
                Assert.Equal(Dias(idOrigen), Dias(c.ID));
                // The copy holds a single inclusion, "<Base ID> True".
                Assert.Equal(new[] { Base + " True" }, c.PAC_TipoDiaInclusions.Select(i => i.IDTipoDiaInclusion + " " + i.Incluir));
            }
        }

        [Fact]
        public void Nuevo_CopiaCanceladaDaUnoEnBlanco()
        {
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8002);
                // Aceptar with both fields empty leaves the copy dialog open; then it is cancelled.
                Ui.Responder(Ui.Aceptar, f => { Ui.Aceptar(f); Ui.Cancelar(f); });
                F(v).OnBotonNuevo();
                Assert.Equal(0, E(v).ID);
                Assert.Null(GC(v)["Nombre"].Valor);
                Assert.Equal(Semana, GC(v)["Dias"].Valor as List<object>);
                v.Close();
            });
        }

        [Fact]
        public void Buscar_AbreElElegido_YUnoBorradoNoSeEncuentra()
        {
            string nombre = Nombre("Buscado");
            int id = Crear(nombre);
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8002);
                AbrirTipo(v, nombre);
                // Only Nombre and Descripcion are visible in the search results.
                Assert.Equal("Nombre,Descripcion", _Columnas);
                Assert.Equal(id, E(v).ID);
                Assert.Equal(nombre, GC(v)["Nombre"].Valor);
                v.Close();
            });
            using (BDDataContext dc = new BDDataContext())
            {
                dc.PAC_TipoDias.DeleteOnSubmit(dc.PAC_TipoDias.Single(x => x.ID == id));
                dc.SubmitChanges();
            }
            // Loading the deleted ID straight through the entity throws
            // PGExcepcion_ElementoNoEncontrado, without involving the window.
            Assert.Throws<PGExcepcion_ElementoNoEncontrado>(() => new Entidad_TipoDia().CargarBD(id));
        }

        [Fact]
        public void Guardar_NombreObligatorioYUnico_YCamposEnBD()
        {
            string existente = Nombre("Existente"), nombre = Nombre("Editado"), descripcion = "Desc " + nombre;
            Crear(existente);
            List<string> avisos = new List<string>();
            // Counts rows carrying this run's unique description; a new context on each call sees
            // only what has been committed.
            Func<int> guardados = () => new BDDataContext().PAC_TipoDias.Count(x => x.Descripcion == descripcion);
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8002);
                Nuevo(v);
                GestorClase gc = GC(v);
                gc["Descripcion"].Valor = descripcion;
                gc["Rango"].Valor = new PGRangoFecha(new DateTime(2030, 2, 1), new DateTime(2030, 11, 30));
                gc["Dias"].Valor = new List<object> { 1, 3, 7 };
                gc["IncluirAñO"].Valor = false;
                F(v).OnBotonGuardar();
                // The name is still null after Nuevo, so this save writes nothing.
                Assert.Equal(0, guardados());
                gc["Nombre"].Valor = existente;
                Ui.Responder(Ui.Leer(avisos));
                F(v).OnBotonGuardar();
                // A name already used by another type is refused as well.
                Assert.Equal(0, guardados());
                gc["Nombre"].Valor = nombre;
                F(v).OnBotonGuardar();
                v.Close();
            });
            // Exactly one message was collected, and it contains the duplicate-name resource text.
            Assert.Contains(Ui.Recurso("ApartadoTipoDia_NombreRepetido"), Assert.Single(avisos));
            using (BDDataContext dc = new BDDataContext())
            {
                Assert.Equal(1, dc.PAC_TipoDias.Count(x => x.Nombre == existente));
                PAC_TipoDia t = dc.PAC_TipoDias.Single(x => x.Descripcion == descripcion);
                Assert.Equal(nombre, t.Nombre);
                // The range from 1 February to 30 November 2030 is stored in FechaInicio and
                // FechaFin.
                Assert.Equal(new DateTime?[] { new DateTime(2030, 2, 1), new DateTime(2030, 11, 30) }, new[] { t.FechaInicio, t.FechaFin });
                // Dias {1, 3, 7} maps to Monday, Wednesday and Sunday: 1 is Lunes and 7 is
                // Domingo.
                Assert.Equal(new[] { true, false, true, false, false, false, true }, new[] { t.Lunes, t.Martes, t.Miercoles, t.Jueves, t.Viernes, t.Sabado, t.Domingo });
                Assert.True(t.IncluirAñO);
            }
            // A save that the database refuses (the row was deleted meanwhile) fails for the caller too.
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8002);
                AbrirTipo(v, nombre);
                using (BDDataContext dc = new BDDataContext())
                {
                    // The row is deleted through a separate context while the window still holds
                    // it.
                    dc.PAC_TipoDias.DeleteOnSubmit(dc.PAC_TipoDias.Single(x => x.Nombre == nombre));
                    dc.SubmitChanges();
                }
                E(v).TipoDiaActual.Descripcion = "otra";
                Exception error = Assert.ThrowsAny<Exception>(() => E(v).GuardarBD());
                // Formatting the resource with an empty string leaves its fixed text, which the
                // error message must start with.
                Assert.StartsWith(string.Format(Ui.Recurso("ApartadoTipoDia_ErrorGuardando"), ""), error.Message);
                v.Close();
            });
        }

        [Fact]
        public void DiasEspeciales_AltaEdicionYBaja()
        {
            string nombre = Nombre("Especiales");
            int id = Crear(nombre);
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8002);
                AbrirTipo(v, nombre);
                Ui.Responder(f => DiaEspecial(f, new DateTime(2031, 5, 12), false, "alta", true));
                // Tab index 1 holds the special-days panel.
                Pulsar(v, 1, "_PanelDiasEspeciales", "BotonNuevo");
                F(v).OnBotonGuardar();
                // A one-year date keeps its year: 12 May 2031 is stored as 12/5/2031.
                Assert.Equal(new[] { "12/5/2031 alta True" }, Dias(id));
                Ui.Responder(f => DiaEspecial(f, new DateTime(2031, 6, 13), true, "cambiado", false));
                Pulsar(v, 1, "_PanelDiasEspeciales", "BotonEditar", 0);
                F(v).OnBotonGuardar();
                // Editing it to every year drops the year, and Incluir now follows the dialog's
                // false.
                Assert.Equal(new[] { "13/6/ cambiado False" }, Dias(id));
                Ui.Responder(Ui.Aceptar);
                Pulsar(v, 1, "_PanelDiasEspeciales", "BotonEliminar", 0);
                F(v).OnBotonGuardar();
                Assert.Empty(Dias(id));
                // An every-year 29 February opens for editing in any year.
                Ui.Responder(f => DiaEspecial(f, new DateTime(2028, 2, 29), true, "bisiesto"), Ui.Aceptar);
                // The first handler fills the new 29 February 2028; the second accepts the edit
                // dialog unchanged.
                Pulsar(v, 1, "_PanelDiasEspeciales", "BotonNuevo");
                Pulsar(v, 1, "_PanelDiasEspeciales", "BotonEditar", 0);
                F(v).OnBotonGuardar();
                // The leap-day record survives the unchanged edit with no year.
                Assert.Equal(new[] { "29/2/ bisiesto True" }, Dias(id));
                v.Close();
            });
        }

        // Unticking «Todos los años» shows the year in the date field, and typing into its day part takes.
        [Fact]
        public void DiaEspecial_SinTodosLosAños_FechaConAñoQueSeTeclea()
        {
            string nombre = Nombre("UnAño");
            Crear(nombre);
            DateTime? fecha = null;
            string texto = null;
            // Always between 1 and 28, so it is valid in any month; e.g. on the 28th, 28 % 28 + 1
            // gives 1, and on the 5th it gives 6.
            int dia = DateTime.Now.Day % 28 + 1; // not today's, which the field opens on
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8002);
                AbrirTipo(v, nombre);
                Ui.Responder(f =>
                {
                    // Pumps the message loop five times with 50 ms pauses, about 250 ms, so the
                    // form and the checkbox change are processed before input is sent.
                    Action pintar = () => { for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); } };
                    pintar();
                    Ui.Todos(f).OfType<CheckBox>().First(c => c.Text == "Todos los años").Checked = false;
                    DateTimePicker selector = Ui.Todos(f).OfType<DateTimePicker>().First();
                    pintar();
                    // OnMouseDown, OnMouseUp and OnKeyPress are protected members of Control, so
                    // they are called through reflection. The click at (8, 10) is near the
                    // picker's left edge, and day 6 is then sent as the keys '0' and '6'.
                    Action<string, EventArgs> evento = (metodo, e) => typeof(Control).GetMethod(metodo, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(selector, new object[] { e });
                    evento("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 8, 10, 0));
                    evento("OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 8, 10, 0));
                    foreach (char cifra in dia.ToString("00"))
                        evento("OnKeyPress", new KeyPressEventArgs(cifra));
                    fecha = (DateTime?)Ui.Buscar<GestorClase>(f, "_GCDiaEspecial")["Fecha"].Valor;
                    texto = selector.Text;
                    Ui.Cancelar(f);
                });
                Pulsar(v, 1, "_PanelDiasEspeciales", "BotonNuevo");
                v.Close();
            });
            // The typed day reached the field manager, and the picker text shows the same date
            // with its year in dd/MM/yyyy form.
            Assert.Equal(dia, fecha?.Day);
            Assert.Equal(fecha?.ToString("dd/MM/yyyy"), texto);
        }

        [Fact]
        public void Inclusiones_AltaEdicionYBaja()
        {
            string nombre = Nombre("Incluye");
            int id = Crear(nombre), otro = Crear(Nombre("Otro"));
            // Joins this type's inclusions as "ID flag", giving an empty string when there are
            // none.
            Func<string> inclusiones = () => string.Join(",", new BDDataContext().PAC_TipoDiaInclusions.Where(i => i.IDTipoDia == id).ToList().Select(i => i.IDTipoDiaInclusion + " " + i.Incluir));
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8002);
                AbrirTipo(v, nombre);
                Ui.Responder(Inclusion(Base, true));
                Pulsar(v, 2, "_PanelInclusion", "BotonNuevo");
                F(v).OnBotonGuardar();
                Assert.Equal(Base + " True", inclusiones());
                Ui.Responder(Inclusion(otro, false));
                Pulsar(v, 2, "_PanelInclusion", "BotonEditar", 0);
                F(v).OnBotonGuardar();
                Assert.Equal(otro + " False", inclusiones());
                Ui.Responder(Ui.Aceptar);
                Pulsar(v, 2, "_PanelInclusion", "BotonEliminar", 0);
                F(v).OnBotonGuardar();
                Assert.Equal("", inclusiones());
                v.Close();
            });
        }

        [Fact]
        public void VistaDelAño_MarcaLosDiasNoCubiertos()
        {
            int año = DateTime.Today.Year;
            // Every date of year a: 366 in leap years, otherwise 365.
            Func<int, IEnumerable<DateTime>> todos = a => Enumerable.Range(0, DateTime.IsLeapYear(a) ? 366 : 365).Select(i => new DateTime(a, 1, 1).AddDays(i));
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8002);
                Nuevo(v);
                GC(v)["Nombre"].Valor = Nombre("Vista");
                // Only Monday and Tuesday are covered; the range has no start and ends on 31
                // December of this year.
                GC(v)["Dias"].Valor = new List<object> { 1, 2 };
                GC(v)["Rango"].Valor = new PGRangoFecha(null, new DateTime(año, 12, 31));
                GC(v)["IncluirAñO"].Valor = false;
                F(v).OnBotonGuardar();
                // Tab index 3 shows the year view.
                Ui.Buscar<TabControl>(v, "Categorias").SelectedIndex = 3;
                PACalendario calendario = Ui.Buscar<PACalendario>(v, "_Calendario");
                // This year every day except Mondays and Tuesdays is listed as not covered.
                Assert.Equal(todos(año).Where(d => d.DayOfWeek != DayOfWeek.Monday && d.DayOfWeek != DayOfWeek.Tuesday), calendario.DiasEspeciales.Select(d => d.Fecha));
                Ui.Buscar<Button>(calendario, "Siguiente").PerformClick();
                // Next year lies past the end of the range, so every day is listed.
                Assert.Equal(todos(año + 1), calendario.DiasEspeciales.Select(d => d.Fecha));
                v.Close();
            });
        }

        [Fact]
        public void Eliminar_RechazadoSiEstaEnUso_YPermitidoSiNo()
        {
            // enRegla is used by a calendar rule, incluido is included by another type, and libre
            // is used by nothing but has a special day and an inclusion of its own.
            string enRegla = Nombre("EnRegla"), incluido = Nombre("Incluido"), libre = Nombre("Libre");
            int idRegla = Crear(enRegla), idIncluido = Crear(incluido);
            int idLibre = Crear(libre, (dc, t) =>
            {
                Especial(t, 1, 1, null);
                t.PAC_TipoDiaInclusions.Add(new PAC_TipoDiaInclusion { IDTipoDiaInclusionPAC_TipoDia = dc.PAC_TipoDias.Single(x => x.ID == Base), Incluir = true });
            });
            Crear(Nombre("Incluye"), (dc, t) => t.PAC_TipoDiaInclusions.Add(new PAC_TipoDiaInclusion { IDTipoDiaInclusionPAC_TipoDia = dc.PAC_TipoDias.Single(x => x.ID == idIncluido) }));
            using (BDDataContext dc = new BDDataContext())
            {
                PAC_Calendario calendario = new PAC_Calendario { Nombre = Nombre("Cal") };
                calendario.PAC_ReglaCalendarios.Add(new PAC_ReglaCalendario { Orden = 1, PAC_TipoDia = dc.PAC_TipoDias.Single(x => x.ID == idRegla) });
                dc.PAC_Calendarios.InsertOnSubmit(calendario);
                dc.SubmitChanges();
            }
            List<string> avisos = new List<string>();
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8002);
                foreach (string nombre in new[] { enRegla, incluido })
                {
                    AbrirTipo(v, nombre);
                    // The first handler accepts the confirmation; the second collects the refusal
                    // message.
                    Ui.Responder(Ui.Aceptar, Ui.Leer(avisos));
                    F(v).OnBotonEliminar();
                }
                AbrirTipo(v, libre);
                Ui.Responder(Ui.Aceptar);
                F(v).OnBotonEliminar();
                // After a deletion that succeeds, the window holds no entity.
                Assert.Null(((PGVentanaEntidad)v).Entidad);
                v.Close();
            });
            // Wrapping the resource text in PGExcepcion_EliminarElemento builds the same Message
            // the screen shows, including anything the exception adds.
            string mensaje = new PGExcepcion_EliminarElemento(Ui.Recurso("Entidad_TipoDia_CompruebeSiTipoDiaEstaSiendoUtilizado")).Message;
            Assert.Equal(2, avisos.Count(a => a.Contains(mensaje)));
            using (BDDataContext dc = new BDDataContext())
            {
                // Both types in use remain, and libre is gone.
                Assert.Equal(new[] { idRegla, idIncluido }, dc.PAC_TipoDias.Where(x => x.ID == idRegla || x.ID == idIncluido || x.ID == idLibre).Select(x => x.ID).OrderBy(x => x));
                // libre's special days went with it.
                Assert.Empty(Dias(idLibre));
            }
        }

        [Fact]
        public void RangoDeValidez_FinAnteriorAlInicioRechazado()
        {
            DateTime d = new DateTime(2030, 6, 15);
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8002);
                Nuevo(v);
                GC(v)["Nombre"].Valor = "x";
                // The four ranges are: end before start, the same day twice, an open end and an
                // open start. Only the first fails validation.
                bool[] validos = new[] { new PGRangoFecha(d, d.AddDays(-1)), new PGRangoFecha(d, d), new PGRangoFecha(d, null), new PGRangoFecha(null, d) }
                    .Select(r => { GC(v)["Rango"].Valor = r; return ((PGIFormularioEntidad)v).ValidarControles(); }).ToArray();
                Assert.Equal(new[] { false, true, true, true }, validos);
                v.Close();
            });
        }

        [Fact]
        public void DiaEspecial_ChoqueDeFechas()
        {
            string nombre = Nombre("Choque");
            // Existing rows: an every-year 25 December and a one-year 1 May 2031, stored as
            // excluded by Especial.
            int id = Crear(nombre, (dc, t) => { Especial(t, 25, 12, null); Especial(t, 1, 5, 2031); });
            List<string> avisos = new List<string>();
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8002);
                AbrirTipo(v, nombre);
                // One year against every year, every year against one year: both clash; another year does not.
                Ui.Responder(f =>
                {
                    // 25 December 2031 clashes with the every-year 25 December, and an every-year
                    // 1 May clashes with 1 May 2031. 1 May 2032 is accepted and ends the dialog.
                    DiaEspecial(f, new DateTime(2031, 12, 25), false);
                    DiaEspecial(f, new DateTime(2030, 5, 1), true);
                    DiaEspecial(f, new DateTime(2032, 5, 1), false);
                }, Ui.Leer(avisos), Ui.Leer(avisos));
                Pulsar(v, 1, "_PanelDiasEspeciales", "BotonNuevo");
                // The every-year record accepted unchanged does not clash with itself.
                DataGridView g = Ui.Buscar<DataGridView>(v, "_DGVDiasEspeciales");
                Ui.Responder(Ui.Aceptar);
                // Picks the row whose record has no year, which is the every-year 25 December.
                Pulsar(v, 1, "_PanelDiasEspeciales", "BotonEditar", g.Rows.Cast<DataGridViewRow>().First(r => ((PAC_DiaEspecial)r.Tag).AñO == null).Index);
                F(v).OnBotonGuardar();
                v.Close();
            });
            Assert.Equal(2, avisos.Count(a => a.Contains(Ui.Recurso("ApartadoTipoDia_DiaEspecialRepetido"))));
            // Only the 2032 day was added, with the default description "x" and Incluir true.
            Assert.Equal(new[] { "1/5/2031 d1 False", "1/5/2032 x True", "25/12/ d25 True" }, Dias(id));
        }
    }
}
