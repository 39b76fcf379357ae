using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;
using SqlClientPostgres;

namespace BD
{
    [Database]
    public class BDDataContext : DataContext
    {
        public BDDataContext()
            : base(ConexionSql.DesdeConfiguracion())
        {
        }

        public Table<PAC_Calendario> PAC_Calendarios => GetTable<PAC_Calendario>();
        public Table<PAC_ReglaCalendario> PAC_ReglaCalendarios => GetTable<PAC_ReglaCalendario>();
        public Table<PAC_HorarioReglaCalendario> PAC_HorarioReglaCalendarios => GetTable<PAC_HorarioReglaCalendario>();
        public Table<PAC_TipoDia> PAC_TipoDias => GetTable<PAC_TipoDia>();
        public Table<PAC_DiaEspecial> PAC_DiaEspecials => GetTable<PAC_DiaEspecial>();
        public Table<PAC_TipoDiaInclusion> PAC_TipoDiaInclusions => GetTable<PAC_TipoDiaInclusion>();

        // The dates of [desde, hasta] that the day type covers (database function of the same name).
        [Function(Name = "PAC_DiasEnTipoDia")]
        public ISingleResult<PAC_DiasEnTipoDiaResult> PAC_DiasEnTipoDia(int? IDTipoDia, DateTime? desde, DateTime? hasta)
        {
            return (ISingleResult<PAC_DiasEnTipoDiaResult>)ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), IDTipoDia, desde, hasta).ReturnValue;
        }
    }

    public class PAC_DiasEnTipoDiaResult
    {
        [Column]
        public DateTime? Fecha { get; set; }
    }
}
