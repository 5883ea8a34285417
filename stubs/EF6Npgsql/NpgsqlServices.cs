// Stands in for an Entity Framework 6 provider for PostgreSQL: no served package provides one.
// Provider services on top of Npgsql: commands from EF command trees (SqlGen.cs), the manifest
// (NpgsqlManifest.cs), and creating, finding and dropping the database with its tables from the store model.
// Query results are read whole before they are handed on (BufferedCommand.cs).
//
// Registration (App.config):
//   <entityFramework><providers>
//     <provider invariantName="Npgsql" type="EF6Npgsql.NpgsqlServices, EF6Npgsql" />
//   <system.data><DbProviderFactories>
//     <add name="Npgsql" invariant="Npgsql" description="Npgsql" type="Npgsql.NpgsqlFactory, Npgsql" />
//
// Names: tables and columns are created in lower case and the generated SQL uses the same names, so SQL
// written by hand finds them unquoted (DELETE FROM Menu finds menu). Names are quoted only where the lower-case
// name is a reserved word in PostgreSQL ("order", "desc", "table", ...), which is the same name. The schema of
// the model ("dbo") is not used: tables go to the first schema of search_path (public).
//
// Text comparison as SQL Server's default collation (case-insensitive, accent-sensitive, trailing blanks ignored
// by "="): every text column is created with the nondeterministic ICU collation "ci" below: level 2 strength
// ignores case; "ka-shifted" with "kv-space" makes white space ignorable, so '120   ' = '120' (unlike SQL Server,
// blanks inside a value are ignored as well: 'A B' = 'AB'). Equality, IN, joins, GROUP BY, DISTINCT, keys and
// ORDER BY follow it. PostgreSQL 15 does not run LIKE or substring searches under a nondeterministic collation,
// so SqlGen.cs runs those under "und-x-icu" with ILIKE / lower() (case-insensitive; blanks at the end of the
// value count there, SQL Server's LIKE would ignore them).
//
// Server: PostgreSQL 13 or newer built with ICU (Debian's is), on 127.0.0.1:5432, and a role that may create
// databases; the connection string names the database, which DbCreateDatabase creates. As root:
//   pg_ctlcluster 15 main start
//   su postgres -c "psql -c \"CREATE ROLE fennelia LOGIN CREATEDB PASSWORD 'fennelia'\""
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using System.Text;
using Npgsql;

namespace EF6Npgsql
{
    public class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        public const string Collation = "ci";
        public const string CollationDdl =
            "CREATE COLLATION IF NOT EXISTS ci (provider = icu, locale = 'und-u-ka-shifted-ks-level2-kv-space', deterministic = false);";

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return NpgsqlManifest.Token;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new NpgsqlManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var cmd = new NpgsqlCommand();
            var gen = new SqlGen();
            cmd.CommandText = gen.Generate(commandTree);
            foreach (var p in commandTree.Parameters)
                cmd.Parameters.Add(CreateParameter(p.Key, p.Value, null));
            foreach (var p in gen.Constants)
                cmd.Parameters.Add(CreateParameter(p.Item1, p.Item2, p.Item3));
            return CreateCommandDefinition(new BufferedCommand(cmd));
        }

        private static NpgsqlParameter CreateParameter(string name, TypeUsage type, object value)
        {
            var p = new NpgsqlParameter { ParameterName = name, Value = value ?? DBNull.Value };
            var prim = type.EdmType as PrimitiveType;
            if (prim != null)
                p.DbType = DbTypeOf(prim.PrimitiveTypeKind);
            return p;
        }

        internal static DbType DbTypeOf(PrimitiveTypeKind kind)
        {
            switch (kind)
            {
                case PrimitiveTypeKind.Binary: return DbType.Binary;
                case PrimitiveTypeKind.Boolean: return DbType.Boolean;
                case PrimitiveTypeKind.Byte: return DbType.Int16;
                case PrimitiveTypeKind.SByte: return DbType.Int16;
                case PrimitiveTypeKind.DateTime: return DbType.DateTime;
                case PrimitiveTypeKind.Decimal: return DbType.Decimal;
                case PrimitiveTypeKind.Double: return DbType.Double;
                case PrimitiveTypeKind.Single: return DbType.Single;
                case PrimitiveTypeKind.Guid: return DbType.Guid;
                case PrimitiveTypeKind.Int16: return DbType.Int16;
                case PrimitiveTypeKind.Int32: return DbType.Int32;
                case PrimitiveTypeKind.Int64: return DbType.Int64;
                case PrimitiveTypeKind.String: return DbType.String;
                default: throw new NotSupportedException("EF6Npgsql: type " + kind + " is not supported");
            }
        }

        protected override void SetDbParameterValue(DbParameter parameter, TypeUsage parameterType, object value)
        {
            // byte and sbyte travel as smallint
            if (value is byte || value is sbyte)
                value = Convert.ToInt16(value);
            parameter.Value = value ?? DBNull.Value;
        }

        // the same server, database "postgres": for asking about, creating and dropping the database
        private static NpgsqlConnection Maintenance(DbConnection connection, out string database)
        {
            var conn = (NpgsqlConnection)connection;
            var csb = new NpgsqlConnectionStringBuilder(conn.ConnectionString);
            database = csb.Database;
            csb.Database = "postgres";
            csb.Pooling = false;
            return conn.CloneWith(csb.ConnectionString);
        }

        private static void Execute(NpgsqlConnection conn, string sql, int? timeout)
        {
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                if (timeout.HasValue)
                    cmd.CommandTimeout = timeout.Value;
                cmd.ExecuteNonQuery();
            }
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            string db;
            using (var conn = Maintenance(connection, out db))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand("SELECT count(*) FROM pg_database WHERE datname = @n", conn))
                {
                    cmd.Parameters.AddWithValue("n", db);
                    return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
                }
            }
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            string db;
            using (var conn = Maintenance(connection, out db))
            {
                conn.Open();
                Execute(conn, "CREATE DATABASE " + SqlGen.Quote(db) + " ENCODING 'UTF8'", commandTimeout);
            }
            var csb = new NpgsqlConnectionStringBuilder(((NpgsqlConnection)connection).ConnectionString) { Pooling = false };
            using (var conn = ((NpgsqlConnection)connection).CloneWith(csb.ConnectionString))
            {
                conn.Open();
                Execute(conn, DbCreateDatabaseScript(NpgsqlManifest.Token, storeItemCollection), commandTimeout);
            }
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            string db;
            NpgsqlConnection.ClearAllPools();
            using (var conn = Maintenance(connection, out db))
            {
                conn.Open();
                Execute(conn, "DROP DATABASE IF EXISTS " + SqlGen.Quote(db) + " WITH (FORCE)", commandTimeout);
            }
        }

        // tables with their keys, then the foreign keys, from the store model
        protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection)
        {
            var sb = new StringBuilder();
            sb.AppendLine(CollationDdl);
            var containers = storeItemCollection.GetItems<EntityContainer>();
            foreach (var set in containers.SelectMany(c => c.BaseEntitySets.OfType<EntitySet>()))
            {
                sb.Append("CREATE TABLE ").Append(SqlGen.Name(set.Table ?? set.Name)).AppendLine(" (");
                foreach (var col in set.ElementType.Properties)
                    sb.Append("    ").Append(SqlGen.Name(col.Name)).Append(' ').Append(ColumnDdl(col)).AppendLine(",");
                sb.Append("    PRIMARY KEY (")
                    .Append(string.Join(", ", set.ElementType.KeyMembers.Select(k => SqlGen.Name(k.Name)))).AppendLine(")");
                sb.AppendLine(");");
            }
            foreach (var set in containers.SelectMany(c => c.BaseEntitySets.OfType<AssociationSet>()))
            {
                var rc = set.ElementType.ReferentialConstraints.FirstOrDefault();
                if (rc == null)
                    continue;
                var principal = set.AssociationSetEnds[rc.FromRole.Name].EntitySet;
                var dependent = set.AssociationSetEnds[rc.ToRole.Name].EntitySet;
                sb.Append("ALTER TABLE ").Append(SqlGen.Name(dependent.Table ?? dependent.Name))
                    .Append(" ADD CONSTRAINT ").Append(SqlGen.Quote(set.Name.ToLowerInvariant()))
                    .Append(" FOREIGN KEY (").Append(string.Join(", ", rc.ToProperties.Select(p => SqlGen.Name(p.Name))))
                    .Append(") REFERENCES ").Append(SqlGen.Name(principal.Table ?? principal.Name))
                    .Append(" (").Append(string.Join(", ", rc.FromProperties.Select(p => SqlGen.Name(p.Name)))).Append(")");
                if (rc.FromRole.DeleteBehavior == OperationAction.Cascade)
                    sb.Append(" ON DELETE CASCADE");
                sb.AppendLine(";");
            }
            return sb.ToString();
        }

        private static string ColumnDdl(EdmProperty col)
        {
            var type = col.TypeName.ToLowerInvariant();
            var sb = new StringBuilder();
            switch (type)
            {
                case "varchar":
                case "bpchar":
                    sb.Append(type);
                    if (!col.IsMaxLength && col.MaxLength.HasValue)
                        sb.Append('(').Append(col.MaxLength.Value).Append(')');
                    break;
                case "numeric":
                    sb.Append("numeric(").Append(col.Precision ?? 18).Append(',').Append(col.Scale ?? 2).Append(')');
                    break;
                case "rowversion":
                    sb.Append("bytea");
                    break;
                default:
                    sb.Append(type);
                    break;
            }
            if (col.PrimitiveType.PrimitiveTypeKind == PrimitiveTypeKind.String)
                sb.Append(" COLLATE ").Append(Collation);
            if (col.StoreGeneratedPattern == StoreGeneratedPattern.Identity)
            {
                if (col.PrimitiveType.PrimitiveTypeKind == PrimitiveTypeKind.Guid)
                    sb.Append(" DEFAULT gen_random_uuid()");
                else
                    sb.Append(" GENERATED BY DEFAULT AS IDENTITY");
            }
            else if (col.StoreGeneratedPattern == StoreGeneratedPattern.Computed && col.PrimitiveType.PrimitiveTypeKind == PrimitiveTypeKind.Binary)
            {
                // row version: SQL Server fills it; here a fixed value, so inserts work
                sb.Append(" DEFAULT '\\x0000000000000001'::bytea");
            }
            if (!col.Nullable)
                sb.Append(" NOT NULL");
            return sb.ToString();
        }
    }
}
