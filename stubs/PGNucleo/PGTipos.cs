// Stand-in for the host framework's small shared types: combo pairs, date ranges, date formats and exceptions.
using System;

namespace PGNucleo
{
    public enum PGFormatoFecha
    {
        FechaCorta,
        ShortTime,
        dd_MM_yyyy,
        dd_MM
    }

    public class ParCombo
    {
        public ParCombo(string texto, object valor)
        {
            Texto = texto;
            Valor = valor;
        }

        public string Texto { get; set; }
        public object Valor { get; set; }

        public override string ToString()
        {
            return Texto;
        }
    }

    public class PGRangoFecha
    {
        public PGRangoFecha(DateTime? desde, DateTime? hasta)
        {
            Desde = desde;
            Hasta = hasta;
        }

        public DateTime? Desde { get; set; }
        public DateTime? Hasta { get; set; }
    }

    public class PGExcepcion_ElementoNoEncontrado : Exception
    {
        public PGExcepcion_ElementoNoEncontrado()
            : base("No se ha encontrado el elemento: puede que otro usuario lo haya eliminado.")
        {
        }
    }

    public class PGExcepcion_EliminarElemento : Exception
    {
        public PGExcepcion_EliminarElemento(string mensaje)
            : base("No se ha podido eliminar el elemento. " + mensaje)
        {
        }
    }
}
