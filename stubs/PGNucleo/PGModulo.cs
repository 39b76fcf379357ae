// Stand-in for the host framework's module contract (PGModulo, PGApartado, PGVistaInforme) and its licence check.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace PGNucleo
{
    public abstract class PGModulo
    {
        public abstract int ID { get; }
        public abstract string Nombre { get; }
        public abstract string Descripcion { get; }
        public abstract Image Imagen { get; }
        public abstract int Posicion { get; }
        public abstract int IDSeccion { get; }
        public abstract string NombreFicheroManual { get; }
        public abstract bool RequiereLicencia { get; }
        protected abstract List<PGApartado> ListaApartados { get; }
        protected abstract List<PGVistaInforme> ListaVistasInforme { get; }

        public List<PGApartado> Apartados { get { return ListaApartados.OrderBy(a => a.Posicion).ToList(); } }

        public List<PGVistaInforme> VistasInforme { get { return ListaVistasInforme; } }
    }

    public class PGApartado
    {
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public Image Imagen { get; set; }
        public int ID { get; set; }
        public Type ClaseFormulario { get; set; }
        public int Posicion { get; set; }

        public PGVentana AbrirVentana()
        {
            PGVentana ventana = (PGVentana)Activator.CreateInstance(ClaseFormulario);
            ventana.Show();
            return ventana;
        }
    }

    public class PGVistaInforme
    {
    }

    public static class PGLicencia
    {
        // There is no licence server and no key, so a module that needs a licence never gets one.
        public static bool Comprobar(PGModulo modulo)
        {
            return !modulo.RequiereLicencia;
        }
    }
}
