/*
 * Defines a persistent Category entity whose six field slots (name, description, id, display
 * order, a tracked list and a byte array) are read and written through an OpenAccess state manager
 * once one is attached, and directly on the backing fields otherwise. The static constructor fixes
 * the slot order, learns how many managed fields the base type already owns, and registers the
 * field list. Each property and the provide/replace switches add that inherited count to a local
 * slot number, so all of them must agree on the order 0 to 5. The runtime builds instances through
 * the NewInstance overrides and moves field values with ProvideField and ReplaceField.
 */
using System;
using System.Data.Objects.DataClasses;
using System.ComponentModel;
using System.Reflection;

using Telerik.OpenAccess;
using Telerik.OpenAccess.Metadata;
using Telerik.OpenAccess.RT;
using Telerik.OpenAccess.RT.Annotations;




namespace foo
{
    #region EntityField: Category.Category

    /// <summary>
    /// The identity named here is the id slot, whose value lives in the base type and is exposed by
    /// the hiding id property below.
    /// </summary>
    [Persistent(IdentityField = "id")]
    public class Category : Telerik.OpenAccess.RT.ArtificialIntIdentity
    {
    #region Enhancement

    
    
    
    /// <summary>
    /// Number of slots this class adds, set to 6 in the static constructor.
    /// </summary>
    private static readonly int OpenAccessEnhancedSlotCount;
    /// <summary>
    /// Managed field count of the base type, used as the offset that turns a local slot (0 to 5)
    /// into the absolute field number the state manager uses.
    /// </summary>
    private static readonly int OpenAccessEnhancedInheritedFieldCount;
    /// <summary>
    /// Returns inherited plus own slots. If the base reported 3, this returns 9, and a type derived
    /// from Category could use 9 as its own offset, as the static constructor does with the base
    /// type's count.
    /// </summary>
    public static int OpenAccessEnhancedGetManagedFieldCount()
    {
        return OpenAccessEnhancedInheritedFieldCount + OpenAccessEnhancedSlotCount;
    }

    /// <summary>
    /// A new Category starts with an empty tracked list and a zero-length picture array rather than
    /// nulls.
    /// </summary>
    public Category()
    {
    
        // The list instance is created from the declared type of the backing field, found by
        // reflection, so it matches that field exactly.
        this.newTypes_field = (Telerik.OpenAccess.TrackedList<MyNamespace.NewType>)Activator.CreateInstance(typeof(Category).GetField("newTypes_field", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FieldType);
    
        // Passing 0 to the array constructor gives a byte array of length 0.
        this.picture_field = (byte[])Activator.CreateInstance(typeof(Category).GetField("picture_field", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FieldType, 0);
    }

    
    private string categoryName_field;
    public string categoryName
	{
        get 
		{
            // The state manager is only consulted when the flags are positive, and the stored
            // value is returned as is when the slot is already loaded or no manager is attached.
            if (this.OpenAccessEnhancedFlags > 0)
            {
                Telerik.OpenAccess.SPI.dataobjects.StateManager sm = this.OpenAccessEnhancedStateManager;
                if (sm != null)
                {
                    int index = 0 + OpenAccessEnhancedInheritedFieldCount;
                    // For an unloaded slot the manager supplies the value, receiving the current
                    // local value as a fallback.
                    if (sm.isLoaded(this, index) == false)
                        return sm.getStringField(this, index, this.categoryName_field);
                }
            }
			return this.categoryName_field;
		}
        set
        {
            // Any nonzero flag routes the write to the state manager with both the old and new
            // value, and the local field is left for the manager to update. Without a manager the
            // value is stored directly.
            if (this.OpenAccessEnhancedFlags != 0)
            {
                Telerik.OpenAccess.SPI.dataobjects.StateManager sm = this.OpenAccessEnhancedStateManager;
                if (sm != null)
                {
                    sm.setStringField(this, 0 + OpenAccessEnhancedInheritedFieldCount, this.categoryName_field , value);
                    return;
                }
            }

            this.categoryName_field = value;
        }
    }
    
    
    private string description_field;
    public string description
	{
        get 
		{
            if (this.OpenAccessEnhancedFlags > 0)
            {
                Telerik.OpenAccess.SPI.dataobjects.StateManager sm = this.OpenAccessEnhancedStateManager;
                if (sm != null)
                {
                    int index = 1 + OpenAccessEnhancedInheritedFieldCount;
                    if (sm.isLoaded(this, index) == false)
                        return sm.getStringField(this, index, this.description_field);
                }
            }
			return this.description_field;
		}
        set
        {
            if (this.OpenAccessEnhancedFlags != 0)
            {
                Telerik.OpenAccess.SPI.dataobjects.StateManager sm = this.OpenAccessEnhancedStateManager;
                if (sm != null)
                {
                    sm.setStringField(this, 1 + OpenAccessEnhancedInheritedFieldCount, this.description_field , value);
                    return;
                }
            }

            this.description_field = value;
        }
    }
    
    
    /// <summary>
    /// Slot 3 has no property; it is only moved through the provide and replace switches.
    /// </summary>
    private int displayOrder_field;
    
    
    /// <summary>
    /// Hides the base id so that reads and writes of slot 2 go through the state manager, while the
    /// value itself is kept in base.id.
    /// </summary>
    public new int id
    {
        set
        {
            if (this.OpenAccessEnhancedFlags != 0)
            {
                Telerik.OpenAccess.SPI.dataobjects.StateManager sm = this.OpenAccessEnhancedStateManager;
                if (sm != null)
                {
                    sm.setIntField(this, 2 + OpenAccessEnhancedInheritedFieldCount, base.id, value);
                    return;
                }
            }

            base.id = value;
        }
        get 
		{
            if (this.OpenAccessEnhancedFlags > 0)
            {
                Telerik.OpenAccess.SPI.dataobjects.StateManager sm = this.OpenAccessEnhancedStateManager;
                if (sm != null)
                {
                    int index = 2 + OpenAccessEnhancedInheritedFieldCount;
                    if (sm.isLoaded(this, index) == false)
                        return sm.getIntField(this, index, base.id);
                }
            }
			return base.id;
		}
    }
    
    
    /// <summary>
    /// Slot 4; reads from the manager are cast back to the tracked list type.
    /// </summary>
    private Telerik.OpenAccess.TrackedList<MyNamespace.NewType> newTypes_field;
    public Telerik.OpenAccess.TrackedList<MyNamespace.NewType> newTypes
	{
        get 
		{
            if (this.OpenAccessEnhancedFlags > 0)
            {
                Telerik.OpenAccess.SPI.dataobjects.StateManager sm = this.OpenAccessEnhancedStateManager;
                if (sm != null)
                {
                    int index = 4 + OpenAccessEnhancedInheritedFieldCount;
                    if (sm.isLoaded(this, index) == false)
                        return (Telerik.OpenAccess.TrackedList<MyNamespace.NewType>)sm.getObjectField(this, index, this.newTypes_field);
                }
            }
			return this.newTypes_field;
		}
        set
        {
            if (this.OpenAccessEnhancedFlags != 0)
            {
                Telerik.OpenAccess.SPI.dataobjects.StateManager sm = this.OpenAccessEnhancedStateManager;
                if (sm != null)
                {
                    sm.setObjectField(this, 4 + OpenAccessEnhancedInheritedFieldCount, this.newTypes_field , value);
                    return;
                }
            }

            this.newTypes_field = value;
        }
    }
    
    
    /// <summary>
    /// Slot 5; stored as an object field and cast to byte[] on read.
    /// </summary>
    private byte[] picture_field;
    public byte[] picture
	{
        get 
		{
            if (this.OpenAccessEnhancedFlags > 0)
            {
                Telerik.OpenAccess.SPI.dataobjects.StateManager sm = this.OpenAccessEnhancedStateManager;
                if (sm != null)
                {
                    int index = 5 + OpenAccessEnhancedInheritedFieldCount;
                    if (sm.isLoaded(this, index) == false)
                        return (byte[])sm.getObjectField(this, index, this.picture_field);
                }
            }
			return this.picture_field;
		}
        set
        {
            if (this.OpenAccessEnhancedFlags != 0)
            {
                Telerik.OpenAccess.SPI.dataobjects.StateManager sm = this.OpenAccessEnhancedStateManager;
                if (sm != null)
                {
                    sm.setObjectField(this, 5 + OpenAccessEnhancedInheritedFieldCount, this.picture_field , value);
                    return;
                }
            }

            this.picture_field = value;
        }
    }
    
    
    
    /// <summary>
    /// Runs before any instance member, so the accessors always see both counts already set.
    /// </summary>
    static Category()
    {
        OpenAccessEnhancedSlotCount = 6;
        // Array index equals local slot number and must match the offsets used in every accessor
        // and switch.
        FieldInfo[] ofi = new FieldInfo[OpenAccessEnhancedSlotCount];
        ofi[0] = typeof(Category).GetField("categoryName_field", BindingFlags.Instance | BindingFlags.NonPublic);
        ofi[1] = typeof(Category).GetField("description_field", BindingFlags.Instance | BindingFlags.NonPublic);
        // The id slot is looked up on the generic base type because the field is declared there,
        // not on Category.
        ofi[2] = typeof(Telerik.OpenAccess.RT.ArtificialTypeImpl<System.Int32,Telerik.OpenAccess.RT.OID.IntIdentity>).GetField("id", BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | BindingFlags.Instance);
        ofi[3] = typeof(Category).GetField("displayOrder_field", BindingFlags.Instance | BindingFlags.NonPublic);
        ofi[4] = typeof(Category).GetField("newTypes_field", BindingFlags.Instance | BindingFlags.NonPublic);
        ofi[5] = typeof(Category).GetField("picture_field", BindingFlags.Instance | BindingFlags.NonPublic);
        // With a base count of 3, categoryName becomes absolute field 3 and picture field 8.
        OpenAccessEnhancedInheritedFieldCount = Telerik.OpenAccess.RT.ArtificialTypeImpl<System.Int32, Telerik.OpenAccess.RT.OID.IntIdentity> .OpenAccessEnhancedGetManagedFieldCount();
        // Hands the type and its slot fields to the runtime; null is passed for the final
        // argument.
        Telerik.OpenAccess.RT.ArtificialBase.Register(typeof(Category), ofi, null);
    }
    
    
    /// <summary>
    /// Used by the runtime to create an empty instance bound to a state manager; the flags are
    /// replaced after the manager is attached.
    /// </summary>
    public override Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable OpenAccessEnhancedNewInstance(Telerik.OpenAccess.SPI.dataobjects.StateManager sm)
    {
        Category inst = new Category();
        inst.OpenAccessEnhancedReplaceStateManager(sm);
        inst.OpenAccessEnhancedReplaceFlags();
        return inst;
    }
    
    
    /// <summary>
    /// Same as the other overload, then copies the key fields from the supplied object id into the
    /// new instance.
    /// </summary>
    public override Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable OpenAccessEnhancedNewInstance(Telerik.OpenAccess.SPI.dataobjects.StateManager sm, object oid)
    {
        Category inst = new Category();
        inst.OpenAccessEnhancedReplaceStateManager(sm);
        inst.OpenAccessEnhancedReplaceFlags();
        inst.OpenAccessEnhancedCopyKeyFieldsFromObjectId(oid);
        return inst;
    }

    /// <summary>
    /// Passes the raw backing value of one slot to the state manager without going through the
    /// property logic.
    /// </summary>
    public override void OpenAccessEnhancedProvideField(int fieldNumber)
    {
        // Converts the absolute number to a local slot. With a base count of 3, field 5 maps to
        // case 2 (id), and field 1 maps to -2, which no case matches.
        switch (fieldNumber - OpenAccessEnhancedInheritedFieldCount)
        {
            case 0:
                this.OpenAccessEnhancedStateManager.providedStringField(this, fieldNumber, this.categoryName_field);
                return;

            case 1:
                this.OpenAccessEnhancedStateManager.providedStringField(this, fieldNumber, this.description_field);
                return;

            case 2:
                this.OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, base.id);
                return;

            case 3:
                this.OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, this.displayOrder_field);
                return;

            case 4:
                this.OpenAccessEnhancedStateManager.providedObjectField(this, fieldNumber, this.newTypes_field);
                return;

            case 5:
                this.OpenAccessEnhancedStateManager.providedObjectField(this, fieldNumber, this.picture_field);
                return;

        }

        // Numbers outside this class's six slots belong to the base type and are delegated to it.
        base.OpenAccessEnhancedProvideField(fieldNumber);
    }

    /// <summary>
    /// The reverse of ProvideField: each slot's backing field is overwritten with the value the
    /// state manager supplies, bypassing the property setters.
    /// </summary>
    public override void OpenAccessEnhancedReplaceField(int fieldNumber)
    {
        switch (fieldNumber - OpenAccessEnhancedInheritedFieldCount)
        {
            case 0:
                this.categoryName_field = this.OpenAccessEnhancedStateManager.replacingStringField(this, fieldNumber);
                return;

            case 1:
                this.description_field = this.OpenAccessEnhancedStateManager.replacingStringField(this, fieldNumber);
                return;

            case 2:
                base.id = this.OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
                return;

            case 3:
                this.displayOrder_field = this.OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
                return;

            case 4:
                // Object slots come back untyped and are cast to the field type here.
                this.newTypes_field = (Telerik.OpenAccess.TrackedList<MyNamespace.NewType>)this.OpenAccessEnhancedStateManager.replacingObjectField(this, fieldNumber);
                return;

            case 5:
                this.picture_field = (byte[])this.OpenAccessEnhancedStateManager.replacingObjectField(this, fieldNumber);
                return;

        }

        // As in ProvideField, unmatched numbers are handled by the base type.
        base.OpenAccessEnhancedReplaceField(fieldNumber);
    }
    
    #endregion
    }
    #endregion
}
