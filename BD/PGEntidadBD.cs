namespace BD
{
    // An entity of the host framework that works on its own data context.
    public abstract class PGEntidadBD : PGNucleo.PGEntidad
    {
        public BDDataContext DC { get; } = new BDDataContext();
    }
}
