using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;

namespace BD
{
    [Table(Name = "PAC_TipoDia")]
    public class PAC_TipoDia
    {
        private EntitySet<PAC_DiaEspecial> _PAC_DiaEspecials;
        private EntitySet<PAC_TipoDiaInclusion> _PAC_TipoDiaInclusions;

        public PAC_TipoDia()
        {
            _PAC_DiaEspecials = new EntitySet<PAC_DiaEspecial>(d => d.PAC_TipoDia = this, d => d.PAC_TipoDia = null);
            _PAC_TipoDiaInclusions = new EntitySet<PAC_TipoDiaInclusion>(i => i.PAC_TipoDia = this, i => i.PAC_TipoDia = null);
        }

        [Column(IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID { get; set; }
        [Column]
        public string Nombre { get; set; }
        [Column]
        public string Descripcion { get; set; }
        [Column]
        public DateTime? FechaInicio { get; set; }
        [Column]
        public DateTime? FechaFin { get; set; }
        [Column]
        public bool Lunes { get; set; }
        [Column]
        public bool Martes { get; set; }
        [Column]
        public bool Miercoles { get; set; }
        [Column]
        public bool Jueves { get; set; }
        [Column]
        public bool Viernes { get; set; }
        [Column]
        public bool Sabado { get; set; }
        [Column]
        public bool Domingo { get; set; }
        // False: the validity range recurs every year (compared by day and month only).
        [Column]
        public bool IncluirAñO { get; set; }

        [Association(Name = "TipoDia_DiaEspecial", Storage = "_PAC_DiaEspecials", OtherKey = "IDTipoDia")]
        public EntitySet<PAC_DiaEspecial> PAC_DiaEspecials => _PAC_DiaEspecials;

        [Association(Name = "TipoDia_Inclusion", Storage = "_PAC_TipoDiaInclusions", OtherKey = "IDTipoDia")]
        public EntitySet<PAC_TipoDiaInclusion> PAC_TipoDiaInclusions => _PAC_TipoDiaInclusions;

        // An unsaved copy with copies of its special days and inclusions.
        public PAC_TipoDia CopiarTipoDia()
        {
            PAC_TipoDia copia = new PAC_TipoDia
            {
                Nombre = Nombre, Descripcion = Descripcion, FechaInicio = FechaInicio, FechaFin = FechaFin, IncluirAñO = IncluirAñO,
                Lunes = Lunes, Martes = Martes, Miercoles = Miercoles, Jueves = Jueves, Viernes = Viernes, Sabado = Sabado, Domingo = Domingo
            };
            foreach (PAC_DiaEspecial dia in PAC_DiaEspecials)
                copia.PAC_DiaEspecials.Add(new PAC_DiaEspecial { Descripcion = dia.Descripcion, Dia = dia.Dia, Mes = dia.Mes, AñO = dia.AñO, Incluir = dia.Incluir });
            foreach (PAC_TipoDiaInclusion inclusion in PAC_TipoDiaInclusions)
                copia.PAC_TipoDiaInclusions.Add(new PAC_TipoDiaInclusion { IDTipoDiaInclusionPAC_TipoDia = inclusion.IDTipoDiaInclusionPAC_TipoDia, Incluir = inclusion.Incluir });
            return copia;
        }

        public void EliminarDeBD(BDDataContext dc)
        {
            foreach (PAC_DiaEspecial dia in PAC_DiaEspecials.ToList())
                dia.EliminarDeBD(dc);
            foreach (PAC_TipoDiaInclusion inclusion in PAC_TipoDiaInclusions.ToList())
                inclusion.EliminarDeBD(dc);
            if (ID != 0)
                dc.PAC_TipoDias.DeleteOnSubmit(this);
        }
    }
}
