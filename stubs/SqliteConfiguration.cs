// Stand-in for SQL Server Compact and its EF6 provider, which run on Windows only. EF6 finds this
// configuration in the context's assembly and keeps the database in a SQLite file named after the
// context (Recruitment.Models.RecruitmentEntities.db): System.Data.SQLite.EF6 writes the SQL,
// Microsoft.Data.Sqlite runs it, and the tables are created from the store model below.
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite.EF6;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace Recruitment.Stubs
{
    /// <summary>
    /// Wires the provider factory, provider services and default connection factory together; the
    /// services hand manifest and SQL generation to one shared System.Data.SQLite provider, and
    /// handle existence, deletion and creation through the database file itself.
    /// </summary>
    public class SqliteConfiguration : DbConfiguration
    {
        public SqliteConfiguration()
        {
            SetProviderFactory("Microsoft.Data.Sqlite", SqliteFactory.Instance);
            SetProviderServices("Microsoft.Data.Sqlite", new SqliteServices());
            SetDefaultConnectionFactory(new SqliteConnectionFactory());
        }
    }

    class SqliteConnectionFactory : IDbConnectionFactory
    {
        public DbConnection CreateConnection(string name) => new SqliteConnection($"Data Source={name}.db;Pooling=False");
    }

    class SqliteServices : DbProviderServices
    {
        static readonly DbProviderServices Writer =
            (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices));

        protected override string GetDbProviderManifestToken(DbConnection connection) => "ISO8601";

        protected override DbProviderManifest GetDbProviderManifest(string token) => Writer.GetProviderManifest(token);

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree) =>
            new SqliteCommandDefinition(Writer.CreateCommandDefinition(manifest, tree));

        protected override bool DbDatabaseExists(DbConnection connection, int? timeout, StoreItemCollection items) =>
            File.Exists(connection.DataSource);

        protected override void DbDeleteDatabase(DbConnection connection, int? timeout, StoreItemCollection items) =>
            File.Delete(connection.DataSource);

        protected override void DbCreateDatabase(DbConnection connection, int? timeout, StoreItemCollection items)
        {
            connection.Open();
            new SqliteCommand(DbCreateDatabaseScript(null, items), (SqliteConnection)connection).ExecuteNonQuery();
            connection.Close();
        }

        /// <summary>
        /// Only tables and primary keys are created here, with no foreign-key constraints, whereas
        /// the SQL Server Compact provider's script also adds those constraints.
        /// </summary>
        protected override string DbCreateDatabaseScript(string token, StoreItemCollection items) =>
            string.Concat(items.GetItems<EntityContainer>().SelectMany(c => c.BaseEntitySets.OfType<EntitySet>()).Select(s =>
                $"CREATE TABLE [{s.Table}] ({string.Concat(s.ElementType.Properties.Select(p => $"[{p.Name}] {StoreType(s, p)}{(p.Nullable ? "" : " NOT NULL")}, "))}" +
                $"PRIMARY KEY ({string.Join(", ", s.ElementType.KeyMembers.Select(k => $"[{k.Name}]"))}));\n"));

        // A single int key declared "integer" is SQLite's row id, numbered by the database itself.
        static string StoreType(EntitySet set, EdmProperty p) =>
            set.ElementType.KeyMembers.Count == 1 && set.ElementType.KeyMembers.Contains(p) && p.TypeName == "int" ? "integer" : p.TypeName;
    }

    class SqliteCommandDefinition : DbCommandDefinition
    {
        readonly DbCommandDefinition written;

        public SqliteCommandDefinition(DbCommandDefinition written) { this.written = written; }

        public override DbCommand CreateCommand()
        {
            var source = written.CreateCommand();
            var command = new SqliteCommand(source.CommandText.Replace("last_rows_affected()", "changes()"));
            foreach (DbParameter p in source.Parameters)
                command.Parameters.AddWithValue(p.ParameterName, p.Value);
            return command;
        }
    }
}
