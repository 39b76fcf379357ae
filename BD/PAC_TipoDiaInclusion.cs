using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace BD
{
    // Includes (Incluir) or excludes the days of another day type in its owner.
    [Table(Name = "PAC_TipoDiaInclusion")]
    public class PAC_TipoDiaInclusion
    {
        private EntityRef<PAC_TipoDia> _PAC_TipoDia;
        private EntityRef<PAC_TipoDia> _IDTipoDiaInclusionPAC_TipoDia;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID { get; set; }
        [Column]
        public int IDTipoDia { get; set; }
        [Column]
        public int IDTipoDiaInclusion { get; set; }
        [Column]
        public bool Incluir { get; set; }

        [Association(Name = "TipoDia_Inclusion", Storage = "_PAC_TipoDia", ThisKey = "IDTipoDia", IsForeignKey = true)]
        public PAC_TipoDia PAC_TipoDia
        {
            get { return _PAC_TipoDia.Entity; }
            set
            {
                PAC_TipoDia anterior = _PAC_TipoDia.Entity;
                if (anterior == value && _PAC_TipoDia.HasLoadedOrAssignedValue)
                    return;
                _PAC_TipoDia.Entity = value;
                anterior?.PAC_TipoDiaInclusions.Remove(this);
                value?.PAC_TipoDiaInclusions.Add(this);
                IDTipoDia = value?.ID ?? 0;
            }
        }

        [Association(Name = "TipoDia_Incluido", Storage = "_IDTipoDiaInclusionPAC_TipoDia", ThisKey = "IDTipoDiaInclusion", IsForeignKey = true)]
        public PAC_TipoDia IDTipoDiaInclusionPAC_TipoDia
        {
            get { return _IDTipoDiaInclusionPAC_TipoDia.Entity; }
            set
            {
                _IDTipoDiaInclusionPAC_TipoDia.Entity = value;
                IDTipoDiaInclusion = value?.ID ?? 0;
            }
        }

        public void EliminarDeBD(BDDataContext dc)
        {
            PAC_TipoDia?.PAC_TipoDiaInclusions.Remove(this);
            if (ID != 0)
                dc.PAC_TipoDiaInclusions.DeleteOnSubmit(this);
        }
    }
}
