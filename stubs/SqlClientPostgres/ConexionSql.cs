// Stand-in for the SQL Server connection that LINQ to SQL expects: a DbConnection over Npgsql whose commands rewrite T-SQL for PostgreSQL.
using System.Configuration;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace SqlClientPostgres
{
    public class ConexionSql : DbConnection
    {
        internal readonly NpgsqlConnection Interna;

        public ConexionSql(string cadena)
        {
            Interna = new NpgsqlConnection(cadena);
        }

        public static ConexionSql DesdeConfiguracion()
        {
            return new ConexionSql(ConfigurationManager.ConnectionStrings["BD"].ConnectionString);
        }

        public override string ConnectionString
        {
            get { return Interna.ConnectionString; }
            set { Interna.ConnectionString = value; }
        }

        public override string Database => Interna.Database;
        public override string DataSource => Interna.DataSource;
        // LINQ to SQL writes SQL Server 2008 T-SQL for this version.
        public override string ServerVersion => "10.00.0000";
        public override ConnectionState State => Interna.State;
        public override void ChangeDatabase(string nombre) => Interna.ChangeDatabase(nombre);
        public override void Open() => Interna.Open();
        public override void Close() => Interna.Close();
        protected override DbCommand CreateDbCommand() => new ComandoSql { Connection = this };

        protected override DbTransaction BeginDbTransaction(IsolationLevel nivel)
        {
            return new TransaccionSql(this, Interna.BeginTransaction(nivel));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Interna.Dispose();
            base.Dispose(disposing);
        }
    }

    class TransaccionSql : DbTransaction
    {
        internal readonly NpgsqlTransaction Interna;
        private readonly ConexionSql _Conexion;

        public TransaccionSql(ConexionSql conexion, NpgsqlTransaction interna)
        {
            _Conexion = conexion;
            Interna = interna;
        }

        protected override DbConnection DbConnection => _Conexion;
        public override IsolationLevel IsolationLevel => Interna.IsolationLevel;
        public override void Commit() => Interna.Commit();
        public override void Rollback() => Interna.Rollback();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Interna.Dispose();
            base.Dispose(disposing);
        }
    }
}
