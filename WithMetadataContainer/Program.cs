/*
 * Changes an OpenAccess model at runtime: it adds an artificial NewType with its own table, a join
 * table and a many-to-many association, then replaces the mapped Category type with an artificial
 * CategoryNew copy that carries a newTypes collection over that association. All edits are made to
 * one MetadataContainer object; after each stage the current context and its database are disposed
 * and a new context is built from the edited container. The schema handler produces update DDL,
 * which is executed for the CategoryNew stage. Assertions check that the new member exists in both
 * the metadata and the runtime descriptor, and dynamic LINQ and OQL queries are then tried with
 * any exception caught into a local.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Telerik.OpenAccess.Metadata.Relational;
using Telerik.OpenAccess;
using Telerik.OpenAccess.Metadata;
using System.Linq.Dynamic;

namespace ArtificialFieldsTestWithMetadataContainer
{
    class Program
    {
        static void Main(string[] args)
        {                        
            NorthwindEntityDiagrams2 dbContext = new NorthwindEntityDiagrams2();
            
            // Every later metadata edit is made to this same container object, and the later
            // contexts are constructed from it.
            MetadataContainer oldContainer = dbContext.Metadata;

            // First throws if the model has no type named Category.
            MetaPersistentType categoryType = oldContainer.PersistentTypes.First(t => t.Name == "Category");            

            MetaPersistentType newTypeType = new MetaPersistentType("NewType", "MyNamespace");
            // No NewType class is compiled here; the type exists only through this metadata.
            newTypeType.IsArtificial = true;
            
            newTypeType.Table = new MetaTable("new_type", "", "new_type", false, "pk_new_type", null, null, null, null, "");

            MetaPrimitiveType intToPrimitiveType = new MetaPrimitiveType(typeof(int));
            // Unlike the CategoryNew id created in CreateNewCategoryType, this identity member is
            // not bound to an existing column.
            MetaPrimitiveMember newTypeIdProperty = new MetaPrimitiveMember("id", "Id", intToPrimitiveType)
                                                            {
                                                                IsArtificial = true,
                                                                IsIdentity = true,
                                                                DeclaringType = newTypeType
                                                            };
            newTypeType.Members.Add(newTypeIdProperty);

            // create the join table

            MetaTable joinTable = new MetaTable("joinTable", string.Empty, "'joinTable'", false, null, null, null, null, null, string.Empty);
            // The two columns are built with identical arguments and differ only in name;
            // FromColumn is the source side and ToColumn the target side of the association below.
            MetaColumn categoryIdColumn = new MetaColumn("FromColumn", null, null, null, null, joinTable, true, true, false, false, false, 4, null);
            MetaColumn newTypeIdColumn = new MetaColumn("ToColumn", null, null, null, null, joinTable, true, true, false, false, false, 4, null);

            joinTable.Columns.Add(categoryIdColumn);
            joinTable.Columns.Add(newTypeIdColumn);

            oldContainer.Tables.Add(joinTable);

            // Source and target lists each hold one column; CategoryNew reaches this association
            // through the newTypes member created later.
            MetaJoinTableAssociation categoryNewJoinTableAssociation = new MetaJoinTableAssociation(AssociationType.AtLeastOneToAtLeastOne, 
                new List<MetaColumn> {categoryIdColumn}, new List<MetaColumn> {newTypeIdColumn}, joinTable);
            categoryNewJoinTableAssociation.ShouldUpdateSchema = true;            

            oldContainer.PersistentTypes.Add(newTypeType);

            // The database of the scope is disposed before the context itself, and both happen
            // before a new context is created from the edited container.
            dbContext.DisposeDatabase();
            dbContext.Dispose();

            // update the tables, new table yet to exists
            NorthwindEntityDiagrams2 dbContext2 = new NorthwindEntityDiagrams2(oldContainer);
            // Update script for the model as it now stands, with NewType and the join table
            // included.
            string newTypeTableDdl = dbContext2.GetSchemaHandler().CreateUpdateDDLScript(null);                        

            // change the type relation from 1:1 to ManyToMany
            MetaPersistentType categoryNewType = CreateNewCategoryType(categoryType);
            
            // relocate assiciation
            MetaMember newTypes = CreateInverseArtificialCollection(categoryNewType, categoryNewJoinTableAssociation);
            // CreateInverseArtificialCollection sets DeclaringType but does not add the member, so
            // it is added to Members here.
            categoryNewType.Members.Add(newTypes);
            
            dbContext2.DisposeDatabase();
            dbContext2.Dispose();
            
            oldContainer.PersistentTypes.Add(categoryNewType);
            // CategoryNew was built on Category's table object, so removing Category leaves that
            // table mapped by CategoryNew.
            oldContainer.PersistentTypes.Remove(categoryType);                        
            
            NorthwindEntityDiagrams2 dbContext3 = new NorthwindEntityDiagrams2(oldContainer);
            string categoriesDdl = dbContext3.GetSchemaHandler().CreateUpdateDDLScript(null);
            // The script is executed only when it is non-empty.
            if (!string.IsNullOrEmpty(categoriesDdl))
            {
                dbContext3.GetSchemaHandler().ExecuteDDLScript(categoriesDdl);
            }

            // The container reported by this context is used for every context created afterwards.
            MetadataContainer newMetaDataContainer = dbContext3.Metadata;
            dbContext3.DisposeDatabase();
            dbContext3.Dispose();
            dbContext2 = new NorthwindEntityDiagrams2(newMetaDataContainer);

            MetaPersistentType cType = newMetaDataContainer.PersistentTypes.First(t => t.Name == "CategoryNew");
            // The as cast gives null both when no member is named newTypes and when the match is
            // not a navigation member; Debug.Assert is checked only in debug builds.
            var newTypesMetaAssociation = (cType.Members.FirstOrDefault(m => m.Name == "newTypes") as MetaNavigationMember);
            Debug.Assert(newTypesMetaAssociation != null);

            // CategoryNew kept Category's namespace, so its full name is that namespace followed
            // by CategoryNew.
            var newTypesDescriptor = dbContext2.Scope().PersistentMetaData.GetPersistentTypeDescriptor("ArtificialFieldsTestWithMetadataContainer.CategoryNew");
            var newTypesPropertyInfo = newTypesDescriptor.GetProperties()["newTypes"];
            Debug.Assert(!(newTypesPropertyInfo == null));

            dbContext2.DisposeDatabase();
            dbContext2.Dispose();
            dbContext2 = new NorthwindEntityDiagrams2(newMetaDataContainer);
            IQueryable categories = null;
            try
            {
                // The string is parsed at runtime: CategoryNew rows with at least one NewType
                // whose Id is 2. The query is built but not enumerated, so only errors from
                // building it can reach the catch.
                categories = dbContext2.GetIQueryable("ArtificialFieldsTestWithMetadataContainer.CategoryNew").Where("NewTypes.Any(Id == 2)");
            }
            catch(Exception e)
            {
                var ce = e;
            }

            try
            {
                var result1 = dbContext2.Scope().GetOqlQuery<Category>("select * from CategoryExtent");
                // ExecuteList runs the query; each row pairs a NewType with the categoryName
                // reached through its category member.
                var catsWithnewTypes = dbContext2.Scope().GetOqlQuery<object[]>("select n, n.category.categoryName from NewTypeExtent as n").ExecuteList().ToList();
            }
            catch (Exception e)
            {
                var ec = e;
            }            
        }
        #region Artificial Types 
        private static MetaPersistentType CreateNewCategoryType(MetaPersistentType categoryType)
        {
            // The index list is cleared on the original table object, which the new type shares,
            // so the input type is changed too.
            categoryType.Table.Indexes.Clear();
            
            // Category becomes CategoryNew in the same namespace and on the same table object,
            // flagged artificial and for schema update.
            MetaPersistentType newCategoryType = new MetaPersistentType(categoryType.Name + "New",
                                                    categoryType.Namespace, categoryType.Table) { IsArtificial = true, ShouldUpdateSchema = true};

            MetaPrimitiveType type = new MetaPrimitiveType(typeof(int));
            // First throws if the table has no primary key column; the new identity member is
            // bound to that column.
            MetaColumn column =
                categoryType.Table.Columns.First(delegate(MetaColumn c) { return c.IsPrimaryKey; });
            MetaPrimitiveMember oldIdentityMember = new MetaPrimitiveMember("id", "Id", type, column)
                                                        {
                                                            IsArtificial = true,
                                                            IsIdentity = true,
                                                            DeclaringType = newCategoryType
                                                        };
            newCategoryType.Members.Add(oldIdentityMember);
            // Identity members come back as null and are skipped, since the id was added above;
            // any member that is not primitive is handled as a navigation member.
            foreach (MetaMember metaMember in categoryType.Members)
            {
                if (metaMember is MetaPrimitiveMember)
                {
                    MetaPrimitiveMember metaPrimitiveMember = CreateCopyPrimitiveMember(metaMember as MetaPrimitiveMember);
                    if (metaPrimitiveMember != null)
                    {
                        newCategoryType.Members.Add(metaPrimitiveMember);
                        metaPrimitiveMember.DeclaringType = newCategoryType;
                    }
                } else
                {
                    MetaNavigationMember metaNavigationMember = CreateCopyNavigationMember(metaMember as MetaNavigationMember);                    
                    newCategoryType.Members.Add(metaNavigationMember);
                }
            }

            return newCategoryType;
        }

        private static MetaNavigationMember CreateCopyNavigationMember(MetaNavigationMember metaNavigationMember)
        {
            MetaAssociation association = metaNavigationMember.Association;
            // The old member is detached from the association, and its replacement is then created
            // on that same association object.
            association.AssociationEnds.Remove(metaNavigationMember);
            MetaNavigationMember navigationMember = new MetaNavigationMember(metaNavigationMember.Name, metaNavigationMember.PropertyName , metaNavigationMember.MemberType, metaNavigationMember.Multiplicity, metaNavigationMember.Association, null);
            return navigationMember;           
        }

        private static MetaPrimitiveMember CreateCopyPrimitiveMember(MetaPrimitiveMember metaPrimitiveMember)
        {
            // Returning null tells CreateNewCategoryType to skip this member.
            if (metaPrimitiveMember.IsIdentity)
                return null;

            MetaPrimitiveMember primitiveMember;
            // The copy keeps the original column, so CategoryNew maps the same columns as
            // Category.
            primitiveMember = new MetaPrimitiveMember(metaPrimitiveMember.Name, metaPrimitiveMember.PropertyName, metaPrimitiveMember.MemberType, metaPrimitiveMember.Column);
            primitiveMember.IsArtificial = true;
            return primitiveMember;
        }

        private static MetaMember CreateInverseArtificialCollection(MetaPersistentType categoryType, MetaAssociation association)
        {
            MetaMember metaMember = null;
            Type trackedListType = typeof(TrackedList<>);
            string inverseName = "newTypes";
            string inversePropertyName = "NewTypes";
            // The member type is the open TrackedList<>, while FullName gives the closed CLR form
            // with one type argument, MyNamespace.NewType, matching the NewType created in Main.
            metaMember = new MetaNavigationMember(inverseName, inversePropertyName, new MetaPrimitiveType(trackedListType) 
                                { FullName = "Telerik.OpenAccess.TrackedList`1[[MyNamespace.NewType]]" }, 
                                    Multiplicity.ZeroToMany, association, null);
            metaMember.IsArtificial = true;
            metaMember.DeclaringType = categoryType;
            (metaMember as MetaNavigationMember).IsManaged = true;
            return metaMember;
        }
        #endregion 
    }
}
