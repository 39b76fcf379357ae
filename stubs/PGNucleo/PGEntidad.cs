// Stand-in for the host framework's PGNucleo.PGEntidad (the host is not in this repository):
// the base of every entity that an entity window (PGVentanaEntidad) drives.
using PGNucleo.Clases.Areas.PGBuscador;

namespace PGNucleo
{
    public abstract class PGEntidad
    {
        public abstract int? ID { get; }
        public abstract PGConfigBuscador ConfiguracionBuscador { get; }
        public abstract string NombreTipo { get; }
        public abstract string NombreElemento { get; }
        public abstract void NuevoBD();
        public abstract void CargarBD(int id);
        public abstract void GuardarBD();
        public abstract bool Eliminar(int id);
        public abstract void Validar();
    }
}
