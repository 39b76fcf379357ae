// Stand-in for the host framework's entity window: its toolbar drives a PGEntidad (new, search, save, delete, reload).
using System;

namespace PGNucleo
{
    public interface PGIFormularioEntidad
    {
        Type ClaseEntidad { get; }
        void EscribirDatosEnControles();
        void LeerDatosDeControles();
        bool ValidarControles();
    }

    public class PGVentanaEntidad : PGVentanaCliente, PGIFormulario
    {
        private PGEntidad _Entidad;

        public PGEntidad Entidad { get { return _Entidad; } set { _Entidad = value; ActualizarBarra(); } }

        private PGIFormularioEntidad Formulario { get { return this as PGIFormularioEntidad; } }

        private bool Guardada { get { return _Entidad != null && _Entidad.ID.GetValueOrDefault() != 0; } }

        protected override bool ContenidoActivo { get { return _Entidad != null; } }

        bool PGIFormulario.PermitirMultiplesInstancias { get { return false; } }
        bool PGIFormulario.BotonNuevoActivo { get { return Formulario != null; } }
        bool PGIFormulario.BotonBuscarActivo { get { return Formulario != null; } }
        bool PGIFormulario.BotonGuardarActivo { get { return Formulario != null && _Entidad != null; } }
        bool PGIFormulario.BotonEliminarActivo { get { return Formulario != null && Guardada; } }
        bool PGIFormulario.BotonActualizarActivo { get { return Formulario != null && Guardada; } }
        bool PGIFormulario.BotonImprimirActivo { get { return false; } }
        bool PGIFormulario.BotonDeshacerActivo { get { return false; } }

        void PGIFormulario.OnBotonNuevo()
        {
            Ejecutar(() =>
            {
                PGEntidad entidad = NuevaEntidad();
                entidad.NuevoBD();
                Mostrar(entidad);
            });
        }

        void PGIFormulario.OnBotonBuscar()
        {
            Ejecutar(() =>
            {
                PGEntidad entidad = NuevaEntidad();
                int? id = entidad.ConfiguracionBuscador.Mostrar();
                if (id.HasValue)
                {
                    entidad.CargarBD(id.Value);
                    Mostrar(entidad);
                }
            });
        }

        // A failed Validar shows its message and stops before anything is saved.
        void PGIFormulario.OnBotonGuardar()
        {
            Ejecutar(() =>
            {
                if (_Entidad == null || !Formulario.ValidarControles())
                    return;
                Formulario.LeerDatosDeControles();
                _Entidad.Validar();
                _Entidad.GuardarBD();
                Formulario.EscribirDatosEnControles();
            });
        }

        void PGIFormulario.OnBotonEliminar()
        {
            Ejecutar(() =>
            {
                if (!Guardada || !PGMessageBox.Preguntar(string.Format("¿Desea eliminar «{0}» ({1})?", _Entidad.NombreElemento, _Entidad.NombreTipo), Text))
                    return;
                if (_Entidad.Eliminar(_Entidad.ID.Value))
                    Entidad = null;
            });
        }

        // Reloads on a fresh entity, so nothing cached or edited in the old one survives.
        void PGIFormulario.OnBotonActualizar()
        {
            Ejecutar(() =>
            {
                if (!Guardada)
                    return;
                PGEntidad entidad = NuevaEntidad();
                entidad.CargarBD(_Entidad.ID.Value);
                Mostrar(entidad);
            });
        }

        void PGIFormulario.OnBotonImprimir()
        {
        }

        void PGIFormulario.OnBotonDeshacer()
        {
        }

        private PGEntidad NuevaEntidad()
        {
            return (PGEntidad)Activator.CreateInstance(Formulario.ClaseEntidad);
        }

        private void Mostrar(PGEntidad entidad)
        {
            Entidad = entidad;
            Formulario.EscribirDatosEnControles();
        }
    }
}
