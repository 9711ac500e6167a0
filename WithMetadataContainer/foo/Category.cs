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

    [Persistent(IdentityField = "id")]
    public class Category : Telerik.OpenAccess.RT.ArtificialIntIdentity
    {
    #region Enhancement

    
    
    
    private static readonly int OpenAccessEnhancedSlotCount;
    private static readonly int OpenAccessEnhancedInheritedFieldCount;
    public static int OpenAccessEnhancedGetManagedFieldCount()
    {
        return OpenAccessEnhancedInheritedFieldCount + 6;
    }

    public Category()
    {
    
        this.d = (Telerik.OpenAccess.TrackedList<MyNamespace.NewType>)Activator.CreateInstance(typeof(Category).GetField("d", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FieldType);
    
        this.e = (byte[])Activator.CreateInstance(typeof(Category).GetField("e", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FieldType, 0);
    }

    
    private string a;
    public string categoryName
	{
        get 
		{
            if (this.OpenAccessEnhancedFlags > 0)
            {
                Telerik.OpenAccess.SPI.dataobjects.StateManager sm = this.OpenAccessEnhancedStateManager;
                if (sm != null)
                {
                    int index = 0 + OpenAccessEnhancedInheritedFieldCount;
                    if (sm.isLoaded(this, index) == false)
                        return sm.getStringField(this, index, this.a);
                }
            }
			return this.a;
		}
        set
        {
            if (this.OpenAccessEnhancedFlags != 0)
            {
                Telerik.OpenAccess.SPI.dataobjects.StateManager sm = this.OpenAccessEnhancedStateManager;
                if (sm != null)
                {
                    sm.setStringField(this, 0 + OpenAccessEnhancedInheritedFieldCount, this.a , value);
                    return;
                }
            }

            this.a = value;
        }
    }
    
    
    private string b;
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
                        return sm.getStringField(this, index, this.b);
                }
            }
			return this.b;
		}
        set
        {
            if (this.OpenAccessEnhancedFlags != 0)
            {
                Telerik.OpenAccess.SPI.dataobjects.StateManager sm = this.OpenAccessEnhancedStateManager;
                if (sm != null)
                {
                    sm.setStringField(this, 1 + OpenAccessEnhancedInheritedFieldCount, this.b , value);
                    return;
                }
            }

            this.b = value;
        }
    }
    
    
    private int c;
    
    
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
    
    
    private Telerik.OpenAccess.TrackedList<MyNamespace.NewType> d;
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
                        return (Telerik.OpenAccess.TrackedList<MyNamespace.NewType>)sm.getObjectField(this, index, this.d);
                }
            }
			return this.d;
		}
        set
        {
            if (this.OpenAccessEnhancedFlags != 0)
            {
                Telerik.OpenAccess.SPI.dataobjects.StateManager sm = this.OpenAccessEnhancedStateManager;
                if (sm != null)
                {
                    sm.setObjectField(this, 4 + OpenAccessEnhancedInheritedFieldCount, this.d , value);
                    return;
                }
            }

            this.d = (Telerik.OpenAccess.TrackedList<MyNamespace.NewType>)value;
        }
    }
    
    
    private byte[] e;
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
                        return (byte[])sm.getObjectField(this, index, this.e);
                }
            }
			return this.e;
		}
        set
        {
            if (this.OpenAccessEnhancedFlags != 0)
            {
                Telerik.OpenAccess.SPI.dataobjects.StateManager sm = this.OpenAccessEnhancedStateManager;
                if (sm != null)
                {
                    sm.setObjectField(this, 5 + OpenAccessEnhancedInheritedFieldCount, this.e , value);
                    return;
                }
            }

            this.e = (byte[])value;
        }
    }
    
    
    
    static Category()
    {
        OpenAccessEnhancedSlotCount = 6;
        FieldInfo[] ofi = new FieldInfo[6];
        ofi[0] = typeof(Category).GetField("a", BindingFlags.Instance | BindingFlags.NonPublic);
        ofi[1] = typeof(Category).GetField("b", BindingFlags.Instance | BindingFlags.NonPublic);
        ofi[2] = typeof(Telerik.OpenAccess.RT.ArtificialTypeImpl<System.Int32,Telerik.OpenAccess.RT.OID.IntIdentity>).GetField("id", BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | BindingFlags.Instance);
        ofi[3] = typeof(Category).GetField("c", BindingFlags.Instance | BindingFlags.NonPublic);
        ofi[4] = typeof(Category).GetField("d", BindingFlags.Instance | BindingFlags.NonPublic);
        ofi[5] = typeof(Category).GetField("e", BindingFlags.Instance | BindingFlags.NonPublic);
        OpenAccessEnhancedInheritedFieldCount = Telerik.OpenAccess.RT.ArtificialTypeImpl<System.Int32, Telerik.OpenAccess.RT.OID.IntIdentity> .OpenAccessEnhancedGetManagedFieldCount();
        Type cls = typeof(Category);
        Type bas = null;
        Telerik.OpenAccess.RT.ArtificialBase.Register(cls, ofi, bas);
    }
    
    
    public override Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable OpenAccessEnhancedNewInstance(Telerik.OpenAccess.SPI.dataobjects.StateManager sm)
    {
        Category inst = new Category();
        inst.OpenAccessEnhancedReplaceStateManager(sm);
        inst.OpenAccessEnhancedReplaceFlags();
        return (Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable) inst;
    }
    
    
    public override Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable OpenAccessEnhancedNewInstance(Telerik.OpenAccess.SPI.dataobjects.StateManager sm, object oid)
    {
        Category inst = new Category();
        inst.OpenAccessEnhancedReplaceStateManager(sm);
        inst.OpenAccessEnhancedReplaceFlags();
        inst.OpenAccessEnhancedCopyKeyFieldsFromObjectId(oid);
        return (Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable) inst;
    }

    public override void OpenAccessEnhancedProvideField(int fieldNumber)
    {
        switch (fieldNumber - OpenAccessEnhancedInheritedFieldCount)
        {
            case 0:
                this.OpenAccessEnhancedStateManager.providedStringField(this, fieldNumber, this.a);
                return;

            case 1:
                this.OpenAccessEnhancedStateManager.providedStringField(this, fieldNumber, this.b);
                return;

            case 2:
                this.OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, base.id);
                return;

            case 3:
                this.OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, this.c);
                return;

            case 4:
                this.OpenAccessEnhancedStateManager.providedObjectField(this, fieldNumber, this.d);
                return;

            case 5:
                this.OpenAccessEnhancedStateManager.providedObjectField(this, fieldNumber, this.e);
                return;

        }

        base.OpenAccessEnhancedProvideField(fieldNumber);
    }

    public override void OpenAccessEnhancedReplaceField(int fieldNumber)
    {
        switch (fieldNumber - OpenAccessEnhancedInheritedFieldCount)
        {
            case 0:
                this.a = this.OpenAccessEnhancedStateManager.replacingStringField(this, fieldNumber);
                return;

            case 1:
                this.b = this.OpenAccessEnhancedStateManager.replacingStringField(this, fieldNumber);
                return;

            case 2:
                base.id = this.OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
                return;

            case 3:
                this.c = this.OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
                return;

            case 4:
                this.d = (Telerik.OpenAccess.TrackedList<MyNamespace.NewType>)this.OpenAccessEnhancedStateManager.replacingObjectField(this, fieldNumber);
                return;

            case 5:
                this.e = (byte[])this.OpenAccessEnhancedStateManager.replacingObjectField(this, fieldNumber);
                return;

        }

        base.OpenAccessEnhancedReplaceField(fieldNumber);
    }
    
    #endregion
    }
    #endregion
}
