/*
 * Defines a persistent type with four managed slots: a Category reference, an int categoryId, the
 * inherited id and an int h. A slot plus OpenAccessEnhancedInheritedFieldCount gives the field
 * number. Properties send reads of unloaded fields, and writes, through an attached state manager.
 * The provide and replace switches move raw values between the backing fields and the state
 * manager, and the FieldInfo order registered in the static constructor fixes the slot numbers.
 */
using System;
using Telerik.OpenAccess;
using ArtificialFieldsTestWithMetadataContainer;

namespace MyNamespace
{
    [Persistent(IdentityField = "id")]
    public class NewTypeDyn : Telerik.OpenAccess.RT.ArtificialIntIdentity
    {
        /// <summary>
        /// Must match the FieldInfo array length and the cases 0 to 3 in both switches.
        /// </summary>
        private static readonly int OpenAccessEnhancedSlotCount = 4;
    
        /// <summary>
        /// Assigned from the base type's managed field count in the static constructor; the
        /// absolute field number is slot plus this value.
        /// </summary>
        private static readonly int OpenAccessEnhancedInheritedFieldCount;
    
        private ArtificialFieldsTestWithMetadataContainer.Category category_field;
    
        private int categoryId_field;
    
        /// <summary>
        /// Slot 3; no property exposes it, so it is moved only by the provide and replace switches.
        /// </summary>
        private int h;
    
        /// <summary>
        /// Inherited count plus 4, the total managed fields through this class.
        /// </summary>
        public static int OpenAccessEnhancedGetManagedFieldCount()
        {
            return OpenAccessEnhancedInheritedFieldCount + OpenAccessEnhancedSlotCount;
        }

        /// <summary>
        /// Nothing is initialised here, so category starts null and the int fields start at 0.
        /// </summary>
        public NewTypeDyn() : 
                base()
        {
        }

        /// <summary>
        /// Slot 0 is an object field, so reads go through getObjectField and are cast back to
        /// Category.
        /// </summary>
        public ArtificialFieldsTestWithMetadataContainer.Category category
        {
            get
            {
                // A read goes to the state manager only when the flags are positive, a state
                // manager is attached and the field is not loaded; otherwise the backing field is
                // returned.
                if ((this.OpenAccessEnhancedFlags > 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        int fieldno = (0 + OpenAccessEnhancedInheritedFieldCount);
                        if ((local.isLoaded(this, fieldno) == false))
                        {
                            return ((ArtificialFieldsTestWithMetadataContainer.Category)(local.getObjectField(this, fieldno, this.category_field)));
                        }
                    }
                }
                return this.category_field;
            }
            set
            {
                // Any non-zero flags with an attached state manager route the write there with the
                // old and new values; the backing field is assigned directly only when no state
                // manager is attached.
                if ((this.OpenAccessEnhancedFlags != 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        local.setObjectField(this, (0 + OpenAccessEnhancedInheritedFieldCount), this.category_field, value);
                        return;
                    }
                }
                this.category_field = value;
            }
        }

        /// <summary>
        /// Slot 1, with the same routing through the int accessors.
        /// </summary>
        public int categoryId
        {
            get
            {
                if ((this.OpenAccessEnhancedFlags > 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        int fieldno = (1 + OpenAccessEnhancedInheritedFieldCount);
                        if ((local.isLoaded(this, fieldno) == false))
                        {
                            return local.getIntField(this, fieldno, this.categoryId_field);
                        }
                    }
                }
                return this.categoryId_field;
            }
            set
            {
                if ((this.OpenAccessEnhancedFlags != 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        local.setIntField(this, (1 + OpenAccessEnhancedInheritedFieldCount), this.categoryId_field, value);
                        return;
                    }
                }
                this.categoryId_field = value;
            }
        }

        /// <summary>
        /// Hides the inherited id; slot 2 keeps its value in base.id, matching fieldInfo[2].
        /// </summary>
        public new int id
        {
            set
            {
                if ((this.OpenAccessEnhancedFlags != 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        local.setIntField(this, (2 + OpenAccessEnhancedInheritedFieldCount), base.id, value);
                        return;
                    }
                }
                base.id = value;
            }
            get
            {
                if ((this.OpenAccessEnhancedFlags > 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        int fieldno = (2 + OpenAccessEnhancedInheritedFieldCount);
                        if ((local.isLoaded(this, fieldno) == false))
                        {
                            return local.getIntField(this, fieldno, base.id);
                        }
                    }
                }
                return base.id;
            }
        }

        /// <summary>
        /// Runs before the type is first used. The array index equals the slot number, so entries
        /// must stay in the order the accessors and switches use.
        /// </summary>
        static NewTypeDyn()
        {
            System.Reflection.FieldInfo[] fieldInfo = new System.Reflection.FieldInfo[OpenAccessEnhancedSlotCount];
            fieldInfo[0] = typeof(MyNamespace.NewTypeDyn).GetField("category_field", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)));
            fieldInfo[1] = typeof(MyNamespace.NewTypeDyn).GetField("categoryId_field", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)));
            // Slot 2 is the generic base type's id field, found with Static added to the binding
            // flags.
            fieldInfo[2] = typeof(Telerik.OpenAccess.RT.ArtificialTypeImpl<int, Telerik.OpenAccess.RT.OID.IntIdentity>).GetField("id", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | (System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance))));
            fieldInfo[3] = typeof(MyNamespace.NewTypeDyn).GetField("h", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)));
            // Assigned after the lookups; any read before this line would see 0.
            OpenAccessEnhancedInheritedFieldCount = Telerik.OpenAccess.RT.ArtificialTypeImpl<int, Telerik.OpenAccess.RT.OID.IntIdentity>.OpenAccessEnhancedGetManagedFieldCount();
            Telerik.OpenAccess.RT.ArtificialBase.Register(typeof(MyNamespace.NewTypeDyn), fieldInfo, null);
        }

        /// <summary>
        /// Attaches sm, then replaces the flags, so the flags call sees the new state manager.
        /// </summary>
        public override Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable OpenAccessEnhancedNewInstance(Telerik.OpenAccess.SPI.dataobjects.StateManager sm)
        {
            MyNamespace.NewTypeDyn instance = new MyNamespace.NewTypeDyn();
            instance.OpenAccessEnhancedReplaceStateManager(sm);
            instance.OpenAccessEnhancedReplaceFlags();
            return instance;
        }

        /// <summary>
        /// Also copies the key fields from oid, after the state manager and flags are set.
        /// </summary>
        public override Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable OpenAccessEnhancedNewInstance(Telerik.OpenAccess.SPI.dataobjects.StateManager sm, object oid)
        {
            MyNamespace.NewTypeDyn instance = new MyNamespace.NewTypeDyn();
            instance.OpenAccessEnhancedReplaceStateManager(sm);
            instance.OpenAccessEnhancedReplaceFlags();
            instance.OpenAccessEnhancedCopyKeyFieldsFromObjectId(oid);
            return instance;
        }

        /// <summary>
        /// Maps the absolute number to a slot by subtracting the inherited count; with 2 inherited
        /// fields, field 5 becomes slot 3 and sends h. Any other number is passed to the base.
        /// </summary>
        public override void OpenAccessEnhancedProvideField(int fieldNumber)
        {
            switch ((fieldNumber - OpenAccessEnhancedInheritedFieldCount))
            {
                case 0:
                    this.OpenAccessEnhancedStateManager.providedObjectField(this, fieldNumber, this.category_field);
                    break;
                case 1:
                    this.OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, this.categoryId_field);
                    break;
                case 2:
                    this.OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, base.id);
                    break;
                case 3:
                    this.OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, this.h);
                    break;
                default:
                    base.OpenAccessEnhancedProvideField(fieldNumber);
                    break;
            }
        }

        /// <summary>
        /// Stores the state manager's value for one field directly into its backing field, using
        /// the same mapping and bypassing the setters. The Category cast throws
        /// InvalidCastException on a value of another type.
        /// </summary>
        public override void OpenAccessEnhancedReplaceField(int fieldNumber)
        {
            switch ((fieldNumber - OpenAccessEnhancedInheritedFieldCount))
            {
                case 0:
                    this.category_field = ((ArtificialFieldsTestWithMetadataContainer.Category)(this.OpenAccessEnhancedStateManager.replacingObjectField(this, fieldNumber)));
                    break;
                case 1:
                    this.categoryId_field = this.OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
                    break;
                case 2:
                    base.id = this.OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
                    break;
                case 3:
                    this.h = this.OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
                    break;
                default:
                    base.OpenAccessEnhancedReplaceField(fieldNumber);
                    break;
            }
        }
    }
}
