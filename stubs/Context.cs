// Stand-in for the context of Telerik OpenAccess ORM with its scope, schema handler, type descriptors,
// extents and OQL, written from this project's callers. SQLite (Microsoft.Data.Sqlite) stands in for
// SQL Server: the connection is looked up by name in the program's App.config, and a string that is no
// name there is the connection string itself. Objects are made by each class's own enhanced code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Telerik.OpenAccess.Metadata;
using Telerik.OpenAccess.Metadata.Relational;
using Telerik.OpenAccess.RT;
using Telerik.OpenAccess.RT.OID;
using Telerik.OpenAccess.SPI.dataobjects;

namespace Telerik.OpenAccess
{
    public class BackendConfiguration
    {
        public string Backend { get; set; }
    }

    public class OpenAccessContext : IDisposable
    {
        private readonly ObjectScope scope;

        /// <summary>
        /// backendConfiguration is ignored in this stub, unlike the real context, which uses its
        /// Backend to choose the database server and its SQL dialect.
        /// </summary>
        public OpenAccessContext(string connectionStringName, BackendConfiguration backendConfiguration, MetadataContainer metadataContainer)
        {
            Metadata = metadataContainer;
            string connectionString = ConfigurationManager.ConnectionStrings[connectionStringName]?.ConnectionString ?? connectionStringName;
            scope = new ObjectScope(metadataContainer, new Database(connectionString), new PersistentMetaData(GetType().Assembly));
        }

        public OpenAccessContext(string connectionStringName, BackendConfiguration backendConfiguration, MetadataSource metadataSource)
            : this(connectionStringName, backendConfiguration, metadataSource.GetModel())
        {
        }

        public MetadataContainer Metadata { get; }

        protected IObjectScope GetScope()
        {
            return scope;
        }

        public SchemaHandler GetSchemaHandler()
        {
            return new SchemaHandler(Metadata, scope.Database);
        }

        public IQueryable<T> GetAll<T>()
        {
            return scope.Extent<T>();
        }

        public void Dispose()
        {
            scope.Database.Dispose();
        }
    }

    public interface IObjectScope
    {
        Database Database { get; }
        PersistentMetaData PersistentMetaData { get; }
        OqlQuery<T> GetOqlQuery<T>(string oql);
    }

    internal class ObjectScope : IObjectScope
    {
        // A member's property is the class's property of the member's name, in any case.
        internal const BindingFlags MemberProperty = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
        private readonly ObjectStateManager stateManager = new ObjectStateManager();

        public ObjectScope(MetadataContainer metadata, Database database, PersistentMetaData persistentMetaData)
        {
            Metadata = metadata;
            Database = database;
            PersistentMetaData = persistentMetaData;
        }

        public MetadataContainer Metadata { get; }
        public Database Database { get; }
        public PersistentMetaData PersistentMetaData { get; }

        public OqlQuery<T> GetOqlQuery<T>(string oql)
        {
            return new OqlQuery<T>(this, oql);
        }

        // Reads the rows of the type's table. Each object gets its key from the object id and each
        // member's value goes to the slot that the getter of the class's property of that name asks for.
        internal List<object> Read(MetaPersistentType type, Type persistentClass)
        {
            PersistenceCapable prototype = PersistentClassesRegistry.Prototype(persistentClass);
            // Only primitive members are read here, so navigation members stay unloaded, whereas
            // the real runtime also loads related objects.
            List<MetaPrimitiveMember> members = type.Members.OfType<MetaPrimitiveMember>().ToList();
            string keyColumn = SchemaHandler.ColumnOf(members.First(m => m.IsIdentity)).Name;
            PersistenceCapable probe = prototype.OpenAccessEnhancedNewInstance(stateManager, new IntIdentity(persistentClass, 0));
            List<(int, string)> slots = new List<(int, string)>();
            foreach (MetaPrimitiveMember member in members)
            {
                stateManager.askedField = null;
                persistentClass.GetProperty(member.Name, MemberProperty)?.GetValue(probe);
                if (stateManager.askedField is int field)
                    slots.Add((field, SchemaHandler.ColumnOf(member).Name));
            }
            List<object> objects = new List<object>();
            using SqliteDataReader reader = Database.Command($"SELECT * FROM [{type.Table.Name}]").ExecuteReader();
            while (reader.Read())
            {
                PersistenceCapable pc = prototype.OpenAccessEnhancedNewInstance(stateManager, new IntIdentity(persistentClass, Convert.ToInt32(reader[keyColumn])));
                foreach ((int field, string column) in slots)
                {
                    object value = reader[column];
                    stateManager.providedObjectField(pc, field, value == DBNull.Value ? null : value);
                    pc.OpenAccessEnhancedReplaceField(field);
                }
                objects.Add(pc);
            }
            return objects;
        }
    }

    public class Database : IDisposable
    {
        private readonly SqliteConnection connection;

        internal Database(string connectionString)
        {
            connection = new SqliteConnection(connectionString);
            connection.Open();
        }

        internal SqliteCommand Command(string sql)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            return command;
        }

        public void Dispose()
        {
            connection.Dispose();
        }
    }

    public class PersistentMetaData
    {
        private readonly Assembly contextAssembly;

        internal PersistentMetaData(Assembly contextAssembly)
        {
            this.contextAssembly = contextAssembly;
        }

        public PersistentTypeDescriptor GetPersistentTypeDescriptor(string fullName)
        {
            return new PersistentTypeDescriptor(contextAssembly.GetType(fullName)
                ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName)).First(t => t != null));
        }
    }

    public class PersistentTypeDescriptor
    {
        internal PersistentTypeDescriptor(Type describedType)
        {
            DescribedType = describedType;
        }

        public Type DescribedType { get; }

        public PropertyDescriptorCollection GetProperties()
        {
            return TypeDescriptor.GetProperties(DescribedType);
        }
    }

    public static class ExtensionMethods
    {
        public static IQueryable<T> Extent<T>(this IObjectScope scope)
        {
            ObjectScope objectScope = (ObjectScope)scope;
            // The whole table is read at once and queried in memory in this stub, while the real
            // extent is an IQueryable whose LINQ is translated to SQL when it runs.
            MetaPersistentType type = objectScope.Metadata.PersistentTypes.First(t => t.FullName == typeof(T).FullName);
            return objectScope.Read(type, typeof(T)).Cast<T>().AsQueryable();
        }
    }

    // OQL as far as the project uses it: "select * from XExtent" and "select a[, a.path...] from XExtent as a".
    public class OqlQuery<T>
    {
        private static readonly Regex Syntax = new Regex(@"^\s*select\s+(.+?)\s+from\s+(\w+)Extent(\s+as\s+\w+)?\s*$", RegexOptions.IgnoreCase);
        private readonly ObjectScope scope;
        private readonly string oql;

        internal OqlQuery(ObjectScope scope, string oql)
        {
            this.scope = scope;
            this.oql = oql;
        }

        public IList<T> ExecuteList()
        {
            Match match = Syntax.Match(oql);
            // Any other OQL throws ArgumentException in this stub, a where clause included, while
            // real OQL accepts conditions, ordering and joins.
            if (!match.Success)
                throw new ArgumentException("OQL not understood: " + oql);
            MetaPersistentType type = scope.Metadata.PersistentTypes.First(t => t.Name == match.Groups[2].Value);
            List<object> rows = scope.Read(type, scope.PersistentMetaData.GetPersistentTypeDescriptor(type.FullName).DescribedType);
            string[] items = match.Groups[1].Value.Split(',');
            if (items.Length > 1)
                rows = rows.Select(row => (object)items.Select(item => item.Trim().Split('.').Skip(1)
                    .Aggregate(row, (value, name) => value?.GetType().GetProperty(name, ObjectScope.MemberProperty).GetValue(value))).ToArray()).ToList();
            return rows.Cast<T>().ToList();
        }
    }

    public class SchemaHandler
    {
        private readonly MetadataContainer metadata;
        private readonly Database database;

        internal SchemaHandler(MetadataContainer metadata, Database database)
        {
            this.metadata = metadata;
            this.database = database;
        }

        // A member with no column maps to a column of its own name, the primary key if it is the identity.
        internal static MetaColumn ColumnOf(MetaPrimitiveMember member)
        {
            return member.Column ?? new MetaColumn(member.Name, (member.MemberType as MetaPrimitiveType)?.ClrType.Name, null, null, null, null,
                member.IsIdentity, false, false, false, false, 0, null);
        }

        /// <summary>
        /// updateProperties is not read in this stub. The real handler takes a
        /// SchemaUpdateProperties object there.
        /// </summary>
        public string CreateUpdateDDLScript(object updateProperties)
        {
            StringBuilder script = new StringBuilder();
            IEnumerable<(string, IList<MetaColumn>)> tables = metadata.PersistentTypes
                .Select(t => (t.Table.Name, (IList<MetaColumn>)t.Members.OfType<MetaPrimitiveMember>().Select(ColumnOf).ToList()))
                .Concat(metadata.Tables.Select(t => (t.Name, t.Columns)));
            foreach ((string table, IList<MetaColumn> columns) in tables)
            {
                HashSet<string> existing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using (SqliteDataReader reader = database.Command($"PRAGMA table_info([{table}])").ExecuteReader())
                    while (reader.Read())
                        existing.Add(reader.GetString(1));
                if (existing.Count == 0)
                    script.AppendLine($"CREATE TABLE [{table}] ({string.Join(", ", columns.Select(Definition))}, " +
                        $"PRIMARY KEY ({string.Join(", ", columns.Where(c => c.IsPrimaryKey).Select(c => $"[{c.Name}]"))}));");
                else
                    foreach (MetaColumn column in columns.Where(c => !existing.Contains(c.Name)))
                        script.AppendLine($"ALTER TABLE [{table}] ADD {Definition(column)};");
            }
            return script.ToString();
        }

        public void ExecuteDDLScript(string script)
        {
            database.Command(script).ExecuteNonQuery();
        }

        private static string Definition(MetaColumn column)
        {
            return $"[{column.Name}] {column.SqlType}";
        }
    }
}
