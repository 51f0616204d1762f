using System;
using System.IO;
using Mono.Data.Sqlite;

namespace Solrilio.Tests
{
    /// <summary>
    /// A fresh database for each test class, made from TelerikMvcApplication1's shipped SQL in a folder of its own.
    /// </summary>
    public class Database
    {
        public Database()
        {
            string dir = Path.Combine(Path.GetTempPath(), "solrilio-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string sql = File.ReadAllText(Path.Combine(Server.Root, "TelerikMvcApplication1/src/App_Data/solrilio.sql"));
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(dir, "solrilio.db")))
            {
                connection.Open();
                new SqliteCommand(sql, connection).ExecuteNonQuery();
            }
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
        }
    }
}
