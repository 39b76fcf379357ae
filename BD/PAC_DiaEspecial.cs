using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace BD
{
    [Table(Name = "PAC_DiaEspecial")]
    public class PAC_DiaEspecial
    {
        private EntityRef<PAC_TipoDia> _PAC_TipoDia;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID { get; set; }
        [Column]
        public int IDTipoDia { get; set; }
        [Column]
        public string Descripcion { get; set; }
        [Column]
        public int Dia { get; set; }
        [Column]
        public int Mes { get; set; }
        // Null: the day recurs every year.
        [Column]
        public int? AñO { get; set; }
        [Column]
        public bool Incluir { get; set; }

        [Association(Name = "TipoDia_DiaEspecial", Storage = "_PAC_TipoDia", ThisKey = "IDTipoDia", IsForeignKey = true)]
        public PAC_TipoDia PAC_TipoDia
        {
            get { return _PAC_TipoDia.Entity; }
            set
            {
                PAC_TipoDia anterior = _PAC_TipoDia.Entity;
                if (anterior == value && _PAC_TipoDia.HasLoadedOrAssignedValue)
                    return;
                _PAC_TipoDia.Entity = value;
                anterior?.PAC_DiaEspecials.Remove(this);
                value?.PAC_DiaEspecials.Add(this);
                IDTipoDia = value?.ID ?? 0;
            }
        }

        public void EliminarDeBD(BDDataContext dc)
        {
            PAC_TipoDia?.PAC_DiaEspecials.Remove(this);
            if (ID != 0)
                dc.PAC_DiaEspecials.DeleteOnSubmit(this);
        }
    }
}
