// Stand-in for the mapping model of Telerik OpenAccess ORM (Telerik.OpenAccess.Metadata and
// .Metadata.Relational), written from this project's callers, and for its reader of .rlinq model
// resources, which here reads the plainest XML: <model><type name namespace table><member name
// property column sqlType identity/></type></model>.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Telerik.OpenAccess.Metadata.Relational;

namespace Telerik.OpenAccess.Metadata
{
    public enum AssociationType
    {
        AtLeastOneToAtLeastOne
    }

    public enum Multiplicity
    {
        ZeroToMany
    }

    public class MetadataContainer
    {
        public IList<MetaPersistentType> PersistentTypes { get; } = new List<MetaPersistentType>();
        public IList<MetaTable> Tables { get; } = new List<MetaTable>();
    }

    public class MetaType
    {
    }

    public class MetaPrimitiveType : MetaType
    {
        public MetaPrimitiveType(Type clrType)
        {
            ClrType = clrType;
        }

        public Type ClrType { get; }
        public string FullName { get; set; }
    }

    public class MetaPersistentType : MetaType
    {
        public MetaPersistentType(string name, string ns)
        {
            Name = name;
            Namespace = ns;
        }

        public MetaPersistentType(string name, string ns, MetaTable table) : this(name, ns)
        {
            Table = table;
        }

        public string Name { get; }
        public string Namespace { get; }
        public string FullName => Namespace + "." + Name;
        public MetaTable Table { get; set; }
        public bool IsArtificial { get; set; }
        public bool ShouldUpdateSchema { get; set; }
        public IList<MetaMember> Members { get; } = new List<MetaMember>();
    }

    public abstract class MetaMember
    {
        protected MetaMember(string name, string propertyName, MetaType memberType)
        {
            Name = name;
            PropertyName = propertyName;
            MemberType = memberType;
        }

        public string Name { get; }
        public string PropertyName { get; }
        public MetaType MemberType { get; }
        public bool IsArtificial { get; set; }
        public MetaPersistentType DeclaringType { get; set; }
    }

    public class MetaPrimitiveMember : MetaMember
    {
        public MetaPrimitiveMember(string name, string propertyName, MetaType memberType) : base(name, propertyName, memberType)
        {
        }

        public MetaPrimitiveMember(string name, string propertyName, MetaType memberType, MetaColumn column) : base(name, propertyName, memberType)
        {
            Column = column;
        }

        public bool IsIdentity { get; set; }
        public MetaColumn Column { get; }
    }

    public class MetaNavigationMember : MetaMember
    {
        /// <summary>
        /// inverseMember is not stored in this stub, unlike the real navigation member, which keeps
        /// its inverse end.
        /// </summary>
        public MetaNavigationMember(string name, string propertyName, MetaType memberType, Multiplicity multiplicity, MetaAssociation association, MetaNavigationMember inverseMember)
            : base(name, propertyName, memberType)
        {
            Multiplicity = multiplicity;
            Association = association;
        }

        public Multiplicity Multiplicity { get; }
        public MetaAssociation Association { get; }
        public bool IsManaged { get; set; }
    }

    public class MetaAssociation
    {
        public IList<MetaNavigationMember> AssociationEnds { get; } = new List<MetaNavigationMember>();
    }

    public class MetaJoinTableAssociation : MetaAssociation
    {
        /// <summary>
        /// Every argument is dropped in this stub. The association type, source and target columns
        /// and join table are not recorded, as the real join-table association records them.
        /// </summary>
        public MetaJoinTableAssociation(AssociationType type, List<MetaColumn> sourceColumns, List<MetaColumn> targetColumns, MetaTable joinTable)
        {
        }

        public bool ShouldUpdateSchema { get; set; }
    }

    public abstract class MetadataSource
    {
        public abstract MetadataContainer GetModel();
    }

    public class XmlMetadataSource : MetadataSource
    {
        private readonly Assembly assembly;
        private readonly string resourceName;

        private XmlMetadataSource(Assembly assembly, string resourceName)
        {
            this.assembly = assembly;
            this.resourceName = resourceName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XmlMetadataSource FromAssemblyResource(string resourceName)
        {
            return new XmlMetadataSource(Assembly.GetCallingAssembly(), resourceName);
        }

        public override MetadataContainer GetModel()
        {
            MetadataContainer container = new MetadataContainer();
            using var stream = assembly.GetManifestResourceStream(resourceName);
            foreach (XElement typeElement in XDocument.Load(stream).Root.Elements("type"))
            {
                MetaTable table = new MetaTable((string)typeElement.Attribute("table"), "", "", false, null, null, null, null, null, "");
                MetaPersistentType type = new MetaPersistentType((string)typeElement.Attribute("name"), (string)typeElement.Attribute("namespace"), table);
                foreach (XElement memberElement in typeElement.Elements("member"))
                {
                    bool isIdentity = (bool?)memberElement.Attribute("identity") == true;
                    MetaColumn column = new MetaColumn((string)memberElement.Attribute("column"), (string)memberElement.Attribute("sqlType"), null, null, null, table, isIdentity, false, false, false, false, 0, null);
                    table.Columns.Add(column);
                    type.Members.Add(new MetaPrimitiveMember((string)memberElement.Attribute("name"), (string)memberElement.Attribute("property"), null, column) { IsIdentity = isIdentity, DeclaringType = type });
                }
                container.PersistentTypes.Add(type);
            }
            return container;
        }
    }
}

namespace Telerik.OpenAccess.Metadata.Relational
{
    public class MetaTable
    {
        public MetaTable(string name, string schemaName, string fullName, bool isView, string primaryKeyConstraintName,
            object constraints, object indexes, object columns, object description, string comment)
        {
            // Only the name is kept in this stub. The real MetaTable keeps schema name, view flag,
            // key constraint, indexes, columns and description from these arguments, but here
            // Columns and Indexes start empty whatever is passed.
            Name = name;
        }

        public string Name { get; }
        public IList<MetaColumn> Columns { get; } = new List<MetaColumn>();
        public IList<MetaIndex> Indexes { get; } = new List<MetaIndex>();
    }

    public class MetaIndex
    {
    }

    public class MetaColumn
    {
        public MetaColumn(string name, string sqlType, string adoType, string clrType, string description, MetaTable table,
            bool isPrimaryKey, bool isNullable, bool isBackendCalculated, bool hasDefaultValue, bool isUnicode, int length, int? scale)
        {
            // Only name, SQL type and primary-key flag are kept in this stub. Table, nullability,
            // length, scale and the other arguments, which the real MetaColumn exposes, are
            // dropped.
            Name = name;
            SqlType = sqlType;
            IsPrimaryKey = isPrimaryKey;
        }

        public string Name { get; }
        public string SqlType { get; }
        public bool IsPrimaryKey { get; }
    }
}
