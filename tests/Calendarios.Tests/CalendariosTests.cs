/*
 * Drives the calendar module's windows on a live database. Each test seeds rows through
 * BDDataContext, opens a section window by its ID inside Ui.En, answers the dialogs its actions
 * raise with handlers such as DlgRegla and Horario, and checks grids, labels, messages and the
 * saved rows. Values needed after the window closes, such as message texts and combo items, are
 * collected into lists declared outside the window code and asserted afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BD;
using Modulo_GestionCalendarios;
using PAComun.Clases.Controles;
using PAComun.Controles;
using PGNucleo;
using Xunit;

namespace Calendarios.Tests
{
    // The module, the global calendar and the calendars screen, driven through their windows on the real database.
    public class CalendariosTests
    {
        static readonly string Sufijo = Guid.NewGuid().ToString("N").Substring(0, 8);
        static int _N;
        /// <summary>
        /// Same scheme as in BDTests: the first call gives prefijo + "_" + Sufijo + "_1".
        /// </summary>
        static string Nombre(string prefijo) => prefijo + "_" + Sufijo + "_" + ++_N;

        /// <summary>
        /// The first Monday among 1 to 7 February of the current year, and the Saturday of that
        /// week; the year matters because the global calendar opens on 1 January of this year. If 1
        /// February is a Wednesday, Lunes is 6 February and Sabado is 11 February.
        /// </summary>
        static readonly DateTime Lunes = Enumerable.Range(0, 7).Select(i => new DateTime(DateTime.Today.Year, 2, 1).AddDays(i)).First(d => d.DayOfWeek == DayOfWeek.Monday);
        static readonly DateTime Sabado = Lunes.AddDays(5);

        static PAC_TipoDia Laborable(BDDataContext dc)
        {
            // Monday to Friday with no dates; only queued for insert.
            PAC_TipoDia t = new PAC_TipoDia { Nombre = Nombre("Tipo"), IncluirAñO = true, Lunes = true, Martes = true, Miercoles = true, Jueves = true, Viernes = true };
            dc.PAC_TipoDias.InsertOnSubmit(t);
            return t;
        }

        // minutos: start and end of each slot, in pairs.
        static PAC_ReglaCalendario Regla(PAC_TipoDia tipo, string obs, params int?[] minutos)
        {
            // Needs an even count of minutes: Regla(null, null, 600, null, 0, 60) gives a slot
            // from 600 with no end and one from 0 to 60, and a null tipo makes a rule for any day.
            PAC_ReglaCalendario r = new PAC_ReglaCalendario { PAC_TipoDia = tipo, Observaciones = obs };
            for (int i = 0; i < minutos.Length; i += 2)
                r.PAC_HorarioReglaCalendarios.Add(new PAC_HorarioReglaCalendario { MinutoInicio = minutos[i], MinutoFin = minutos[i + 1] });
            return r;
        }

        static PAC_Calendario Calendario(BDDataContext dc, string nombre, params PAC_ReglaCalendario[] reglas)
        {
            PAC_Calendario c = new PAC_Calendario { Nombre = nombre };
            foreach (PAC_ReglaCalendario r in reglas)
            {
                // Orden follows argument order, starting at 1.
                r.Orden = c.PAC_ReglaCalendarios.Count + 1;
                c.PAC_ReglaCalendarios.Add(r);
            }
            dc.PAC_Calendarios.InsertOnSubmit(c);
            return c;
        }

        // "Orden:IDTipoDia:Observaciones:inicio-fin,..." per rule of the saved calendar, in Orden.
        static string[] ReglasEnBD(string nombre)
        {
            // ToList comes first, so the strings are built in memory; a null type or end prints as
            // nothing, as in "2::b:600-" for a typeless rule with an open slot. A new context
            // reads what was saved, not what the window holds.
            using (BDDataContext dc = new BDDataContext())
                return dc.PAC_Calendarios.Where(c => c.Nombre == nombre).SelectMany(c => c.PAC_ReglaCalendarios).OrderBy(r => r.Orden).ToList()
                    .Select(r => r.Orden + ":" + r.IDTipoDia + ":" + r.Observaciones + ":" + string.Join(",", r.PAC_HorarioReglaCalendarios.OrderBy(h => h.MinutoInicio).Select(h => h.MinutoInicio + "-" + h.MinutoFin))).ToArray();
        }

        static int Cuantos(string nombre)
        {
            using (BDDataContext dc = new BDDataContext())
                return dc.PAC_Calendarios.Count(c => c.Nombre == nombre);
        }

        // Each message box read with Ui.Leer starts with the resource of that name.
        static void Avisos(List<string> textos, params string[] claves)
        {
            // The count is checked first, so a missing or extra message fails before any text is
            // compared.
            Assert.Equal(claves.Length, textos.Count);
            for (int i = 0; i < claves.Length; i++)
                Assert.StartsWith(Ui.Recurso(claves[i]), textos[i]);
        }

        /// <summary>
        /// F casts a window to PGIFormulario so its OnBoton handlers can be called directly.
        /// </summary>
        static PGIFormulario F(PGVentana v) => (PGIFormulario)v;
        static GestorClase Info(Control v) => Ui.Buscar<GestorClase>(v, "_GCInfoBasica");
        static DataGridView Rejilla(Control v, string nombre = "_DGVReglas") => Ui.Buscar<DataGridView>(v, nombre);
        /// <summary>
        /// Gives null when the window holds no entity, since ?. then skips CalendarioActual.
        /// </summary>
        static PAC_Calendario Actual(PGVentana v) => ((Entidad_Calendarios)((PGVentanaEntidad)v).Entidad)?.CalendarioActual;

        static void Pulsar(Control v, string boton, int? fila = null, string panel = "_PanelReglas", string rejilla = "_DGVReglas")
        {
            // Selecting a row's first cell makes that row current, so buttons that act on the
            // selected row use fila; without fila the current row stays as it is.
            if (fila.HasValue)
                Rejilla(v, rejilla).CurrentCell = Rejilla(v, rejilla).Rows[fila.Value].Cells[0];
            // The button is looked up inside the named panel, so the same button names serve both
            // the rules panel and the slots panel.
            Ui.Buscar<Button>(Ui.Buscar<PGControlPanelGestion>(v, panel), boton).PerformClick();
        }

        static List<LabelRangoHorario> Etiquetas(Control v) => Ui.Buscar<FlowLayoutPanel>(v, "_FlowLayout").Controls.OfType<LabelRangoHorario>().ToList();
        /// <summary>
        /// Minutes on each side, as in "0-60,600-1440"; a slot with no end shows as 1440, that is
        /// 24:00.
        /// </summary>
        static string Rangos(LabelRangoHorario l) => string.Join(",", l.RangoHoras.Select(r => r.HoraInf.TotalMinutes + "-" + r.HoraSup.TotalMinutes));

        // Opens the calendar of that name through Buscar and the search dialog.
        static void Cargar(PGVentana v, string nombre)
        {
            // The search handler is given before OnBotonBuscar opens the dialog: it types the
            // name, runs the search, takes the first result row and accepts.
            Ui.Responder(f =>
            {
                Ui.Buscar<TextBox>(f, "Nombre").Text = nombre;
                Ui.Buscar<Button>(f, "Buscar").PerformClick();
                DataGridView r = Ui.Buscar<DataGridView>(f, "Resultados");
                r.CurrentCell = r.Rows[0].Cells["Nombre"];
                Ui.Aceptar(f);
            });
            F(v).OnBotonBuscar();
        }

        // Answers FEditarRegla: day type, observations, then "horarios" new slots (answer each with Horario);
        // "ofrecidos" gets the day types its combo offers.
        static Action<Form> DlgRegla(int? tipo, string obs, int horarios = 0, List<object> ofrecidos = null) => f =>
        {
            FEditarRegla r = (FEditarRegla)((PGDialogoModal)f).Control;
            GestorClase gc = Ui.Buscar<GestorClase>(r, "_GCRegla");
            // Single expects exactly one combo in the rule form; the Valor of every item, null
            // included, is copied before the type is set.
            ofrecidos?.AddRange(Ui.Todos(gc).OfType<ComboBox>().Single().Items.Cast<ParCombo>().Select(p => p.Valor));
            gc["IDTipoDia"].Valor = tipo;
            gc["Observaciones"].Valor = obs;
            // Each press opens a slot dialog, answered by the Horario handlers given after this
            // one.
            for (int i = 0; i < horarios; i++)
                Pulsar(r, "BotonNuevo", null, "_PanelHorarios");
            Ui.Aceptar(f);
        };

        static Action<Form> Horario(int inicio, int? fin) => f =>
        {
            GestorClase gc = Ui.Buscar<GestorClase>(f, "_GCHorario");
            // The fields hold DateTime values, so the minutes are added to a fixed day: 840
            // becomes 14:00, and a null end leaves HoraFin empty.
            gc["HoraInicio"].Valor = new DateTime(2009, 1, 1).AddMinutes(inicio);
            gc["HoraFin"].Valor = fin.HasValue ? (object)new DateTime(2009, 1, 1).AddMinutes(fin.Value) : null;
            Ui.Aceptar(f);
        };

        [Fact]
        public void Modulo_DatosPantallasYLicencia()
        {
            var m = new Modulo_GestionCalendarios.Modulo_GestionCalendarios();
            Assert.Equal(new object[] { 8000, 5, 1, true, false }, new object[] { m.ID, m.Posicion, m.IDSeccion, m.RequiereLicencia, PGLicencia.Comprobar(m) });
            Assert.NotNull(m.Imagen);
            CultureInfo antes = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Select is lazy, so each culture is set while ToArray below reads the names one
                // by one, inside the try whose finally restores the original culture; fr-CA gets
                // the same manual as fr-FR.
                var manuales = new[] { "fr-FR", "fr-CA", "es-ES" }.Select(c => { Thread.CurrentThread.CurrentCulture = new CultureInfo(c); return m.NombreFicheroManual; });
                Assert.Equal(new[] { "Chapitre.Calendriers.pdf", "Chapitre.Calendriers.pdf", "Capitulo.Calendarios.pdf" }, manuales.ToArray());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = antes;
            }
            // These are the section IDs the other tests open: 8001 is FCalendarioGlobal and 8003
            // is FEntidadCalendiarios.
            Assert.Equal(new[] { 8001, 8002, 8003 }, m.Apartados.Select(a => a.ID));
            Assert.Equal(new[] { typeof(FCalendarioGlobal), typeof(FEntidad_TipoDia), typeof(FEntidadCalendiarios) }, m.Apartados.Select(a => a.ClaseFormulario));
            // Every resource must exist and must appear in this order: module name, module
            // description, then each section's name and description.
            string[] textos = new[] { "ModuloNombre", "ModuloDescripcion", "ApartadoCalendarioGlobal", "ApartadoCalendarioGlobal_Desc", "ApartadoTipoDia", "ApartadoTipoDia_Desc", "ApartadoCalendarios", "ApartadoCalendarios_Desc" }
                .Select(c => Ui.Recurso("ModuloCalendario_" + c)).ToArray();
            Assert.All(textos, t => Assert.False(string.IsNullOrEmpty(t)));
            Assert.Equal(textos, new[] { m.Nombre, m.Descripcion }.Concat(m.Apartados.SelectMany(a => new[] { a.Nombre, a.Descripcion })));
            Assert.All(m.Apartados, a => Assert.NotNull(a.Imagen));
            Assert.Empty(m.VistasInforme);
        }

        [Fact]
        public void CalendarioGlobal_CalendariosConReglaEnLaFechaYActualizar()
        {
            string laborable = Nombre("Global"), siempre = Nombre("Global"), nuevo = Nombre("Global");
            using (BDDataContext dc = new BDDataContext())
            {
                // laborable has weekdays 08:00 to 14:00; siempre has any day, from 10:00 with no
                // end and from 00:00 to 01:00.
                Calendario(dc, laborable, Regla(Laborable(dc), null, 480, 840));
                Calendario(dc, siempre, Regla(null, null, 600, null, 0, 60));
                dc.SubmitChanges();
            }
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8001);
                PACalendario cal = Ui.Buscar<PACalendario>(v, "_Calendario");
                Assert.Equal(new DateTime(DateTime.Today.Year, 1, 1), cal.FechaInicio);
                // Twelve months are shown from 1 January of the current year, which is why Lunes
                // and Sabado fall in February of this year.
                Assert.Equal(12, cal.Altura * cal.Anchura);
                // Only this test's calendars are kept, sorted by title, so other calendars in the
                // database do not change the text.
                Func<string> mostrados = () => string.Join(" ", Etiquetas(v).Where(l => new[] { laborable, siempre, nuevo }.Contains(l.Titulo)).OrderBy(l => l.Titulo).Select(l => l.Titulo + "=" + Rangos(l)));
                cal.SeleccionarFecha(Lunes);
                // Each calendar with a rule for the date shows its slots in start order, with an
                // open end as 1440.
                Assert.Equal(laborable + "=480-840 " + siempre + "=0-60,600-1440", mostrados());
                cal.SeleccionarFecha(Sabado);
                // On the Saturday laborable has no rule, so only siempre shows.
                Assert.Equal(siempre + "=0-60,600-1440", mostrados());
                using (BDDataContext dc = new BDDataContext())
                {
                    Calendario(dc, nuevo, Regla(null, null, 60, 120));
                    dc.SubmitChanges();
                }
                // nuevo, saved after the window opened, appears only after OnBotonActualizar; the
                // selected date is still the Saturday.
                F(v).OnBotonActualizar();
                Assert.Equal(siempre + "=0-60,600-1440 " + nuevo + "=60-120", mostrados());
                v.Close();
            });
        }

        [Fact]
        public void Nuevo_EnBlancoCopiaYCopiaCancelada()
        {
            string origen = Nombre("Origen"), blanco = Nombre("Blanco"), copia = Nombre("Copia");
            int tipo, idOrigen;
            using (BDDataContext dc = new BDDataContext())
            {
                PAC_Calendario c = Calendario(dc, origen, Regla(Laborable(dc), "a", 480, 720, 780, 1020), Regla(null, "b", 600, null));
                dc.SubmitChanges();
                tipo = c.PAC_ReglaCalendarios[0].IDTipoDia.Value;
                idOrigen = c.ID;
            }
            // Rule strings as ReglasEnBD prints them; the copy must match these, source type ID
            // included.
            string[] reglas = { "1:" + tipo + ":a:480-720,780-1020", "2::b:600-" };
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8003);
                Ui.Responder(Ui.Cancelar);
                // With no calendar open, cancelling the single dialog leaves an empty calendar,
                // which is then saved under the name blanco.
                F(v).OnBotonNuevo();
                Assert.Equal(0, Rejilla(v).RowCount);
                Info(v)["Nombre"].Valor = blanco;
                F(v).OnBotonGuardar();

                Ui.Responder(Ui.Aceptar, Ui.Cancelar);
                // With blanco open there are two dialogs; accepting the first and cancelling the
                // second gives a new unsaved calendar with ID 0, no rules and no name.
                F(v).OnBotonNuevo();
                Assert.Equal(new object[] { 0, 0, null }, new object[] { Actual(v).ID, Rejilla(v).RowCount, Info(v)["Nombre"].Valor });

                // Both are accepted this time: the copy dialog gets the new name and origen's ID,
                // and the window then shows that name and origen's two rules.
                Ui.Responder(Ui.Aceptar, f =>
                {
                    GestorClase gc = (GestorClase)((PGDialogoModal)f).Control;
                    gc["Nombre"].Valor = copia;
                    gc["IDCalendario"].Valor = idOrigen;
                    Ui.Aceptar(f);
                });
                F(v).OnBotonNuevo();
                Assert.Equal(copia, Info(v)["Nombre"].Valor);
                Assert.Equal(2, Rejilla(v).RowCount);
                F(v).OnBotonGuardar();
                v.Close();
            });
            // blanco was saved once and with no rules, the copy holds the same rules as origen,
            // and origen is unchanged.
            Assert.Equal(1, Cuantos(blanco));
            Assert.Empty(ReglasEnBD(blanco));
            Assert.Equal(reglas, ReglasEnBD(copia));
            Assert.Equal(reglas, ReglasEnBD(origen));
        }

        [Fact]
        public void Buscar_AbreElCalendarioElegido()
        {
            string nombre = Nombre("Buscado");
            using (BDDataContext dc = new BDDataContext())
            {
                Calendario(dc, nombre, Regla(null, "x", 60, 120)).Descripcion = "d";
                dc.SubmitChanges();
            }
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8003);
                Cargar(v, nombre);
                // Column 1 of the rules grid holds the observations.
                Assert.Equal(new object[] { nombre, "d", 1, "x" }, new object[] { Info(v)["Nombre"].Valor, Info(v)["Descripcion"].Valor, Rejilla(v).RowCount, Rejilla(v).Rows[0].Cells[1].Value });
                v.Close();
            });
        }

        [Fact]
        public void Editar_NombreDescripcionYReglas()
        {
            string nombre = Nombre("Editado"), repetido = Nombre("Repetido");
            int t1, t2, t3;
            using (BDDataContext dc = new BDDataContext())
            {
                PAC_TipoDia[] t = { Laborable(dc), Laborable(dc), Laborable(dc) };
                Calendario(dc, repetido);
                dc.SubmitChanges();
                t1 = t[0].ID; t2 = t[1].ID; t3 = t[2].ID;
            }
            var textos = new List<string>();
            List<object> ofrecidos1 = new List<object>(), ofrecidos2 = new List<object>(), ofrecidos3 = new List<object>();
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8003);
                Ui.Responder(Ui.Cancelar);
                F(v).OnBotonNuevo();
                F(v).OnBotonGuardar();
                Info(v)["Nombre"].Valor = repetido;
                // Saving under an existing calendar's name shows one message and leaves the
                // calendar unsaved, at ID 0.
                Ui.Responder(Ui.Leer(textos));
                F(v).OnBotonGuardar();
                Assert.Equal(0, Actual(v).ID);

                Info(v)["Nombre"].Valor = nombre;
                Info(v)["Descripcion"].Valor = "desc";
                // Four rules: t1 with 08:00 to 12:00, t2 with no slot, one for any day from 10:00
                // with no end, and t3; ofrecidos1 and ofrecidos2 record the types the first two
                // dialogs offer.
                Ui.Responder(DlgRegla(t1, "o1", 1, ofrecidos1), Horario(480, 720));
                Pulsar(v, "BotonNuevo");
                Ui.Responder(DlgRegla(t2, "o2", 0, ofrecidos2));
                Pulsar(v, "BotonNuevo");
                Ui.Responder(DlgRegla(null, "o3", 1), Horario(600, null));
                Pulsar(v, "BotonNuevo");
                Ui.Responder(DlgRegla(t3, "o4"));
                Pulsar(v, "BotonNuevo");
                F(v).OnBotonGuardar();
                // Saved with Orden 1 to 4 in the order they were added.
                Assert.Equal(new[] { "1:" + t1 + ":o1:480-720", "2:" + t2 + ":o2:", "3::o3:600-", "4:" + t3 + ":o4:" }, ReglasEnBD(nombre));

                // Row 1 (t2) is edited to o2b and row 0 (o1) is deleted after confirming, leaving
                // o2b, o3, o4; moving row 2 up gives o2b, o4, o3, and moving row 0 down gives o4,
                // o2b, o3, the order checked after the window closes.
                Ui.Responder(DlgRegla(t2, "o2b", 0, ofrecidos3));
                Pulsar(v, "BotonEditar", 1);
                Ui.Responder(Ui.Aceptar);
                Pulsar(v, "BotonEliminar", 0);
                Pulsar(v, "BotonSubir", 2);
                Pulsar(v, "BotonBajar", 0);
                F(v).OnBotonGuardar();
                v.Close();
            });
            Avisos(textos, "ApartadoCalendario_NombreRepetido");
            Assert.Equal(1, Cuantos(repetido));
            object[] tipos = { t1, t2, t3 };
            // Keeps only this test's types and null, shown as "-", since the database holds other
            // types too; sorting makes the combo's own order irrelevant.
            Func<List<object>, string> mios = l => string.Join(",", l.Where(o => o == null || tipos.Contains(o)).Select(o => o == null ? "-" : "t" + (Array.IndexOf(tipos, o) + 1)).OrderBy(x => x));
            // A type used by another rule is not offered, while the edited rule's own type is; "-"
            // is in every list even with a typeless rule present, and that case is refused on
            // accept, as FEditarRegla_SoloUnaReglaSinTipoDeDia shows.
            Assert.Equal(new[] { "-,t1,t2,t3", "-,t2,t3", "-,t2" }, new[] { ofrecidos1, ofrecidos2, ofrecidos3 }.Select(mios));
            Assert.Equal(new[] { "1:" + t3 + ":o4:", "2:" + t2 + ":o2b:", "3::o3:600-" }, ReglasEnBD(nombre));
            using (BDDataContext dc = new BDDataContext())
                Assert.Equal("desc", dc.PAC_Calendarios.Single(c => c.Nombre == nombre).Descripcion);
        }

        [Fact]
        public void VistaPrevia_ReglaQueAplicaEnLaFecha()
        {
            string nombre = Nombre("Vista"), tipo;
            using (BDDataContext dc = new BDDataContext())
            {
                PAC_TipoDia t = Laborable(dc);
                tipo = t.Nombre;
                Calendario(dc, nombre, Regla(t, null, 480, 840), Regla(null, null, 600, null));
                dc.SubmitChanges();
            }
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8003);
                Cargar(v, nombre);
                // Tab 1 holds the preview calendar for the open calendar.
                Ui.Buscar<TabControl>(v, "Categorias").SelectedIndex = 1;
                PACalendario cal = Ui.Buscar<PACalendario>(v, "_Cal");
                cal.SeleccionarFecha(Lunes);
                // On the Monday only the first rule that applies is shown, the weekday rule,
                // titled with its type's name; the typeless rule is not listed as well.
                Assert.Equal(new[] { tipo + "=480-840" }, Etiquetas(v).Select(l => l.Titulo + "=" + Rangos(l)));
                cal.SeleccionarFecha(Sabado);
                // On the Saturday the typeless rule applies, titled with the cualquiera resource,
                // and its open end shows as 1440.
                Assert.Equal(new[] { Ui.Recurso("ApartadoCalendario_cualquiera") + "=600-1440" }, Etiquetas(v).Select(l => l.Titulo + "=" + Rangos(l)));
                v.Close();
            });
        }

        [Fact]
        public void Eliminar_SistemaEnUsoYConSusReglas()
        {
            string sistema = Nombre("Sistema"), usado = Nombre("Usado"), libre = Nombre("Libre"), tabla = Nombre("Uso");
            int idUsado, idLibre, idRegla;
            using (BDDataContext dc = new BDDataContext())
            {
                PAC_Calendario u = Calendario(dc, usado), l = Calendario(dc, libre, Regla(null, null, 60, 120));
                dc.SubmitChanges();
                idUsado = u.ID;
                idLibre = l.ID;
                idRegla = l.PAC_ReglaCalendarios[0].ID;
                // An upsert at ID -2, so a row left by another run is reused under this run's
                // name; the test expects this row to be refused as a system calendar.
                dc.ExecuteCommand("INSERT INTO \"PAC_Calendario\" (\"ID\", \"Nombre\") VALUES (-2, {0}) ON CONFLICT (\"ID\") DO UPDATE SET \"Nombre\" = EXCLUDED.\"Nombre\"", sistema);
                // A row in a new table with a foreign key makes usado referenced from outside its
                // own rules.
                dc.ExecuteCommand("CREATE TABLE \"" + tabla + "\" (\"IDCalendario\" int REFERENCES \"PAC_Calendario\")");
                dc.ExecuteCommand("INSERT INTO \"" + tabla + "\" VALUES ({0})", idUsado);
            }
            var textos = new List<string>();
            try
            {
                Ui.En(() =>
                {
                    PGVentana v = Ui.Abrir(8003);
                    foreach (string nombre in new[] { sistema, usado, libre })
                    {
                        Cargar(v, nombre);
                        // Each delete is confirmed; sistema and usado then show one refusal
                        // message each, while libre is deleted.
                        Ui.Responder(Ui.Aceptar);
                        if (nombre != libre)
                            Ui.Responder(Ui.Leer(textos));
                        F(v).OnBotonEliminar();
                    }
                    // Once libre is deleted the window holds no current calendar.
                    Assert.Null(Actual(v));
                    v.Close();
                });
                Assert.Equal(new[] { 1, 1, 0 }, new[] { sistema, usado, libre }.Select(Cuantos));
            }
            finally
            {
                // Cleanup runs even if the window steps failed, dropping the referencing table and
                // the ID -2 row.
                using (BDDataContext dc = new BDDataContext())
                {
                    dc.ExecuteCommand("DROP TABLE \"" + tabla + "\"");
                    dc.ExecuteCommand("DELETE FROM \"PAC_Calendario\" WHERE \"ID\" = -2");
                }
            }
            Avisos(textos, "ErrorEliminandoElementoSistema", "ApartadoCalendario_ElCalendarioSeleccionadoTieneInformacionAsociada");
            // libre's rules and their slots were deleted along with it.
            using (BDDataContext dc = new BDDataContext())
                Assert.Equal(new[] { 0, 0 }, new[] { dc.PAC_ReglaCalendarios.Count(r => r.IDCalendario == idLibre), dc.PAC_HorarioReglaCalendarios.Count(h => h.IDReglaCalendario == idRegla) });
        }

        [Fact]
        public void FEditarHorario_SolapesConLosOtrosHorariosDeLaRegla()
        {
            var textos = new List<string>();
            var horarios = new List<string>();
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8003);
                Ui.Responder(Ui.Cancelar);
                F(v).OnBotonNuevo();
                // In the rule dialog, two slots are added (08:00 to 12:00, and 14:00 with no end),
                // the first is edited to 08:00 to 11:00, and seven more tries follow; the grid is
                // then read and the dialog cancelled, so the calendar gets no rule.
                Ui.Responder(f =>
                {
                    FEditarRegla r = (FEditarRegla)((PGDialogoModal)f).Control;
                    Pulsar(r, "BotonNuevo", null, "_PanelHorarios");
                    Pulsar(r, "BotonNuevo", null, "_PanelHorarios");
                    Pulsar(r, "BotonEditar", 0, "_PanelHorarios", "_DGVHorarios");
                    for (int i = 0; i < 7; i++)
                        Pulsar(r, "BotonNuevo", null, "_PanelHorarios");
                    horarios.AddRange(Rejilla(r, "_DGVHorarios").Rows.Cast<DataGridViewRow>().Select(x => x.Cells[0].Value + "-" + x.Cells[1].Value));
                    Ui.Cancelar(f);
                }, Horario(480, 720), Horario(840, null), Horario(480, 660));
                // Touching at either end, inside, around, an open end reaching the next, inside an open end.
                foreach (var (inicio, fin) in new (int, int?)[] { (660, 690), (420, 480), (540, 600), (420, 780), (780, null), (1200, 1260) })
                    Ui.Responder(Horario(inicio, fin), Ui.Leer(textos), Ui.Cancelar);
                // The seventh try, 12:00 to 13:00, is accepted; it would have touched the first
                // slot before the edit moved that slot's end to 11:00.
                Ui.Responder(Horario(720, 780));
                Pulsar(v, "BotonNuevo");
                Assert.Equal(0, Rejilla(v).RowCount);
                v.Close();
            });
            // An open end shows as 24:00, and the edited slot keeps its row.
            Assert.Equal(new[] { "08:00-11:00", "14:00-24:00", "12:00-13:00" }, horarios);
            Avisos(textos, Enumerable.Repeat("ApartadoCalendario_HorarioSolapado", 6).ToArray());
        }

        [Fact]
        public void FEditarRegla_SoloUnaReglaSinTipoDeDia()
        {
            PAC_TipoDia t;
            using (BDDataContext dc = new BDDataContext())
            {
                t = Laborable(dc);
                dc.SubmitChanges();
            }
            var textos = new List<string>();
            string[] filas = null;
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8003);
                Ui.Responder(Ui.Cancelar);
                F(v).OnBotonNuevo();
                // The first rule for any day is accepted.
                Ui.Responder(DlgRegla(null, "a"));
                Pulsar(v, "BotonNuevo");
                // A second typeless rule brings a message, and the same dialog is answered again,
                // this time with t's ID.
                Ui.Responder(DlgRegla(null, "b"), Ui.Leer(textos), DlgRegla(t.ID, "b"));
                Pulsar(v, "BotonNuevo");
                Ui.Responder(DlgRegla(null, "a2"));
                // Editing the existing typeless rule may keep it typeless.
                Pulsar(v, "BotonEditar", 0);
                filas = Rejilla(v).Rows.Cast<DataGridViewRow>().Select(x => x.Cells[0].Value + ":" + x.Cells[1].Value).ToArray();
                v.Close();
            });
            Avisos(textos, "ApartadoCalendario_ExisteTipoDiaVacio");
            // Column 0 shows the type's name, or the cualquiera resource for a rule without a
            // type.
            Assert.Equal(new[] { Ui.Recurso("ApartadoCalendario_cualquiera") + ":a2", t.Nombre + ":b" }, filas);
        }

        [Fact]
        public void Reglas_OrdenTrasSubirYBajarVariasVecesYEnLosExtremos()
        {
            string nombre = Nombre("Orden");
            using (BDDataContext dc = new BDDataContext())
            {
                Calendario(dc, nombre, Regla(null, "A"), Regla(null, "B"), Regla(null, "C"));
                dc.SubmitChanges();
            }
            var vistas = new List<string>();
            Ui.En(() =>
            {
                PGVentana v = Ui.Abrir(8003);
                Cargar(v, nombre);
                Action ver = () => vistas.Add(string.Concat(Rejilla(v).Rows.Cast<DataGridViewRow>().Select(x => x.Cells[1].Value)));
                // Subir on C at row 2 gives ACB; the selection follows C, so the next Subir gives
                // CAB.
                Pulsar(v, "BotonSubir", 2);
                Pulsar(v, "BotonSubir");
                ver();
                // Subir at the top changes nothing; Bajar on A at row 1 gives CBA, and Bajar
                // again, with A now at the bottom, changes nothing.
                Pulsar(v, "BotonSubir");
                Pulsar(v, "BotonBajar", 1);
                ver();
                Pulsar(v, "BotonBajar");
                ver();
                // The order survives saving and reloading, and is stored as Orden 1 to 3.
                F(v).OnBotonGuardar();
                F(v).OnBotonActualizar();
                ver();
                v.Close();
            });
            Assert.Equal(new[] { "CAB", "CBA", "CBA", "CBA" }, vistas);
            Assert.Equal(new[] { "1::C:", "2::B:", "3::A:" }, ReglasEnBD(nombre));
        }
    }
}
