/*
 * The built program runs as a separate dotnet process in a new empty folder, and the test then
 * reads the SQLite file it leaves there to check the columns of three tables. A second run in the
 * same folder must also exit with 0 and leave every table's CREATE statement unchanged, so
 * updating a schema that is already current must change nothing.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Job J1: the program, run as a user runs it, in an empty folder, twice.
public class ProgramTests
{
    private static int Run(string folder)
    {
        // The working directory is the temporary folder, where the test expects the program to
        // create NorthwindEntityDiagrams.db.
        ProcessStartInfo start = new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "WithMetadataContainer.dll")}\"") { WorkingDirectory = folder };
        using Process program = Process.Start(start);
        // ExitCode throws while the process is still running, so the wait must come first.
        program.WaitForExit();
        return program.ExitCode;
    }

    [Fact]
    public void ProgramUpdatesTheSchemaAndASecondRunChangesNothing()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        string connection = "Data Source=" + Path.Combine(folder, "NorthwindEntityDiagrams.db");

        Assert.Equal(0, Run(folder));
        Assert.Equal(new[] { "CategoryID", "CategoryName", "Description" }, Database.Read(connection, "SELECT name FROM pragma_table_info('Categories')"));
        Assert.Equal(new[] { "id" }, Database.Read(connection, "SELECT name FROM pragma_table_info('new_type')"));
        Assert.Equal(new[] { "FromColumn", "ToColumn" }, Database.Read(connection, "SELECT name FROM pragma_table_info('joinTable')"));
        // Ordering by name makes this snapshot comparable element by element with the one taken
        // after the second run.
        string[] schema = Database.Read(connection, "SELECT sql FROM sqlite_master WHERE type = 'table' ORDER BY name");

        Assert.Equal(0, Run(folder));
        Assert.Equal(schema, Database.Read(connection, "SELECT sql FROM sqlite_master WHERE type = 'table' ORDER BY name"));
    }
}
