// Stand-in for SQL Server (not on these machines): an Entity Framework 4 store provider that runs
// the T-SQL of EF's own SQL Server generator on SQLite (Mono.Data.Sqlite), and answers the
// resources that Mono's System.Data.Entity lacks.
using System;
using System.Data;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Reflection;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqliteStore
{
    public sealed class SqliteStoreFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly SqliteStoreFactory Instance = new SqliteStoreFactory();

        static SqliteStoreFactory()
        {
            // EF reads the factory before it loads any model: the schema resources missing from
            // Mono's System.Data.Entity come from the EntityFramework package, the SQL Server type
            // list from this assembly.
            AppDomain.CurrentDomain.ResourceResolve += (sender, e) =>
                e.Name.StartsWith("System.Data.Resources.SqlClient.") ? typeof(SqliteStoreFactory).Assembly
                : e.Name.StartsWith("System.Data.Resources.") ? Assembly.Load("EntityFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089")
                : null;
        }

        public override DbConnection CreateConnection() { return new SqliteConnection(); }
        public override DbCommand CreateCommand() { return new SqliteCommand(); }
        public override DbParameter CreateParameter() { return new SqliteParameter(); }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? SqliteStoreServices.Instance : null;
        }
    }

    public sealed class SqliteStoreServices : DbProviderServices
    {
        public static readonly SqliteStoreServices Instance = new SqliteStoreServices();

        // EF's own SQL Server provider services (internal to System.Data.Entity).
        static readonly DbProviderServices SqlServer = (DbProviderServices)typeof(DbProviderServices).Assembly
            .GetType("System.Data.SqlClient.SqlProviderServices")
            .GetProperty("SingletonInstance", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null, null);

        protected override string GetDbProviderManifestToken(DbConnection connection) { return "2008"; }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlServer.GetProviderManifest("2008");
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand sql = SqlServer.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            var command = new SqliteCommand(ToSqlite(sql.CommandText)) { CommandType = sql.CommandType };
            foreach (DbParameter p in sql.Parameters)
            {
                command.Parameters.Add(new SqliteParameter(p.ParameterName, p.DbType)
                {
                    Direction = p.Direction,
                    Value = p.Value
                });
            }
            return CreateCommandDefinition(command);
        }

        /// <summary>
        /// Rewrites the T-SQL forms EF writes that SQLite does not read.
        /// </summary>
        public static string ToSqlite(string sql)
        {
            sql = sql.Replace("[dbo].", "").Replace("(max)", "");
            sql = Regex.Replace(sql, @"(?<=[\s(,=])N'", "'");
            sql = Regex.Replace(sql, @"^insert \[", "insert into [", RegexOptions.Multiline);
            sql = Regex.Replace(sql, @"^delete \[", "delete from [", RegexOptions.Multiline);
            sql = Regex.Replace(sql, @"\)\s*\nselect ", ");\nselect ");
            sql = sql.Replace("@@ROWCOUNT", "changes()").Replace("scope_identity()", "last_insert_rowid()");
            // SELECT TOP (n) ... becomes SELECT ... LIMIT n at the end of the same (sub)query.
            Match top;
            while ((top = Regex.Match(sql, @"TOP \((\d+)\) ")).Success)
            {
                int end = top.Index, depth = 0;
                for (; end < sql.Length && depth >= 0; end++)
                {
                    depth += sql[end] == '(' ? 1 : sql[end] == ')' ? -1 : 0;
                }
                if (depth < 0) end--;
                sql = sql.Substring(0, end) + " LIMIT " + top.Groups[1].Value + sql.Substring(end);
                sql = sql.Remove(top.Index, top.Length);
            }
            return sql;
        }
    }
}
