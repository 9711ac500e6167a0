/*
 * Each test builds a new SQLite database in its own temporary folder through Database.Execute,
 * opens the context on that connection string, and checks what the context returns against the
 * rows or columns it created. The first test reads the same categories through LINQ, a dynamic
 * string predicate and two OQL queries; the second expects the schema handler's update script to
 * add only the column the table lacks.
 */
using System.IO;
using System.Linq;
using System.Linq.Dynamic;
using ArtificialFieldsTestWithMetadataContainer;
using Xunit;

// Job J2: queries through the context class, and the schema update that the program rests on.
public class ContextTests
{
    private static string NewDatabase(string sql)
    {
        // A new temporary subdirectory for each call keeps tests from sharing a database file;
        // SQLite creates the file when Execute opens the connection.
        string connection = "Data Source=" + Path.Combine(Directory.CreateTempSubdirectory().FullName, "Northwind.db");
        Database.Execute(connection, sql);
        return connection;
    }

    [Fact]
    public void ContextQueriesTheCategories()
    {
        using NorthwindEntityDiagrams2 context = new NorthwindEntityDiagrams2(NewDatabase(
            "CREATE TABLE Categories (CategoryID int PRIMARY KEY, CategoryName nvarchar(15), Description ntext);" +
            "INSERT INTO Categories VALUES (1, 'Beverages', 'Soft drinks'), (2, 'Condiments', NULL);"));

        // A NULL Description interpolates as an empty string, hence the trailing space in "2
        // Condiments "; OrderBy makes the comparison independent of the order the rows come back
        // in.
        Assert.Equal(new[] { "1 Beverages Soft drinks", "2 Condiments " },
            context.Categories.Select(c => $"{c.CategoryID} {c.CategoryName} {c.Description}").OrderBy(c => c));

        // The dynamic Where returns a non-generic IQueryable, so Cast is needed before
        // Assert.Single can check that exactly one row matched.
        Category condiments = Assert.Single(context.GetIQueryable("ArtificialFieldsTestWithMetadataContainer.Category")
            .Where("CategoryName == \"Condiments\"").Cast<Category>());
        Assert.Equal(2, condiments.CategoryID);

        Assert.Equal(new[] { 1, 2 }, context.Scope().GetOqlQuery<Category>("select * from CategoryExtent").ExecuteList().Select(c => c.CategoryID).OrderBy(i => i));
        Assert.Equal(new[] { "1 Beverages", "2 Condiments" }, context.Scope().GetOqlQuery<object[]>("select c, c.categoryName from CategoryExtent as c")
            .ExecuteList().Select(row => $"{((Category)row[0]).CategoryID} {row[1]}").OrderBy(r => r));
    }

    [Fact]
    public void UpdateScriptAddsOnlyTheMissingColumn()
    {
        using NorthwindEntityDiagrams2 context = new NorthwindEntityDiagrams2(NewDatabase("CREATE TABLE Categories (CategoryID int PRIMARY KEY, CategoryName nvarchar(15));"));

        string script = context.GetSchemaHandler().CreateUpdateDDLScript(null);
        Assert.Equal("ALTER TABLE [Categories] ADD [Description] ntext;", script.Trim());

        // Once the script has run, the table has every column, so the next update script must be
        // empty.
        context.GetSchemaHandler().ExecuteDDLScript(script);
        Assert.Equal("", context.GetSchemaHandler().CreateUpdateDDLScript(null));
    }
}
