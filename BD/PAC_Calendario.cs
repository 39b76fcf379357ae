using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;

namespace BD
{
    [Table(Name = "PAC_Calendario")]
    public class PAC_Calendario
    {
        private EntitySet<PAC_ReglaCalendario> _PAC_ReglaCalendarios;

        public PAC_Calendario()
        {
            _PAC_ReglaCalendarios = new EntitySet<PAC_ReglaCalendario>(r => r.PAC_Calendario = this, r => r.PAC_Calendario = null);
        }

        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID { get; set; }
        [Column]
        public string Nombre { get; set; }
        [Column]
        public string Descripcion { get; set; }
        [Column]
        public bool ContieneMarcasHorarias { get; set; }

        [Association(Name = "Calendario_Regla", Storage = "_PAC_ReglaCalendarios", OtherKey = "IDCalendario")]
        public EntitySet<PAC_ReglaCalendario> PAC_ReglaCalendarios => _PAC_ReglaCalendarios;

        // The first rule in Orden whose day type covers the date (a rule without a type covers all), or null.
        public PAC_ReglaCalendario FechaEnCalendario(BDDataContext dc, DateTime fecha)
        {
            return PAC_ReglaCalendarios.OrderBy(r => r.Orden)
                .FirstOrDefault(r => r.IDTipoDia == null || dc.PAC_DiasEnTipoDia(r.IDTipoDia, fecha.Date, fecha.Date).Any());
        }

        // An unsaved copy with copies of its rules and their time slots.
        public PAC_Calendario CopiarCalendario()
        {
            PAC_Calendario copia = new PAC_Calendario { Nombre = Nombre, Descripcion = Descripcion, ContieneMarcasHorarias = ContieneMarcasHorarias };
            foreach (PAC_ReglaCalendario regla in PAC_ReglaCalendarios)
            {
                PAC_ReglaCalendario nueva = new PAC_ReglaCalendario { Orden = regla.Orden, Observaciones = regla.Observaciones, PAC_TipoDia = regla.PAC_TipoDia };
                foreach (PAC_HorarioReglaCalendario horario in regla.PAC_HorarioReglaCalendarios)
                    nueva.PAC_HorarioReglaCalendarios.Add(new PAC_HorarioReglaCalendario { MinutoInicio = horario.MinutoInicio, MinutoFin = horario.MinutoFin });
                copia.PAC_ReglaCalendarios.Add(nueva);
            }
            return copia;
        }

        // Whether a row of another table (the calendar's own rules aside) refers to this calendar
        // through a foreign key, as the database's catalog tells.
        public bool EstaEnUso()
        {
            using (BDDataContext dc = new BDDataContext())
            {
                List<Referencia> referencias = dc.ExecuteQuery<Referencia>(
                    "SELECT k.table_schema AS \"Esquema\", k.table_name AS \"Tabla\", k.column_name AS \"Columna\" " +
                    "FROM information_schema.table_constraints c " +
                    "JOIN information_schema.key_column_usage k ON k.constraint_schema = c.constraint_schema AND k.constraint_name = c.constraint_name " +
                    "JOIN information_schema.constraint_column_usage u ON u.constraint_schema = c.constraint_schema AND u.constraint_name = c.constraint_name " +
                    "WHERE c.constraint_type = {0} AND u.table_name = {1} AND k.table_name <> {2}",
                    "FOREIGN KEY", "PAC_Calendario", "PAC_ReglaCalendario").ToList();
                return referencias.Any(r => dc.ExecuteQuery<bool>(
                    "SELECT EXISTS (SELECT 1 FROM " + Nombrar(r.Esquema) + "." + Nombrar(r.Tabla) + " WHERE " + Nombrar(r.Columna) + " = {0})", ID).First());
            }
        }

        private static string Nombrar(string identificador) => "\"" + identificador.Replace("\"", "\"\"") + "\"";

        private class Referencia
        {
            public string Esquema { get; set; }
            public string Tabla { get; set; }
            public string Columna { get; set; }
        }

        public void EliminarDeBD(BDDataContext dc)
        {
            foreach (PAC_ReglaCalendario regla in PAC_ReglaCalendarios.ToList())
                regla.EliminarDeBD(dc);
            if (ID != 0)
                dc.PAC_Calendarios.DeleteOnSubmit(this);
        }
    }
}
