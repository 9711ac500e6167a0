/*
 * An OpenAccess context bound to the "NorthwindEntityDiagrams" connection name and an MSSQL
 * backend, whose model comes either from the embedded EntityDiagrams1.rlinq mapping or from a
 * MetadataContainer supplied by the caller. Besides the usual constructor overloads it exposes its
 * object scope, a way to dispose that scope's database, and a reflection-based query over a
 * persistent type known only by name at runtime.
 */
using System;
using System.Linq;
using Telerik.OpenAccess;
using Telerik.OpenAccess.Metadata;
using Telerik.OpenAccess.Metadata.Fluent;
using Telerik.OpenAccess.Metadata.Fluent.Advanced;
using System.ComponentModel;

namespace ArtificialFieldsTestWithMetadataContainer
{
    public class NorthwindEntityDiagrams2 : OpenAccessContext
    {
        private static string connectionStringName = @"NorthwindEntityDiagrams";

        /// <summary>
        /// Built once by the static initializer and shared by every constructor that takes no
        /// backend argument.
        /// </summary>
        private static BackendConfiguration backend = GetBackendConfiguration();

        private static MetadataSource metadataSource = XmlMetadataSource.FromAssemblyResource("EntityDiagrams1.rlinq");

        /// <summary>
        /// Builds the model from a caller-supplied container instead of the rlinq resource, so
        /// types added to that container at runtime are part of this context.
        /// </summary>
        public NorthwindEntityDiagrams2(MetadataContainer container)
            : base(connectionStringName, backend, container)
        {
        }

        public void DisposeDatabase()
        {
            this.GetScope().Database.Dispose();
        }

        public IObjectScope Scope()
        {
            return this.GetScope();
        }

        public IQueryable GetIQueryable(string dynamicClassName)
        {
            // The name must be the full type name, namespace included, as in the calls from
            // Program.
            var type = Scope().PersistentMetaData.GetPersistentTypeDescriptor(dynamicClassName);

            var dynamicType = type.DescribedType;

            // Extent<T> is generic and T is only known at runtime from the descriptor, so the
            // method is closed over DescribedType by reflection and invoked statically with the
            // scope as its single argument.
            var method = typeof(ExtensionMethods).GetMethod("Extent").MakeGenericMethod(new Type[] { dynamicType });

            var result = (IQueryable)method.Invoke(null, new object[] { Scope() });

            return result;
        }

        public NorthwindEntityDiagrams2()
            : base(connectionStringName, backend, metadataSource)
        {
        }

        public NorthwindEntityDiagrams2(string connection)
            : base(connection, backend, metadataSource)
        {
        }

        public NorthwindEntityDiagrams2(BackendConfiguration backendConfiguration)
            : base(connectionStringName, backendConfiguration, metadataSource)
        {
        }

        public NorthwindEntityDiagrams2(string connection, MetadataSource metadataSource)
            : base(connection, backend, metadataSource)
        {
        }

        public NorthwindEntityDiagrams2(string connection, BackendConfiguration backendConfiguration, MetadataSource metadataSource)
            : base(connection, backendConfiguration, metadataSource)
        {
        }

        public IQueryable<Category> Categories
        {
            get
            {
                return this.GetAll<Category>();
            }
        }

        public static BackendConfiguration GetBackendConfiguration()
        {
            BackendConfiguration backend = new BackendConfiguration();
            // "mssql" selects the SQL Server backend for this context.
            backend.Backend = "mssql";
            return backend;
        }
    }
}
