// Stand-in for DevExpress XPO (not the DevExpress product): the SQLite data store, over Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.Xpo.Metadata;
using Mono.Data.Sqlite;

namespace DevExpress.Xpo.DB
{
    public interface IDataStore { }

    public enum AutoCreateOption { DatabaseAndSchema }

    /// <summary>One open SQLite connection; calls are serialized on it.</summary>
    public class SQLiteConnectionProvider : IDataStore
    {
        internal readonly SqliteConnection Connection;

        /// <summary>database is the file path, optionally followed by ;-separated SQLite options.</summary>
        public static string GetConnectionString(string database) => "Data Source=" + database;

        internal SQLiteConnectionProvider(string connectionString)
        {
            // The native SQLite library does not see MONO_IOMAP, so Windows separators are mapped here.
            if (Path.DirectorySeparatorChar == '/')
                connectionString = connectionString.Replace('\\', '/');
            Connection = new SqliteConnection(connectionString);
            Connection.Open();
        }

        /// <summary>Creates a table for each class, adding the columns an existing table lacks.</summary>
        internal void UpdateSchema(IEnumerable<PersistentClass> classes)
        {
            foreach (PersistentClass c in classes)
            {
                var columns = new HashSet<string>(Query($"PRAGMA table_info([{c.Table}])").Select(r => (string)r["name"]), StringComparer.OrdinalIgnoreCase);
                if (columns.Count == 0)
                    Execute($"CREATE TABLE [{c.Table}] ({string.Join(", ", c.Members.Select(m => $"[{m.Name}] {m.SqlType}" + (m.Identity ? " PRIMARY KEY AUTOINCREMENT" : m.IsKey ? " PRIMARY KEY" : "")))})");
                else
                    foreach (PersistentMember m in c.Members.Where(m => !columns.Contains(m.Name)))
                        Execute($"ALTER TABLE [{c.Table}] ADD COLUMN [{m.Name}] {m.SqlType}");
            }
        }

        /// <summary>Rows by column name; args are bound to @p0, @p1, ...</summary>
        internal List<Dictionary<string, object>> Query(string sql, params object[] args)
        {
            var rows = new List<Dictionary<string, object>>();
            lock (this)
                using (SqliteCommand cmd = Command(sql, args))
                using (SqliteDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        for (int i = 0; i < r.FieldCount; i++)
                            row[r.GetName(i)] = r.GetValue(i);
                        rows.Add(row);
                    }
            return rows;
        }

        internal object Execute(string sql, params object[] args)
        {
            lock (this)
                using (SqliteCommand cmd = Command(sql, args))
                    return cmd.ExecuteScalar();
        }

        SqliteCommand Command(string sql, object[] args)
        {
            var cmd = new SqliteCommand(sql, Connection);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, PersistentMember.ToColumn(args[i]));
            return cmd;
        }
    }
}
