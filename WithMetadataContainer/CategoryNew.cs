/*
 * Makes CategoryNew persistable by routing its six stored values through a StateManager, with each
 * value numbered by a slot index. The static constructor fixes the slot order by reflecting the
 * fields into an array and registering it, and records how many managed fields the base type
 * already owns. Each property and both switch methods turn a local slot into an absolute field
 * number by adding that inherited count. When no state manager is attached, or the flags do not
 * call for it, the properties read and write the plain fields directly.
 */
namespace ArtificialFieldsTestWithMetadataContainer
{
    using System;
    using System.Reflection;
    using Telerik.OpenAccess;
    using Telerik.OpenAccess.RT;
    using Telerik.OpenAccess.RT.OID;
    using Telerik.OpenAccess.SPI.dataobjects;
    
    [PersistentAttribute(IdentityField="id")]
    public class CategoryNew : ArtificialIntIdentity
    {
        /// <summary>
        /// Number of slots this class adds. It must equal the size of the array built in the static
        /// constructor and the number of switch cases below.
        /// </summary>
        private new static readonly int OpenAccessEnhancedSlotCount = 6;
        
        /// <summary>
        /// Set once in the static constructor. It offsets every local slot, so this class's slots
        /// follow the base type's fields.
        /// </summary>
        private new static readonly int OpenAccessEnhancedInheritedFieldCount;
        
        private string categoryName_field;
        
        private string description_field;
        
        private int displayOrder_field;
        
        /// <summary>
        /// Slot 4. The constructor sets it to a new, empty list.
        /// </summary>
        private TrackedList<MyNamespace.NewType> newTypes_field;
        
        /// <summary>
        /// Slot 5. The constructor sets it to a zero-length array, not null.
        /// </summary>
        private byte[] picture_field;
        
        /// <summary>
        /// The array position of each field is its slot number. The properties and both switch
        /// methods hard-code these same numbers, so reordering the array means changing them all.
        /// </summary>
        static CategoryNew() {
            FieldInfo[] fields = new FieldInfo[OpenAccessEnhancedSlotCount];
            fields[0] = typeof(CategoryNew).GetField("categoryName_field", BindingFlags.NonPublic | BindingFlags.Instance);
            fields[1] = typeof(CategoryNew).GetField("description_field", BindingFlags.NonPublic | BindingFlags.Instance);
            // The id value is stored in the generic base type, so it is looked up there with wide
            // binding flags, unlike the other slots, which are this class's own private fields.
            fields[2] = typeof(ArtificialTypeImpl<int, IntIdentity>).GetField("id", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
            fields[3] = typeof(CategoryNew).GetField("displayOrder_field", BindingFlags.NonPublic | BindingFlags.Instance);
            fields[4] = typeof(CategoryNew).GetField("newTypes_field", BindingFlags.NonPublic | BindingFlags.Instance);
            fields[5] = typeof(CategoryNew).GetField("picture_field", BindingFlags.NonPublic | BindingFlags.Instance);
            // For example, if the base reports 3 managed fields, this class's slots become
            // absolute fields 3 to 8.
            OpenAccessEnhancedInheritedFieldCount = ArtificialTypeImpl<int, IntIdentity>.OpenAccessEnhancedGetManagedFieldCount();
            ArtificialBase.Register(typeof(CategoryNew), fields, null);
        }
        
        /// <summary>
        /// Gives the total managed field count, base plus own; with a base count of 3 this returns
        /// 9.
        /// </summary>
        public new static int OpenAccessEnhancedGetManagedFieldCount() {
            return OpenAccessEnhancedInheritedFieldCount + OpenAccessEnhancedSlotCount;
        }
        
        public CategoryNew() {
            // Creates the instance from the field's declared type using its parameterless
            // constructor. The result is the same as a plain `new`, but it is resolved at run
            // time.
            this.newTypes_field = ((TrackedList<MyNamespace.NewType>)(System.Activator.CreateInstance(typeof(CategoryNew).GetField("newTypes_field", BindingFlags.NonPublic | BindingFlags.Instance).FieldType)));
            // For an array type, the extra argument 0 is the length, so this gives an empty byte
            // array.
            this.picture_field = ((byte[])(System.Activator.CreateInstance(typeof(CategoryNew).GetField("picture_field", BindingFlags.NonPublic | BindingFlags.Instance).FieldType, 0)));
        }
        
        public string categoryName {
            get {
                // The getter asks the state manager only when the flags are positive. The setter
                // below acts on any nonzero value, including a negative one.
                if ((OpenAccessEnhancedFlags > 0)) {
                    StateManager sm = OpenAccessEnhancedStateManager;
                    if ((sm != null)) {
                        int index = 0 + OpenAccessEnhancedInheritedFieldCount;
                        // A loaded field is returned straight from the backing field. Only an
                        // unloaded field is fetched through the manager, which receives the
                        // current value and returns the value to use.
                        if ((sm.isLoaded(this, index) == false)) {
                            return sm.getStringField(this, index, this.categoryName_field);
                        }
                    }
                }
                return this.categoryName_field;
            }
            // With a manager attached, the old and new values go to the manager and the method
            // returns, so the backing field is not written here. Without a manager, the field is
            // assigned directly.
            set {
                if ((OpenAccessEnhancedFlags != 0)) {
                    StateManager sm = OpenAccessEnhancedStateManager;
                    if ((sm != null)) {
                        sm.setStringField(this, (0 + OpenAccessEnhancedInheritedFieldCount), this.categoryName_field, value);
                        return;
                    }
                }
                this.categoryName_field = value;
            }
        }
        
        public string description {
            get {
                if ((OpenAccessEnhancedFlags > 0)) {
                    StateManager sm = OpenAccessEnhancedStateManager;
                    if ((sm != null)) {
                        int index = 1 + OpenAccessEnhancedInheritedFieldCount;
                        if ((sm.isLoaded(this, index) == false)) {
                            return sm.getStringField(this, index, this.description_field);
                        }
                    }
                }
                return this.description_field;
            }
            set {
                if ((OpenAccessEnhancedFlags != 0)) {
                    StateManager sm = OpenAccessEnhancedStateManager;
                    if ((sm != null)) {
                        sm.setStringField(this, (1 + OpenAccessEnhancedInheritedFieldCount), this.description_field, value);
                        return;
                    }
                }
                this.description_field = value;
            }
        }
        
        /// <summary>
        /// Hides the inherited id but stores it in the base type's field through the cast,
        /// registered as slot 2.
        /// </summary>
        public new int id {
            get {
                if ((OpenAccessEnhancedFlags > 0)) {
                    StateManager sm = OpenAccessEnhancedStateManager;
                    if ((sm != null)) {
                        int index = 2 + OpenAccessEnhancedInheritedFieldCount;
                        if ((sm.isLoaded(this, index) == false)) {
                            // With a base count of 3, this asks for absolute field 5.
                            return sm.getIntField(this, index, ((ArtificialTypeImpl<int, IntIdentity>)this).id);
                        }
                    }
                }
                return ((ArtificialTypeImpl<int, IntIdentity>)this).id;
            }
            set {
                if ((OpenAccessEnhancedFlags != 0)) {
                    StateManager sm = OpenAccessEnhancedStateManager;
                    if ((sm != null)) {
                        sm.setIntField(this, (2 + OpenAccessEnhancedInheritedFieldCount), ((ArtificialTypeImpl<int, IntIdentity>)this).id, value);
                        return;
                    }
                }
                ((ArtificialTypeImpl<int, IntIdentity>)this).id = value;
            }
        }
        
        /// <summary>
        /// Collection slot 4 goes through the object-field calls, and the result is cast back to
        /// the list type.
        /// </summary>
        public TrackedList<MyNamespace.NewType> newTypes {
            get {
                if ((OpenAccessEnhancedFlags > 0)) {
                    StateManager sm = OpenAccessEnhancedStateManager;
                    if ((sm != null)) {
                        int index = 4 + OpenAccessEnhancedInheritedFieldCount;
                        if ((sm.isLoaded(this, index) == false)) {
                            // The cast fails at run time if the manager returns an object of
                            // another type.
                            return ((TrackedList<MyNamespace.NewType>)(sm.getObjectField(this, index, this.newTypes_field)));
                        }
                    }
                }
                return this.newTypes_field;
            }
            set {
                if ((OpenAccessEnhancedFlags != 0)) {
                    StateManager sm = OpenAccessEnhancedStateManager;
                    if ((sm != null)) {
                        sm.setObjectField(this, (4 + OpenAccessEnhancedInheritedFieldCount), this.newTypes_field, value);
                        return;
                    }
                }
                this.newTypes_field = value;
            }
        }
        
        /// <summary>
        /// Slot 5 also uses the object-field calls. The array reference itself is handed over, not
        /// a copy made here.
        /// </summary>
        public byte[] picture {
            get {
                if ((OpenAccessEnhancedFlags > 0)) {
                    StateManager sm = OpenAccessEnhancedStateManager;
                    if ((sm != null)) {
                        int index = 5 + OpenAccessEnhancedInheritedFieldCount;
                        if ((sm.isLoaded(this, index) == false)) {
                            return ((byte[])(sm.getObjectField(this, index, this.picture_field)));
                        }
                    }
                }
                return this.picture_field;
            }
            set {
                if ((OpenAccessEnhancedFlags != 0)) {
                    StateManager sm = OpenAccessEnhancedStateManager;
                    if ((sm != null)) {
                        sm.setObjectField(this, (5 + OpenAccessEnhancedInheritedFieldCount), this.picture_field, value);
                        return;
                    }
                }
                this.picture_field = value;
            }
        }
        
        /// <summary>
        /// Used by the manager to create a managed instance. The constructor runs first, so the
        /// list and the empty array exist before the manager is attached.
        /// </summary>
        public override PersistenceCapable OpenAccessEnhancedNewInstance(StateManager sm) {
            CategoryNew result = new CategoryNew();
            result.OpenAccessEnhancedReplaceStateManager(sm);
            // Runs after the state manager is attached.
            result.OpenAccessEnhancedReplaceFlags();
            return result;
        }
        
        public override PersistenceCapable OpenAccessEnhancedNewInstance(StateManager sm, object oid) {
            CategoryNew result = new CategoryNew();
            result.OpenAccessEnhancedReplaceStateManager(sm);
            result.OpenAccessEnhancedReplaceFlags();
            // On top of the first overload, this fills the key field from the given object id.
            result.OpenAccessEnhancedCopyKeyFieldsFromObjectId(oid);
            return result;
        }
        
        /// <summary>
        /// Pushes the current value of one absolute field number to the manager, through the typed
        /// call that matches the slot.
        /// </summary>
        public override void OpenAccessEnhancedProvideField(int fieldNumber) {
            // For example, with a base count of 3, field number 7 gives index 4 (newTypes), and
            // field number 2 gives -1, which falls to the default case.
            int fieldIndex = (fieldNumber - OpenAccessEnhancedInheritedFieldCount);
            switch (fieldIndex) {
                case 0:
                    OpenAccessEnhancedStateManager.providedStringField(this, fieldNumber, this.categoryName_field);
                    break;
                case 1:
                    OpenAccessEnhancedStateManager.providedStringField(this, fieldNumber, this.description_field);
                    break;
                case 2:
                    OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, ((ArtificialTypeImpl<int, IntIdentity>)this).id);
                    break;
                // Slot 3 has no property in this class. Its value moves only through this method
                // and the replace method.
                case 3:
                    OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, this.displayOrder_field);
                    break;
                case 4:
                    OpenAccessEnhancedStateManager.providedObjectField(this, fieldNumber, this.newTypes_field);
                    break;
                case 5:
                    OpenAccessEnhancedStateManager.providedObjectField(this, fieldNumber, this.picture_field);
                    break;
                // Any number outside this class's six slots belongs to a base type and is handled
                // there.
                default:
                    base.OpenAccessEnhancedProvideField(fieldNumber);
                    break;
            }
        }
        
        /// <summary>
        /// The reverse of the provide method: it pulls a value from the manager for one absolute
        /// field number and stores it in the matching backing field, bypassing the property logic.
        /// </summary>
        public override void OpenAccessEnhancedReplaceField(int fieldNumber) {
            int fieldIndex = (fieldNumber - OpenAccessEnhancedInheritedFieldCount);
            switch (fieldIndex) {
                case 0:
                    this.categoryName_field = OpenAccessEnhancedStateManager.replacingStringField(this, fieldNumber);
                    break;
                case 1:
                    this.description_field = OpenAccessEnhancedStateManager.replacingStringField(this, fieldNumber);
                    break;
                case 2:
                    ((ArtificialTypeImpl<int, IntIdentity>)this).id = OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
                    break;
                case 3:
                    this.displayOrder_field = OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
                    break;
                case 4:
                    // Object slots come back untyped and are cast. An unexpected type raises an
                    // exception here.
                    this.newTypes_field = ((TrackedList<MyNamespace.NewType>)(OpenAccessEnhancedStateManager.replacingObjectField(this, fieldNumber)));
                    break;
                case 5:
                    this.picture_field = ((byte[])(OpenAccessEnhancedStateManager.replacingObjectField(this, fieldNumber)));
                    break;
                // As in the provide method, field numbers outside this class's slots are passed to
                // the base type.
                default:
                    base.OpenAccessEnhancedReplaceField(fieldNumber);
                    break;
            }
        }
    }
}
