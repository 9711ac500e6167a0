/*
 * Enhanced persistent classes from several assemblies, told apart by extern aliases, are made
 * managed through an ObjectStateManager, and each test checks that property reads and writes pass
 * through it while a plain new instance keeps values itself. The other tests check that the
 * CategoryNew from the ArtificialFieldsTestWithMetadata assembly keeps its initialized values, and
 * that a dynamic predicate on NewTypes picks the right category.
 */
extern alias GeneratedCategoryNew;
extern alias BE;
extern alias ArtificialFieldsTestWithMetadata;

using System;
using System.Linq;
using System.Linq.Dynamic;
using ArtificialFieldsTestWithMetadataContainer;
using MyNamespace;
using Telerik.OpenAccess;
using Telerik.OpenAccess.RT;
using Telerik.OpenAccess.RT.OID;
using Telerik.OpenAccess.SPI.dataobjects;
using Xunit;

// Job J3: the enhanced persistent classes, managed by the stand-in's state manager and transient.
public class EnhancedClassesTests
{
    /// <summary>
    /// Each row gives the class, the property expected to report the identity, a property to test,
    /// the field slot that property reads, the value put into that slot, and a second value written
    /// through the property.
    /// </summary>
    public static TheoryData<Type, string, string, int, object, object> Classes => new TheoryData<Type, string, string, int, object, object>
    {
        { typeof(Category), "CategoryID", "CategoryName", 1, "Beverages", "Drinks" },
        { typeof(NewType), "id", "category", 0, new Category(), new Category() },
        { typeof(CategoryNew), "id", "description", 1, "Soft drinks", "Teas" },
        { typeof(CategoryDyn), "id", "categoryName", 0, "Beverages", "Drinks" },
        { typeof(NewTypeDyn), "id", "categoryId", 1, 3, 4 },
        { typeof(foo.Category), "id", "description", 1, "Soft drinks", "Teas" },
        { typeof(GeneratedCategoryNew::ArtificialFieldsTestWithMetadataContainer.CategoryNew), "id", "newTypes", 2,
            new TrackedList<NewType>(), new TrackedList<NewType>() },
        { typeof(BE::ArtificialFieldsTestWithMetadataContainer.CategoryNew), "id", "id", 0, 7, 9 },
    };

    [Theory]
    [MemberData(nameof(Classes))]
    public void ManagedObjectIsMadeByItsClassAndChangedThroughTheStateManager(Type type, string key, string property, int slot, object value, object changed)
    {
        ObjectStateManager sm = new ObjectStateManager();
        // The instance from Activator only serves to call OpenAccessEnhancedNewInstance, which
        // yields the object bound to sm with identity 7; the key property must then report 7.
        PersistenceCapable pc = ((PersistenceCapable)Activator.CreateInstance(type)).OpenAccessEnhancedNewInstance(sm, new IntIdentity(type, 7));
        // The value goes to the state manager first, and ReplaceField for the same slot pulls it
        // into the object, which the getter must then return.
        sm.providedObjectField(pc, slot, value);
        pc.OpenAccessEnhancedReplaceField(slot);

        Assert.IsType(type, pc);
        Assert.Equal(7, type.GetProperty(key).GetValue(pc));
        Assert.Equal(value, type.GetProperty(property).GetValue(pc));

        type.GetProperty(property).SetValue(pc, changed);
        Assert.Equal(changed, type.GetProperty(property).GetValue(pc));
        // The setter must also hand the new value to the state manager, which getObjectField reads
        // back from the same slot.
        Assert.Equal(changed, sm.getObjectField(pc, slot, null));

        // A transient instance, made without a state manager, must store and return the value by
        // itself.
        object transient = Activator.CreateInstance(type);
        type.GetProperty(property).SetValue(transient, changed);
        Assert.Equal(changed, type.GetProperty(property).GetValue(transient));
    }

    [Fact]
    public void PlainCategoryNewKeepsItsValues()
    {
        ArtificialFieldsTestWithMetadata::ArtificialFieldsTestWithMetadataContainer.CategoryNew category = new ArtificialFieldsTestWithMetadata::ArtificialFieldsTestWithMetadataContainer.CategoryNew { id = 3, catName = "Beverages" };
        Assert.Equal(3, category.id);
        Assert.Equal("Beverages", category.catName);
        Assert.Empty(category.newTypes);
    }

    [Fact]
    public void CategoryNewIsFilteredByItsNewTypesAsTheProgramFiltersIt()
    {
        CategoryNew category = new CategoryNew();
        category.newTypes.Add(new NewType { id = 2 });
        // Only the category holding a NewType with id 2 may pass the predicate, and Assert.Same
        // checks it is that very instance.
        Assert.Same(category, Assert.Single(new[] { category, new CategoryNew() }.AsQueryable().Where("NewTypes.Any(Id == 2)").Cast<CategoryNew>()));
    }
}
