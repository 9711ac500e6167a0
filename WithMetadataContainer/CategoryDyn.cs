/*
 * Defines a persistent category type whose five own fields, plus the inherited id, are managed by
 * an OpenAccess state manager. Each field has a local slot from 0 to 5. Adding
 * OpenAccessEnhancedInheritedFieldCount to the slot gives the absolute field number used by the
 * properties, OpenAccessEnhancedProvideField and OpenAccessEnhancedReplaceField, so these three
 * places must agree on slots with the FieldInfo order registered in the static constructor.
 * Properties send reads of unloaded fields, and all writes, to an attached state manager; without
 * one they use the backing fields directly.
 */
using System;
using Telerik.OpenAccess;
using MyNamespace;

namespace ArtificialFieldsTestWithMetadataContainer
{
    [Persistent(IdentityField = "id")]
    public class CategoryDyn : Telerik.OpenAccess.RT.ArtificialIntIdentity
    {
        /// <summary>
        /// Number of slots this class adds; it must equal the FieldInfo array length and the cases
        /// 0 to 5 in both switches.
        /// </summary>
        private static readonly int OpenAccessEnhancedSlotCount = 6;
    
        /// <summary>
        /// Managed field count of the base type, assigned in the static constructor. The absolute
        /// field number is slot plus this value; for example, with 3 inherited fields the picture
        /// slot 5 is field 8.
        /// </summary>
        private static readonly int OpenAccessEnhancedInheritedFieldCount;
    
        private string categoryName_field;
    
        private string description_field;
    
        private int displayOrder_field;
    
        private Telerik.OpenAccess.TrackedList<MyNamespace.NewType> newTypes_field;
    
        /// <summary>
        /// Slot 5; the constructor sets it to a zero-length array, so it does not start null.
        /// </summary>
        private byte[] picture_field;
    
        /// <summary>
        /// Total managed fields through this class: the inherited count plus 6. A derived type
        /// would read this to offset its own slots, as this class does with its base in the static
        /// constructor.
        /// </summary>
        public static int OpenAccessEnhancedGetManagedFieldCount()
        {
            return OpenAccessEnhancedInheritedFieldCount + OpenAccessEnhancedSlotCount;
        }

        public CategoryDyn() : 
                base()
        {
            // Creates an instance of the field's declared type with its parameterless constructor,
            // so newTypes starts as an empty TrackedList instead of null.
            this.newTypes_field = ((Telerik.OpenAccess.TrackedList<MyNamespace.NewType>)(System.Activator.CreateInstance(typeof(ArtificialFieldsTestWithMetadataContainer.CategoryDyn).GetField("newTypes_field", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))).FieldType)));
            // For an array type the extra argument 0 is the length, so picture starts as a
            // zero-length byte array.
            this.picture_field = ((byte[])(System.Activator.CreateInstance(typeof(ArtificialFieldsTestWithMetadataContainer.CategoryDyn).GetField("picture_field", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))).FieldType, 0)));
        }

        /// <summary>
        /// Slot 0; the other properties follow the same routing with their own slot number.
        /// </summary>
        public string categoryName
        {
            get
            {
                // A read goes to the state manager only when the flags are positive, a state
                // manager is attached and the field is not loaded; otherwise the backing field is
                // returned as is.
                if ((this.OpenAccessEnhancedFlags > 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        int fieldno = (0 + OpenAccessEnhancedInheritedFieldCount);
                        if ((local.isLoaded(this, fieldno) == false))
                        {
                            // The current backing value is passed along, and the state manager's
                            // return value is what the caller gets.
                            return local.getStringField(this, fieldno, this.categoryName_field);
                        }
                    }
                }
                return this.categoryName_field;
            }
            set
            {
                // Writes use a wider test than reads: any non-zero flag value, including a
                // negative one, sends the write to an attached state manager.
                if ((this.OpenAccessEnhancedFlags != 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        // Both the old and the new value go to the state manager, and the backing
                        // field is not assigned here; only without a state manager does the plain
                        // assignment below run.
                        local.setStringField(this, (0 + OpenAccessEnhancedInheritedFieldCount), this.categoryName_field, value);
                        return;
                    }
                }
                this.categoryName_field = value;
            }
        }

        public string description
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
                            return local.getStringField(this, fieldno, this.description_field);
                        }
                    }
                }
                return this.description_field;
            }
            set
            {
                if ((this.OpenAccessEnhancedFlags != 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        local.setStringField(this, (1 + OpenAccessEnhancedInheritedFieldCount), this.description_field, value);
                        return;
                    }
                }
                this.description_field = value;
            }
        }

        /// <summary>
        /// Hides the inherited id so that slot 2 reads and writes go through the state manager,
        /// while the value itself stays in the base class's id.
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
                        // base.id is passed as the old value; slot 2 matches fieldInfo[2], which
                        // points at the base type's id field.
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
        /// Slot 4. Slot 3 (displayOrder_field) has no property and is moved only by the provide and
        /// replace switches.
        /// </summary>
        public Telerik.OpenAccess.TrackedList<MyNamespace.NewType> newTypes
        {
            get
            {
                if ((this.OpenAccessEnhancedFlags > 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        int fieldno = (4 + OpenAccessEnhancedInheritedFieldCount);
                        if ((local.isLoaded(this, fieldno) == false))
                        {
                            // getObjectField returns object, so the result is cast back; a value
                            // of another type would throw InvalidCastException here.
                            return ((Telerik.OpenAccess.TrackedList<MyNamespace.NewType>)(local.getObjectField(this, fieldno, this.newTypes_field)));
                        }
                    }
                }
                return this.newTypes_field;
            }
            set
            {
                if ((this.OpenAccessEnhancedFlags != 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        local.setObjectField(this, (4 + OpenAccessEnhancedInheritedFieldCount), this.newTypes_field, value);
                        return;
                    }
                }
                this.newTypes_field = value;
            }
        }

        /// <summary>
        /// Slot 5, with the same routing as newTypes and a cast to byte[].
        /// </summary>
        public byte[] picture
        {
            get
            {
                if ((this.OpenAccessEnhancedFlags > 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        int fieldno = (5 + OpenAccessEnhancedInheritedFieldCount);
                        if ((local.isLoaded(this, fieldno) == false))
                        {
                            return ((byte[])(local.getObjectField(this, fieldno, this.picture_field)));
                        }
                    }
                }
                return this.picture_field;
            }
            set
            {
                if ((this.OpenAccessEnhancedFlags != 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        local.setObjectField(this, (5 + OpenAccessEnhancedInheritedFieldCount), this.picture_field, value);
                        return;
                    }
                }
                this.picture_field = value;
            }
        }

        /// <summary>
        /// Runs once, before the type is first used. The slot count's static initializer has
        /// already run by then, so the array gets 6 entries.
        /// </summary>
        static CategoryDyn()
        {
            // The array index is the slot number. Reordering entries without changing the
            // accessors and switches would map stored values to the wrong fields.
            System.Reflection.FieldInfo[] fieldInfo = new System.Reflection.FieldInfo[OpenAccessEnhancedSlotCount];
            fieldInfo[0] = typeof(ArtificialFieldsTestWithMetadataContainer.CategoryDyn).GetField("categoryName_field", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)));
            fieldInfo[1] = typeof(ArtificialFieldsTestWithMetadataContainer.CategoryDyn).GetField("description_field", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)));
            // Slot 2 is the id field declared on the generic base type, looked up there with
            // Static added to the binding flags.
            fieldInfo[2] = typeof(Telerik.OpenAccess.RT.ArtificialTypeImpl<int, Telerik.OpenAccess.RT.OID.IntIdentity>).GetField("id", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | (System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance))));
            fieldInfo[3] = typeof(ArtificialFieldsTestWithMetadataContainer.CategoryDyn).GetField("displayOrder_field", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)));
            fieldInfo[4] = typeof(ArtificialFieldsTestWithMetadataContainer.CategoryDyn).GetField("newTypes_field", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)));
            fieldInfo[5] = typeof(ArtificialFieldsTestWithMetadataContainer.CategoryDyn).GetField("picture_field", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)));
            // Assigned after the FieldInfo lookups; until this line runs the value is 0.
            OpenAccessEnhancedInheritedFieldCount = Telerik.OpenAccess.RT.ArtificialTypeImpl<int, Telerik.OpenAccess.RT.OID.IntIdentity>.OpenAccessEnhancedGetManagedFieldCount();
            // Hands the type and its slot-ordered FieldInfo array to the runtime.
            Telerik.OpenAccess.RT.ArtificialBase.Register(typeof(ArtificialFieldsTestWithMetadataContainer.CategoryDyn), fieldInfo, null);
        }

        /// <summary>
        /// Builds an instance for sm by attaching the state manager first and then replacing the
        /// flags, so the flags call runs with sm already in place. The constructor's default list
        /// and array are still set.
        /// </summary>
        public override Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable OpenAccessEnhancedNewInstance(Telerik.OpenAccess.SPI.dataobjects.StateManager sm)
        {
            ArtificialFieldsTestWithMetadataContainer.CategoryDyn instance = new ArtificialFieldsTestWithMetadataContainer.CategoryDyn();
            instance.OpenAccessEnhancedReplaceStateManager(sm);
            instance.OpenAccessEnhancedReplaceFlags();
            return instance;
        }

        /// <summary>
        /// Does the same as the one-argument overload, then copies the key fields from oid so the
        /// id is set before the instance is returned.
        /// </summary>
        public override Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable OpenAccessEnhancedNewInstance(Telerik.OpenAccess.SPI.dataobjects.StateManager sm, object oid)
        {
            ArtificialFieldsTestWithMetadataContainer.CategoryDyn instance = new ArtificialFieldsTestWithMetadataContainer.CategoryDyn();
            instance.OpenAccessEnhancedReplaceStateManager(sm);
            instance.OpenAccessEnhancedReplaceFlags();
            instance.OpenAccessEnhancedCopyKeyFieldsFromObjectId(oid);
            return instance;
        }

        /// <summary>
        /// Pushes one field's current value to the state manager. Subtracting the inherited count
        /// turns the absolute number into a slot; with 3 inherited fields, field 7 becomes slot 4
        /// and sends newTypes_field. Numbers outside 0 to 5 belong to the base and are passed up.
        /// </summary>
        public override void OpenAccessEnhancedProvideField(int fieldNumber)
        {
            switch ((fieldNumber - OpenAccessEnhancedInheritedFieldCount))
            {
                case 0:
                    this.OpenAccessEnhancedStateManager.providedStringField(this, fieldNumber, this.categoryName_field);
                    break;
                case 1:
                    this.OpenAccessEnhancedStateManager.providedStringField(this, fieldNumber, this.description_field);
                    break;
                case 2:
                    // Reads base.id directly rather than the id property, so no state manager call
                    // is triggered.
                    this.OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, base.id);
                    break;
                case 3:
                    this.OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, this.displayOrder_field);
                    break;
                case 4:
                    this.OpenAccessEnhancedStateManager.providedObjectField(this, fieldNumber, this.newTypes_field);
                    break;
                case 5:
                    this.OpenAccessEnhancedStateManager.providedObjectField(this, fieldNumber, this.picture_field);
                    break;
                default:
                    base.OpenAccessEnhancedProvideField(fieldNumber);
                    break;
            }
        }

        /// <summary>
        /// Takes one field's value from the state manager and stores it in the backing field, using
        /// the same slot mapping as OpenAccessEnhancedProvideField. It bypasses the property
        /// setters, so the value does not route back to the state manager.
        /// </summary>
        public override void OpenAccessEnhancedReplaceField(int fieldNumber)
        {
            switch ((fieldNumber - OpenAccessEnhancedInheritedFieldCount))
            {
                case 0:
                    this.categoryName_field = this.OpenAccessEnhancedStateManager.replacingStringField(this, fieldNumber);
                    break;
                case 1:
                    this.description_field = this.OpenAccessEnhancedStateManager.replacingStringField(this, fieldNumber);
                    break;
                case 2:
                    base.id = this.OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
                    break;
                case 3:
                    this.displayOrder_field = this.OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
                    break;
                case 4:
                    // Object values are cast to the field type; a value of another type throws
                    // InvalidCastException.
                    this.newTypes_field = ((Telerik.OpenAccess.TrackedList<MyNamespace.NewType>)(this.OpenAccessEnhancedStateManager.replacingObjectField(this, fieldNumber)));
                    break;
                case 5:
                    this.picture_field = ((byte[])(this.OpenAccessEnhancedStateManager.replacingObjectField(this, fieldNumber)));
                    break;
                default:
                    // Numbers below the inherited count, or at or above it plus 6, are the base
                    // type's fields.
                    base.OpenAccessEnhancedReplaceField(fieldNumber);
                    break;
            }
        }
    }
}
