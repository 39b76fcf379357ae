using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace BD
{
    [Table(Name = "PAC_HorarioReglaCalendario")]
    public class PAC_HorarioReglaCalendario
    {
        private EntityRef<PAC_ReglaCalendario> _PAC_ReglaCalendario;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID { get; set; }
        [Column]
        public int IDReglaCalendario { get; set; }
        [Column]
        public int? MinutoInicio { get; set; }
        [Column]
        public int? MinutoFin { get; set; }

        [Association(Name = "Regla_Horario", Storage = "_PAC_ReglaCalendario", ThisKey = "IDReglaCalendario", IsForeignKey = true)]
        public PAC_ReglaCalendario PAC_ReglaCalendario
        {
            get { return _PAC_ReglaCalendario.Entity; }
            set
            {
                PAC_ReglaCalendario anterior = _PAC_ReglaCalendario.Entity;
                if (anterior == value && _PAC_ReglaCalendario.HasLoadedOrAssignedValue)
                    return;
                _PAC_ReglaCalendario.Entity = value;
                anterior?.PAC_HorarioReglaCalendarios.Remove(this);
                value?.PAC_HorarioReglaCalendarios.Add(this);
                IDReglaCalendario = value?.ID ?? 0;
            }
        }

        public void EliminarDeBD(BDDataContext dc)
        {
            PAC_ReglaCalendario?.PAC_HorarioReglaCalendarios.Remove(this);
            if (ID != 0)
                dc.PAC_HorarioReglaCalendarios.DeleteOnSubmit(this);
        }
    }
}
