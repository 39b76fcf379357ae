using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;

namespace BD
{
    [Table(Name = "PAC_ReglaCalendario")]
    public class PAC_ReglaCalendario
    {
        private EntityRef<PAC_Calendario> _PAC_Calendario;
        private EntityRef<PAC_TipoDia> _PAC_TipoDia;
        private EntitySet<PAC_HorarioReglaCalendario> _PAC_HorarioReglaCalendarios;

        public PAC_ReglaCalendario()
        {
            _PAC_HorarioReglaCalendarios = new EntitySet<PAC_HorarioReglaCalendario>(h => h.PAC_ReglaCalendario = this, h => h.PAC_ReglaCalendario = null);
        }

        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID { get; set; }
        [Column]
        public int IDCalendario { get; set; }
        [Column]
        public int Orden { get; set; }
        [Column]
        public int? IDTipoDia { get; set; }
        [Column]
        public string Observaciones { get; set; }

        [Association(Name = "Calendario_Regla", Storage = "_PAC_Calendario", ThisKey = "IDCalendario", IsForeignKey = true)]
        public PAC_Calendario PAC_Calendario
        {
            get { return _PAC_Calendario.Entity; }
            set
            {
                PAC_Calendario anterior = _PAC_Calendario.Entity;
                if (anterior == value && _PAC_Calendario.HasLoadedOrAssignedValue)
                    return;
                _PAC_Calendario.Entity = value;
                anterior?.PAC_ReglaCalendarios.Remove(this);
                value?.PAC_ReglaCalendarios.Add(this);
                IDCalendario = value?.ID ?? 0;
            }
        }

        [Association(Name = "TipoDia_Regla", Storage = "_PAC_TipoDia", ThisKey = "IDTipoDia", IsForeignKey = true)]
        public PAC_TipoDia PAC_TipoDia
        {
            get { return _PAC_TipoDia.Entity; }
            set
            {
                _PAC_TipoDia.Entity = value;
                IDTipoDia = value?.ID;
            }
        }

        [Association(Name = "Regla_Horario", Storage = "_PAC_HorarioReglaCalendarios", OtherKey = "IDReglaCalendario")]
        public EntitySet<PAC_HorarioReglaCalendario> PAC_HorarioReglaCalendarios => _PAC_HorarioReglaCalendarios;

        public class RangoHorario
        {
            public TimeSpan HoraInf { get; set; }
            public TimeSpan HoraSup { get; set; }
        }

        // Its time slots by start; a missing start is 00:00 and a missing end 24:00.
        public List<RangoHorario> DaRangoHoras()
        {
            return PAC_HorarioReglaCalendarios
                .Select(h => new RangoHorario { HoraInf = TimeSpan.FromMinutes(h.MinutoInicio ?? 0), HoraSup = TimeSpan.FromMinutes(h.MinutoFin ?? 24 * 60) })
                .OrderBy(r => r.HoraInf).ToList();
        }

        public void EliminarDeBD(BDDataContext dc)
        {
            foreach (PAC_HorarioReglaCalendario horario in PAC_HorarioReglaCalendarios.ToList())
                horario.EliminarDeBD(dc);
            PAC_Calendario?.PAC_ReglaCalendarios.Remove(this);
            if (ID != 0)
                dc.PAC_ReglaCalendarios.DeleteOnSubmit(this);
        }
    }
}
