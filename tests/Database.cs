/*
 * Each call opens its own SQLite connection and disposes it on return, so a Read sees whatever an
 * earlier Execute committed.
 */
using System.Linq;
using Microsoft.Data.Sqlite;

// Reads and writes the test databases directly, beside the program.
static class Database
{
    public static void Execute(string connection, string sql)
    {
        using SqliteConnection sqlite = new SqliteConnection(connection);
        sqlite.Open();
        using SqliteCommand command = sqlite.CreateCommand();
        command.CommandText = sql;
        command.ExecuteNonQuery();
    }

    public static string[] Read(string connection, string sql)
    {
        using SqliteConnection sqlite = new SqliteConnection(connection);
        sqlite.Open();
        using SqliteCommand command = sqlite.CreateCommand();
        command.CommandText = sql;
        using SqliteDataReader reader = command.ExecuteReader();
        // TakeWhile calls reader.Read once per element and stops at the first false, giving one
        // entry per row in reader order; GetString(0) takes only the first column as text.
        return Enumerable.Range(0, int.MaxValue).TakeWhile(_ => reader.Read()).Select(_ => reader.GetString(0)).ToArray();
    }
}
