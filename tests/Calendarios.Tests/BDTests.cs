/*
 * Runs the BD data layer against a live database through BDDataContext. Helpers queue new day
 * types, special days, inclusions and calendars; each test submits them and then checks the dates
 * PAC_DiasEnTipoDia returns, the rule FechaEnCalendario picks, what the copy methods produce and
 * what EliminarDeBD removes. Names share a per-run suffix and a counter, so rows left by earlier
 * runs do not match them. Tests that check saved state open a new context after SubmitChanges, so
 * the assertions read rows from the database rather than objects an earlier context still tracks.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using BD;
using Xunit;

namespace Calendarios.Tests
{
    // The data layer on the real database: every test makes its own rows under unique names.
    public class BDTests
    {
        /// <summary>
        /// Eight hex digits of a new GUID, drawn once per run and shared by every name this class
        /// builds.
        /// </summary>
        private static readonly string Sufijo = Guid.NewGuid().ToString("N").Substring(0, 8);
        private static int _Contador;

        /// <summary>
        /// Pre-increment, so the first call gives prefijo + "_" + Sufijo + "_1", the next "_2",
        /// counting across all tests of the class.
        /// </summary>
        private static string Nombre(string prefijo) => prefijo + "_" + Sufijo + "_" + ++_Contador;

        // dias: letters of the ticked weekdays, L M X J V S D.
        private static PAC_TipoDia NuevoTipo(BDDataContext dc, string dias, DateTime? inicio = null, DateTime? fin = null, bool incluirAño = true)
        {
            // Each flag is true when its letter occurs in dias: "LMXJV" gives Monday to Friday,
            // "SD" the weekend and "" no weekday at all, leaving the type to special days and
            // inclusions. The type is only queued, and it gets its database ID at the caller's
            // SubmitChanges.
            PAC_TipoDia tipo = new PAC_TipoDia
            {
                Nombre = Nombre("Tipo"), FechaInicio = inicio, FechaFin = fin, IncluirAñO = incluirAño,
                Lunes = dias.Contains('L'), Martes = dias.Contains('M'), Miercoles = dias.Contains('X'), Jueves = dias.Contains('J'),
                Viernes = dias.Contains('V'), Sabado = dias.Contains('S'), Domingo = dias.Contains('D')
            };
            dc.PAC_TipoDias.InsertOnSubmit(tipo);
            return tipo;
        }

        private static PAC_DiaEspecial DiaEspecial(PAC_TipoDia tipo, int dia, int mes, int? año, bool incluir)
        {
            // año null makes the day apply every year, and Incluir false removes the day instead
            // of adding it, as Cobertura_DiasEspeciales checks; the row is linked both through its
            // PAC_TipoDia reference and through the type's collection.
            PAC_DiaEspecial especial = new PAC_DiaEspecial { Dia = dia, Mes = mes, AñO = año, Incluir = incluir, Descripcion = "especial" };
            especial.PAC_TipoDia = tipo;
            tipo.PAC_DiaEspecials.Add(especial);
            return especial;
        }

        private static void Inclusion(PAC_TipoDia tipo, PAC_TipoDia incluido, bool incluir)
        {
            // The inclusion belongs to tipo and points at incluido: Incluir true adds incluido's
            // days to tipo and false takes them away, and in
            // Cobertura_InclusionesExclusionesYCiclos the exclusion wins over another inclusion.
            tipo.PAC_TipoDiaInclusions.Add(new PAC_TipoDiaInclusion { IDTipoDiaInclusionPAC_TipoDia = incluido, Incluir = incluir });
        }

        private static List<DateTime> Dias(BDDataContext dc, PAC_TipoDia tipo, DateTime desde, DateTime hasta)
        {
            // Fecha is nullable in the result and .Value throws for a row without a date; the list
            // keeps the query's order, which the tests compare with ascending dates.
            return dc.PAC_DiasEnTipoDia(tipo.ID, desde, hasta).Select(x => x.Fecha.Value).ToList();
        }

        private static bool Cubre(BDDataContext dc, PAC_TipoDia tipo, int año, int mes, int dia)
        {
            // With desde equal to hasta the range holds one day, so the count is 1 when the type
            // covers that date and 0 when it does not; this relies on both ends being inclusive.
            return Dias(dc, tipo, new DateTime(año, mes, dia), new DateTime(año, mes, dia)).Count == 1;
        }

        private static BDDataContext ContextoConReglas()
        {
            BDDataContext dc = new BDDataContext();
            DataLoadOptions opciones = new DataLoadOptions();
            opciones.LoadWith<PAC_Calendario>(x => x.PAC_ReglaCalendarios);
            opciones.LoadWith<PAC_ReglaCalendario>(x => x.PAC_TipoDia);
            // LINQ to SQL refuses new LoadOptions once the context has run a query, so they are
            // set before the context is handed out; with them a calendar's rules, and each rule's
            // day type, load together with the calendar.
            dc.LoadOptions = opciones;
            return dc;
        }

        [Fact]
        public void Cobertura_RangoDeValidezYDiasDeLaSemana()
        {
            using (BDDataContext dc = new BDDataContext())
            {
                // Weekdays limited to March 2030; incluirAño stays true, so the range is tied to
                // that year.
                PAC_TipoDia laborables = NuevoTipo(dc, "LMXJV", new DateTime(2030, 3, 1), new DateTime(2030, 3, 31));
                // incluirAño false makes the 10 to 20 March range repeat every year, so a 2035
                // query still finds it.
                PAC_TipoDia cadaAño = NuevoTipo(dc, "LMXJVSD", new DateTime(2020, 3, 10), new DateTime(2020, 3, 20), false);
                // Also year-independent, but this range runs from November to February, so it
                // wraps past the year end.
                PAC_TipoDia invierno = NuevoTipo(dc, "LMXJVSD", new DateTime(2020, 11, 1), new DateTime(2021, 2, 28), false);
                // No start date, so Sundays are covered from any past year up to 31 January 2030.
                PAC_TipoDia domingosHasta = NuevoTipo(dc, "D", null, new DateTime(2030, 1, 31));
                dc.SubmitChanges();

                // March 2030 starts on a Friday, so its weekdays are 21 dates; the wider query
                // from 20 February to 10 April must return only these.
                List<DateTime> esperado = Enumerable.Range(0, 31).Select(i => new DateTime(2030, 3, 1).AddDays(i))
                    .Where(d => d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday).ToList();
                Assert.Equal(esperado, Dias(dc, laborables, new DateTime(2030, 2, 20), new DateTime(2030, 4, 10)));
                // The same month a year later lies outside the range, since laborables keeps
                // incluirAño.
                Assert.Empty(Dias(dc, laborables, new DateTime(2031, 3, 1), new DateTime(2031, 3, 31)));

                List<DateTime> marzo = Dias(dc, cadaAño, new DateTime(2035, 1, 1), new DateTime(2035, 12, 31));
                // 10 to 20 March inclusive is 11 days.
                Assert.Equal(11, marzo.Count);
                Assert.Equal(new DateTime(2035, 3, 10), marzo.First());
                Assert.Equal(new DateTime(2035, 3, 20), marzo.Last());

                // Mid-January and 1 December fall inside the wrapped range; 1 June does not.
                Assert.True(Cubre(dc, invierno, 2031, 1, 15));
                Assert.True(Cubre(dc, invierno, 2031, 12, 1));
                Assert.False(Cubre(dc, invierno, 2031, 6, 1));

                // 2 January 2000 and 3 February 2030 are Sundays, the second one after the end
                // date; 3 January 2000 is a Monday.
                Assert.True(Cubre(dc, domingosHasta, 2000, 1, 2));
                Assert.False(Cubre(dc, domingosHasta, 2030, 2, 3));
                Assert.False(Cubre(dc, domingosHasta, 2000, 1, 3));

                // Changing and saving an existing type must reach the database: 2 March 2030 is a
                // Saturday.
                laborables.Sabado = true;
                laborables.Nombre = Nombre("Tipo");
                dc.SubmitChanges();
                Assert.True(Cubre(dc, laborables, 2030, 3, 2));
            }
        }

        [Fact]
        public void Cobertura_DiasEspeciales()
        {
            using (BDDataContext dc = new BDDataContext())
            {
                PAC_TipoDia tipo = NuevoTipo(dc, "LMXJV");
                // 1 May of any year is removed even on a weekday; 4 May is added for 2030 only,
                // and 25 December for every year.
                DiaEspecial(tipo, 1, 5, null, false);
                DiaEspecial(tipo, 4, 5, 2030, true);
                DiaEspecial(tipo, 25, 12, null, true);
                PAC_TipoDia marzo = NuevoTipo(dc, "LMXJV", new DateTime(2030, 3, 1), new DateTime(2030, 3, 31));
                DiaEspecial(marzo, 10, 4, 2030, true);
                // Each special day was attached twice, through its PAC_TipoDia reference and
                // through Add; three entries show that neither path added a duplicate.
                Assert.Equal(3, tipo.PAC_DiaEspecials.Count);
                dc.SubmitChanges();

                Assert.False(Cubre(dc, tipo, 2030, 5, 1));
                Assert.False(Cubre(dc, tipo, 2031, 5, 1));
                // Thursday 2 May 2030 is untouched by any special day.
                Assert.True(Cubre(dc, tipo, 2030, 5, 2));
                // 4 May 2030 is a Saturday, covered only through its special day; in 2031 the same
                // date is a Sunday and the year-bound special day no longer applies.
                Assert.True(Cubre(dc, tipo, 2030, 5, 4));
                Assert.False(Cubre(dc, tipo, 2031, 5, 4));
                // 25 December 2032 is a Saturday, covered through the yearless special day.
                Assert.True(Cubre(dc, tipo, 2032, 12, 25));
                // Wednesday 10 April 2030 is included as a special day but lies outside marzo's
                // March range, and the test expects the range to win.
                Assert.False(Cubre(dc, marzo, 2030, 4, 10));
            }
        }

        [Fact]
        public void Cobertura_InclusionesExclusionesYCiclos()
        {
            using (BDDataContext dc = new BDDataContext())
            {
                PAC_TipoDia laborables = NuevoTipo(dc, "LMXJV");
                // No weekdays, so festivos covers only its special day, Monday 7 January 2030.
                PAC_TipoDia festivos = NuevoTipo(dc, "");
                DiaEspecial(festivos, 7, 1, 2030, true);
                PAC_TipoDia tipo = NuevoTipo(dc, "S");
                Inclusion(tipo, laborables, true);
                Inclusion(tipo, festivos, false);
                // a and b include each other, as do c and d; the queries below must still finish,
                // with a getting b's Mondays, while c and d, which tick nothing, cover no day.
                PAC_TipoDia a = NuevoTipo(dc, "");
                PAC_TipoDia b = NuevoTipo(dc, "L");
                Inclusion(a, b, true);
                Inclusion(b, a, true);
                PAC_TipoDia c = NuevoTipo(dc, "");
                PAC_TipoDia d = NuevoTipo(dc, "");
                Inclusion(c, d, true);
                Inclusion(d, c, true);
                dc.SubmitChanges();

                // Monday 7 January 2030 comes from laborables but is excluded through festivos;
                // Tuesday 8 January comes from laborables, Saturday 12 January is tipo's own day,
                // and Sunday 13 January is not covered.
                Assert.False(Cubre(dc, tipo, 2030, 1, 7));
                Assert.True(Cubre(dc, tipo, 2030, 1, 8));
                Assert.True(Cubre(dc, tipo, 2030, 1, 12));
                Assert.False(Cubre(dc, tipo, 2030, 1, 13));
                // The exclusion only affects tipo; laborables on its own still covers the holiday.
                Assert.True(Cubre(dc, laborables, 2030, 1, 7));

                // The inclusion dialog offers the other types not yet named by this one.
                List<PAC_TipoDia> elegibles = dc.PAC_TipoDias.Where(x => x != tipo && !tipo.PAC_TipoDiaInclusions.Select(y => y.IDTipoDiaInclusion).Contains(x.ID)).ToList();
                // a is named by none of tipo's inclusions, so it is offered; tipo itself and the
                // two types it already includes or excludes are not. From laborables, which names
                // none, tipo is offered.
                Assert.Contains(elegibles, x => x == a);
                Assert.DoesNotContain(elegibles, x => x == tipo || x == laborables || x == festivos);
                Assert.Contains(dc.PAC_TipoDias.Where(x => x != laborables && !laborables.PAC_TipoDiaInclusions.Select(y => y.IDTipoDiaInclusion).Contains(x.ID)).ToList(), x => x == tipo);

                // Through the cycle a takes b's Mondays: Monday 7 January is covered, Tuesday 8
                // January is not.
                Assert.True(Cubre(dc, a, 2030, 1, 7));
                Assert.False(Cubre(dc, a, 2030, 1, 8));
                Assert.True(Cubre(dc, b, 2030, 1, 7));
                Assert.Empty(Dias(dc, c, new DateTime(2030, 1, 1), new DateTime(2030, 1, 31)));
            }
        }

        [Fact]
        public void Calendario_FechaEnCalendarioHorariosYEdicion()
        {
            int idCalendario, idTodos;
            PAC_TipoDia finde;
            using (BDDataContext dc = new BDDataContext())
            {
                finde = NuevoTipo(dc, "SD");
                PAC_Calendario cal = new PAC_Calendario { Nombre = Nombre("Cal") };
                PAC_ReglaCalendario reglaFinde = new PAC_ReglaCalendario { Orden = 1, PAC_TipoDia = finde };
                // finde is still unsaved; the check is that assigning the association copies the
                // type's current key into IDTipoDia.
                Assert.Equal(finde.ID, reglaFinde.IDTipoDia);
                // Minutes from midnight: 600 is 10:00 with no end, and the next slot has no start
                // and ends at 120, 02:00.
                reglaFinde.PAC_HorarioReglaCalendarios.Add(new PAC_HorarioReglaCalendario { MinutoInicio = 600, MinutoFin = null });
                reglaFinde.PAC_HorarioReglaCalendarios.Add(new PAC_HorarioReglaCalendario { MinutoInicio = null, MinutoFin = 120 });
                PAC_ReglaCalendario reglaTodos = new PAC_ReglaCalendario { Orden = 2, Observaciones = "resto" };
                cal.PAC_ReglaCalendarios.Add(reglaFinde);
                cal.PAC_ReglaCalendarios.Add(reglaTodos);
                dc.PAC_Calendarios.InsertOnSubmit(cal);
                dc.SubmitChanges();
                // The IDs are read after SubmitChanges, once the database has assigned them, and
                // are used by the later contexts.
                idCalendario = cal.ID;
                idTodos = reglaTodos.ID;
                Assert.Equal(cal.ID, reglaTodos.IDCalendario);
            }
            using (BDDataContext dc = ContextoConReglas())
            {
                PAC_Calendario cal = dc.PAC_Calendarios.FirstOrDefault(c => c.ID == idCalendario);
                // 5 January 2030 is a Saturday; rule 1, for finde, covers it before the typeless
                // rule 2 is reached.
                PAC_ReglaCalendario sabado = cal.FechaEnCalendario(dc, new DateTime(2030, 1, 5, 15, 30, 0));
                Assert.Equal(finde.ID, sabado.IDTipoDia);
                Assert.Equal(finde.Nombre, sabado.PAC_TipoDia.Nombre);
                // Monday 7 January 2030 is not a weekend day, so only the typeless rule applies.
                Assert.Equal(idTodos, cal.FechaEnCalendario(dc, new DateTime(2030, 1, 7)).ID);
                List<PAC_ReglaCalendario.RangoHorario> rangos = sabado.DaRangoHoras();
                // A missing start reads as 00:00 and a missing end as 24:00, and the slots come
                // back by start, though the 10:00 slot was added first.
                Assert.Equal(new[] { TimeSpan.Zero, TimeSpan.FromHours(10) }, rangos.Select(r => r.HoraInf));
                Assert.Equal(new[] { TimeSpan.FromHours(2), TimeSpan.FromHours(24) }, rangos.Select(r => r.HoraSup));

                // The order decides: the rule without a type first covers the Saturday too.
                foreach (PAC_ReglaCalendario regla in cal.PAC_ReglaCalendarios)
                    regla.Orden = 3 - regla.Orden;
                Assert.Equal(idTodos, cal.FechaEnCalendario(dc, new DateTime(2030, 1, 5)).ID);
                // The swapped Orden is saved, so the remaining rule reads 2 in the last context.
                dc.SubmitChanges();

                // Writing the same key back changes nothing; clearing the type clears its key.
                PAC_TipoDia tipoFinde = sabado.PAC_TipoDia;
                sabado.IDCalendario = sabado.IDCalendario;
                sabado.PAC_TipoDia = null;
                Assert.Null(sabado.IDTipoDia);
                // The type is put back so the later SubmitChanges keeps IDTipoDia, which the last
                // context checks.
                sabado.PAC_TipoDia = tipoFinde;

                // Deleting the rule without a type leaves weekdays uncovered; an unsaved rule is only dropped.
                cal.PAC_ReglaCalendarios.Single(r => r.ID == idTodos).EliminarDeBD(dc);
                PAC_ReglaCalendario sinGuardar = new PAC_ReglaCalendario { Orden = 5 };
                cal.PAC_ReglaCalendarios.Add(sinGuardar);
                sinGuardar.EliminarDeBD(dc);
                // With the typeless rule gone nothing covers a Monday, so no rule is returned.
                Assert.Null(cal.FechaEnCalendario(dc, new DateTime(2030, 1, 7)));
                // The slot with no start is deleted, leaving only the one from 600.
                sabado.PAC_HorarioReglaCalendarios.First(h => h.MinutoInicio == null).EliminarDeBD(dc);
                dc.SubmitChanges();
            }
            using (BDDataContext dc = new BDDataContext())
            {
                // A fresh context shows the saved result: one rule left, with the swapped Orden 2,
                // the weekend type and a single slot.
                Assert.Equal(1, dc.PAC_ReglaCalendarios.Count(r => r.IDCalendario == idCalendario));
                PAC_ReglaCalendario regla = dc.PAC_ReglaCalendarios.Single(r => r.IDCalendario == idCalendario);
                Assert.Equal(2, regla.Orden);
                Assert.Equal(finde.ID, regla.IDTipoDia);
                Assert.Equal(600, regla.PAC_HorarioReglaCalendarios.Single().MinutoInicio);
            }
        }

        [Fact]
        public void Copias_YConsultasDeLasPantallas()
        {
            int idCalendario, idTipo, idOtro;
            using (BDDataContext dc = new BDDataContext())
            {
                PAC_TipoDia otro = NuevoTipo(dc, "D");
                PAC_TipoDia tipo = NuevoTipo(dc, "LMX", new DateTime(2030, 1, 1), null);
                // Non-ASCII text must survive the round trip; the last context also finds the
                // copied type by this description.
                tipo.Descripcion = "con ñ y acentos: día";
                DiaEspecial(tipo, 6, 1, null, false);
                Inclusion(tipo, otro, true);
                // 5000 characters, more than the 4000 that LINQ to SQL gives string parameters, so
                // the reload checks that nothing was cut off.
                PAC_Calendario cal = new PAC_Calendario { Nombre = Nombre("Cal"), Descripcion = new string('x', 5000), ContieneMarcasHorarias = true };
                PAC_ReglaCalendario regla = new PAC_ReglaCalendario { Orden = 1, PAC_TipoDia = tipo, Observaciones = "obs" };
                regla.PAC_HorarioReglaCalendarios.Add(new PAC_HorarioReglaCalendario { MinutoInicio = 480, MinutoFin = 900 });
                cal.PAC_ReglaCalendarios.Add(regla);
                cal.PAC_ReglaCalendarios.Add(new PAC_ReglaCalendario { Orden = 2 });
                dc.PAC_Calendarios.InsertOnSubmit(cal);
                dc.SubmitChanges();
                idCalendario = cal.ID;
                idTipo = tipo.ID;
                idOtro = otro.ID;
            }
            string nombreCopia = Nombre("Copia");
            using (BDDataContext dc = ContextoConReglas())
            {
                Assert.True(dc.PAC_Calendarios.Count() > 0);
                PAC_Calendario cal = dc.PAC_Calendarios.FirstOrDefault(x => x.ID == idCalendario);
                Assert.Equal(5000, cal.Descripcion.Length);
                PAC_Calendario copia = cal.CopiarCalendario();
                copia.Nombre = nombreCopia;
                dc.PAC_Calendarios.InsertOnSubmit(copia);
                // A query with x != entity leaves that entity out: copia's new name is in no other
                // row, and cal's name is found among calendars other than copia but in none
                // besides cal itself.
                Assert.False(dc.PAC_Calendarios.Where(x => x != copia).Select(x => x.Nombre).Contains(copia.Nombre));
                Assert.True(dc.PAC_Calendarios.Where(x => x != copia).Select(x => x.Nombre).Contains(cal.Nombre));
                Assert.False(dc.PAC_Calendarios.Where(x => x != cal).Select(x => x.Nombre).Contains(cal.Nombre));
                dc.SubmitChanges();
                Assert.Contains(dc.PAC_Calendarios.OrderBy(x => x.Nombre).ToList(), x => x.ID == copia.ID);
            }
            using (BDDataContext dc = ContextoConReglas())
            {
                PAC_Calendario copia = dc.PAC_Calendarios.Single(x => x.Nombre == nombreCopia);
                // The copy is a new row with its own key and carries over ContieneMarcasHorarias
                // and both rules with their type, observations and slot, while the source keeps
                // its own two rules.
                Assert.NotEqual(idCalendario, copia.ID);
                Assert.True(copia.ContieneMarcasHorarias);
                List<PAC_ReglaCalendario> reglas = copia.PAC_ReglaCalendarios.OrderBy(r => r.Orden).ToList();
                Assert.Equal(2, reglas.Count);
                Assert.Equal(idTipo, reglas[0].IDTipoDia);
                Assert.Equal("obs", reglas[0].Observaciones);
                Assert.Null(reglas[1].PAC_TipoDia);
                Assert.Equal(900, reglas[0].PAC_HorarioReglaCalendarios.Single().MinutoFin);
                Assert.Equal(2, dc.PAC_ReglaCalendarios.Count(r => r.IDCalendario == idCalendario));

                PAC_TipoDia tipo = dc.PAC_TipoDias.FirstOrDefault(t => t.ID == idTipo);
                // The copied type must give the same dates as its source over a range around its 1
                // January 2030 start, which needs the special 6 January and the inclusion of
                // otro's Sundays to be copied too.
                PAC_TipoDia copiaTipo = tipo.CopiarTipoDia();
                copiaTipo.Nombre = Nombre("CopiaTipo");
                dc.PAC_TipoDias.InsertOnSubmit(copiaTipo);
                dc.SubmitChanges();
                Assert.NotEqual(idTipo, copiaTipo.ID);
                // Boolean columns used directly in a Where clause; the copy of an L M X type must
                // match Lunes && !Jueves.
                Assert.Contains(dc.PAC_TipoDias.Where(t => t.Lunes && !t.Jueves).ToList(), t => t.ID == copiaTipo.ID);
                Assert.Equal(Dias(dc, tipo, new DateTime(2029, 12, 1), new DateTime(2030, 2, 1)), Dias(dc, copiaTipo, new DateTime(2029, 12, 1), new DateTime(2030, 2, 1)));
            }
            using (BDDataContext dc = new BDDataContext())
            {
                // Two rows now share this description; the copy, saved last, is expected to have
                // the larger ID.
                PAC_TipoDia copiaTipo = dc.PAC_TipoDias.OrderByDescending(t => t.ID).First(t => t.Descripcion == "con ñ y acentos: día");
                Assert.NotEqual(idTipo, copiaTipo.ID);
                Assert.Equal(new DateTime(2030, 1, 1), copiaTipo.FechaInicio);
                Assert.Null(copiaTipo.FechaFin);
                Assert.True(copiaTipo.IncluirAñO && copiaTipo.Lunes && copiaTipo.Miercoles && !copiaTipo.Jueves);
                PAC_DiaEspecial especial = copiaTipo.PAC_DiaEspecials.Single();
                Assert.True(especial.Dia == 6 && especial.Mes == 1 && especial.AñO == null && !especial.Incluir);
                PAC_TipoDiaInclusion inclusion = copiaTipo.PAC_TipoDiaInclusions.Single();
                Assert.Equal(idOtro, inclusion.IDTipoDiaInclusionPAC_TipoDia.ID);
                Assert.True(inclusion.Incluir);
            }
        }

        [Fact]
        public void Eliminacion_EnUsoYEnCascadaPropia()
        {
            // Suffixed per run, so a table left behind by another run does not clash.
            string tabla = "PruebaUso_" + Sufijo;
            int idCalendario, idTipoUsado, idIncluido, idTipoLibre;
            using (BDDataContext dc = new BDDataContext())
            {
                PAC_TipoDia usado = NuevoTipo(dc, "L");
                PAC_TipoDia incluido = NuevoTipo(dc, "M");
                PAC_TipoDia libre = NuevoTipo(dc, "X");
                DiaEspecial(libre, 1, 1, null, false);
                Inclusion(libre, incluido, true);
                PAC_Calendario cal = new PAC_Calendario { Nombre = Nombre("Cal") };
                PAC_ReglaCalendario regla = new PAC_ReglaCalendario { Orden = 1, PAC_TipoDia = usado };
                regla.PAC_HorarioReglaCalendarios.Add(new PAC_HorarioReglaCalendario { MinutoInicio = 60, MinutoFin = 120 });
                cal.PAC_ReglaCalendarios.Add(regla);
                dc.PAC_Calendarios.InsertOnSubmit(cal);
                dc.SubmitChanges();
                idCalendario = cal.ID;
                idTipoUsado = usado.ID;
                idIncluido = incluido.ID;
                idTipoLibre = libre.ID;
                // Nothing refers to the calendar yet besides its own rules, and the test expects
                // EstaEnUso to be false.
                Assert.False(cal.EstaEnUso());

                // A table made on the spot with a foreign key to PAC_Calendario; the test expects
                // EstaEnUso to notice a row in it that refers to cal, but not for an unsaved
                // calendar with ID -1.
                dc.ExecuteCommand("CREATE TABLE \"" + tabla + "\" (\"ID\" serial PRIMARY KEY, \"IDCalendario\" int REFERENCES \"PAC_Calendario\")");
                try
                {
                    dc.ExecuteCommand("INSERT INTO \"" + tabla + "\" (\"IDCalendario\") VALUES ({0})", cal.ID);
                    Assert.True(cal.EstaEnUso());
                    Assert.False(new PAC_Calendario { ID = -1 }.EstaEnUso());
                }
                finally
                {
                    // Dropped in finally, so a failed assertion leaves neither the table nor the
                    // reference that would block deleting the calendar below.
                    dc.ExecuteCommand("DROP TABLE \"" + tabla + "\"");
                }
                Assert.False(cal.EstaEnUso());
            }

            // A day type used by a rule or by another type's inclusion is refused by the database.
            foreach (int id in new[] { idTipoUsado, idIncluido })
                using (BDDataContext dc = new BDDataContext())
                {
                    // Each attempt uses its own context, so a delete the database refuses does not
                    // stay pending for the next attempt or for the cleanup below.
                    dc.PAC_TipoDias.First(t => t.ID == id).EliminarDeBD(dc);
                    Assert.ThrowsAny<Exception>(() => dc.SubmitChanges());
                }

            using (BDDataContext dc = ContextoConReglas())
            {
                // Deleting the calendar and libre first drops the rule that uses usado and the
                // inclusion that names incluido; only after that first save are the two remaining
                // deletes expected to pass.
                dc.PAC_Calendarios.FirstOrDefault(c => c.ID == idCalendario).EliminarDeBD(dc);
                dc.PAC_TipoDias.First(t => t.ID == idTipoLibre).EliminarDeBD(dc);
                dc.SubmitChanges();
                dc.PAC_TipoDias.First(t => t.ID == idTipoUsado).EliminarDeBD(dc);
                dc.PAC_TipoDias.First(t => t.ID == idIncluido).EliminarDeBD(dc);
                dc.SubmitChanges();
            }
            using (BDDataContext dc = new BDDataContext())
            {
                // Nothing survives: not the calendar with its rules, not the three types, not
                // libre's special day.
                Assert.Equal(0, dc.PAC_Calendarios.Count(c => c.ID == idCalendario));
                Assert.Equal(0, dc.PAC_ReglaCalendarios.Count(r => r.IDCalendario == idCalendario));
                Assert.Equal(0, dc.PAC_TipoDias.Count(t => new[] { idTipoUsado, idIncluido, idTipoLibre }.Contains(t.ID)));
                Assert.Equal(0, dc.PAC_DiaEspecials.Count(d => d.IDTipoDia == idTipoLibre));
            }
        }
    }
}
