// Stand-in for the SQL Server command that LINQ to SQL expects: runs its T-SQL on PostgreSQL after rewriting it.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlClientPostgres
{
    class ComandoSql : DbCommand
    {
        private readonly NpgsqlCommand _Interno = new NpgsqlCommand();
        private ConexionSql _Conexion;
        private TransaccionSql _Transaccion;

        public override string CommandText { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public override int CommandTimeout
        {
            get { return _Interno.CommandTimeout; }
            set { _Interno.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return _Interno.CommandType; }
            set { _Interno.CommandType = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _Conexion; }
            set
            {
                _Conexion = (ConexionSql)value;
                _Interno.Connection = _Conexion?.Interna;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return _Transaccion; }
            set
            {
                _Transaccion = (TransaccionSql)value;
                _Interno.Transaction = _Transaccion?.Interna;
            }
        }

        protected override DbParameterCollection DbParameterCollection => _Interno.Parameters;
        protected override DbParameter CreateDbParameter() => _Interno.CreateParameter();
        public override void Cancel() => _Interno.Cancel();
        /// <summary>
        /// Does nothing here, whereas SqlCommand.Prepare creates a prepared version of the command
        /// on the server.
        /// </summary>
        public override void Prepare() { }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior comportamiento) => Preparar().ExecuteReader(comportamiento);
        public override int ExecuteNonQuery() => Preparar().ExecuteNonQuery();
        public override object ExecuteScalar() => Preparar().ExecuteScalar();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _Interno.Dispose();
            base.Dispose(disposing);
        }

        private NpgsqlCommand Preparar()
        {
            // Unlike SqlCommand, which sends CommandText as given, the text is kept apart from the
            // Npgsql command and rewritten by Traducir at each execution, so the reader, non-query
            // and scalar calls all send the rewritten form.
            _Interno.CommandText = Traducir(CommandText);
            // LINQ to SQL gives strings a Size of 4000, and Npgsql would cut them to it.
            foreach (NpgsqlParameter p in _Interno.Parameters)
                if (p.Value is string)
                    p.Size = 0;
            return _Interno;
        }

        internal static string Traducir(string sql)
        {
            sql = Regex.Replace(sql, @"\[([^\]]*)\]", "\"$1\"");
            // Two statements in one command (INSERT, then the identity SELECT) come apart by a blank line.
            sql = Regex.Replace(sql, @"\r?\n[ \t]*\r?\n\s*", ";\n");
            sql = sql.Replace("SCOPE_IDENTITY()", "lastval()");
            // COUNT gives bigint in PostgreSQL and int in SQL Server.
            sql = sql.Replace("COUNT(*)", "CAST(COUNT(*) AS integer)");
            int i;
            while ((i = sql.IndexOf("CONVERT(", StringComparison.Ordinal)) >= 0)
            {
                int coma = FinAmbito(sql, i + 8, ',');
                int fin = FinAmbito(sql, coma + 1, ')');
                sql = sql.Substring(0, i) + "CAST(" + sql.Substring(coma + 1, fin - coma - 1).Trim() + " AS "
                    + TipoPostgres(sql.Substring(i + 8, coma - i - 8).Trim()) + ")" + sql.Substring(fin + 1);
            }
            Match top;
            while ((top = Regex.Match(sql, @"\bTOP \(([^)]+)\) ")).Success)
            {
                sql = sql.Remove(top.Index, top.Length);
                sql = sql.Insert(FinAmbito(sql, top.Index, ';'), " LIMIT " + top.Groups[1].Value);
            }
            // Booleans compared with a literal 1 or 0 (concurrency checks, Where(x => x.Lunes)).
            sql = Regex.Replace(sql, @"(""\w+"")\s*(=|<>)\s*([01])\b", "$1::int $2 $3");
            Match exec = Regex.Match(sql, @"^EXEC @RETURN_VALUE = (""\w+"")\s*(.*)$", RegexOptions.Singleline);
            if (exec.Success)
                sql = "SELECT * FROM " + exec.Groups[1].Value + "(" + Regex.Replace(exec.Groups[2].Value, @"@(\w+) = ", "\"$1\" => ") + ")";
            return sql;
        }

        // Position of the first separador or unmatched ')' at this parenthesis level, or the end.
        private static int FinAmbito(string sql, int i, char separador)
        {
            for (int nivel = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '(')
                    nivel++;
                else if (c == ')')
                {
                    if (nivel-- == 0)
                        break;
                }
                else if (c == separador && nivel == 0)
                    break;
            }
            return i;
        }

        private static string TipoPostgres(string tipo)
        {
            string t = tipo.ToLowerInvariant();
            if (t.Contains("char") || t.Contains("text"))
                return "text";
            if (t.StartsWith("datetime"))
                return "timestamp";
            switch (t)
            {
                case "int": return "integer";
                case "bit": return "boolean";
                case "tinyint": return "smallint";
                case "float": return "float8";
                default: return t;
            }
        }
    }
}
