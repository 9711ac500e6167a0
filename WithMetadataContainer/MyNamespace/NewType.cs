/*
 * Defines a persistent type with three managed fields: category_field, the inherited id and b. Its
 * accessors go through a StateManager when one is attached and the flags allow it, and use the
 * plain field otherwise. The static constructor lists the fields, works out how many managed
 * fields the base type holds and registers the type. Each field number is the field's local slot
 * plus that inherited count. The provide and replace methods subtract the count and pass any other
 * number to the base, so slot order must match the field list.
 */
namespace MyNamespace
{
    using System;
    using System.Reflection;
    using Telerik.OpenAccess;
    using Telerik.OpenAccess.SPI;
    using Telerik.OpenAccess.SPI.dataobjects;
    using Telerik.OpenAccess.RT;
    using Telerik.OpenAccess.RT.OID;
    
    [PersistentAttribute(IdentityField="id")]
    public class NewType : ArtificialIntIdentity
    {
        /// <summary>
        /// Number of managed fields this class adds. It is set to 3 and must equal the length of
        /// the registered field list.
        /// </summary>
        private static readonly int OpenAccessEnhancedSlotCount;
        /// <summary>
        /// Managed field count of ArtificialTypeImpl&lt;int, IntIdentity&gt;, used as the offset
        /// from local slot to absolute field number.
        /// </summary>
        private static readonly int OpenAccessEnhancedInheritedFieldCount;
        private ArtificialFieldsTestWithMetadataContainer.Category category_field;
        private int b;
        
        /// <summary>
        /// Sum of the inherited and local counts, so a type built on this one can use it as its own
        /// offset, as this class does with its base.
        /// </summary>
        public static int OpenAccessEnhancedGetManagedFieldCount()
        {
            return (OpenAccessEnhancedInheritedFieldCount + OpenAccessEnhancedSlotCount);
        }
        
        public NewType()
        {
        }
        
        public ArtificialFieldsTestWithMetadataContainer.Category category
        {
            get
            {
                // Reads check for a positive flag value, while writes check for any nonzero value.
                if ((OpenAccessEnhancedFlags > 0))
                {
                    StateManager sm = OpenAccessEnhancedStateManager;
                    if ((sm != null))
                    {
                        int index = (0 + OpenAccessEnhancedInheritedFieldCount);
                        // The state manager is asked only for a field it reports as not loaded,
                        // and the current value is passed along. A loaded field is read straight
                        // from the backing field.
                        if ((sm.isLoaded(this, index) == false))
                        {
                            return ((ArtificialFieldsTestWithMetadataContainer.Category)(sm.getObjectField(this, index, this.category_field)));
                        }
                    }
                }
                return this.category_field;
            }
            set
            {
                if ((OpenAccessEnhancedFlags != 0))
                {
                    StateManager sm = OpenAccessEnhancedStateManager;
                    if ((sm != null))
                    {
                        // When a state manager is attached, it is handed both the old and the new
                        // value. The method returns before the backing field is written.
                        sm.setObjectField(this, (0 + OpenAccessEnhancedInheritedFieldCount), this.category_field, value);
                        return;
                    }
                }
                this.category_field = value;
            }
        }

        public int id
        {
            set
            {
                if ((OpenAccessEnhancedFlags != 0))
                {
                    StateManager sm = OpenAccessEnhancedStateManager;
                    if ((sm != null))
                    {
                        // If the inherited count were 2, category would be field 2, id field 3 and
                        // b field 4.
                        sm.setIntField(this, (1 + OpenAccessEnhancedInheritedFieldCount), base.id, value);
                        return;
                    }
                }
                base.id = value;
            }
            get
            {
                if ((OpenAccessEnhancedFlags > 0))
                {
                    StateManager sm = OpenAccessEnhancedStateManager;
                    if ((sm != null))
                    {
                        int index = (1 + OpenAccessEnhancedInheritedFieldCount);
                        if ((sm.isLoaded(this, index) == false))
                        {
                            return sm.getIntField(this, index, base.id);
                        }
                    }
                }
                return base.id;
            }
        }
        
        static NewType()
        {
            OpenAccessEnhancedSlotCount = 3;
            // The array order gives the local slots 0, 1 and 2 that the switch statements below
            // rely on. b has no property, so it is only reached through field numbers.
            FieldInfo[] fields = new FieldInfo[]
            {
                typeof(NewType).GetField("category_field", (BindingFlags.Instance | BindingFlags.NonPublic)),
                typeof(ArtificialTypeImpl<int, IntIdentity>).GetField("id", (BindingFlags.Static | (BindingFlags.Instance | (BindingFlags.Public | BindingFlags.NonPublic)))),
                typeof(NewType).GetField("b", (BindingFlags.Instance | BindingFlags.NonPublic))
            };
            // Set in the static constructor, so the offset exists before any accessor or switch
            // uses it.
            OpenAccessEnhancedInheritedFieldCount = ArtificialTypeImpl<int, IntIdentity>.OpenAccessEnhancedGetManagedFieldCount();
            ArtificialBase.Register(typeof(NewType), fields, null);
        }
        
        public override PersistenceCapable OpenAccessEnhancedNewInstance(StateManager sm)
        {
            NewType result = new NewType();
            // The state manager is attached before the flags are replaced, and both happen before
            // the key fields are copied.
            result.OpenAccessEnhancedReplaceStateManager(sm);
            result.OpenAccessEnhancedReplaceFlags();
            return result;
        }
        
        public override PersistenceCapable OpenAccessEnhancedNewInstance(StateManager sm, object oid)
        {
            NewType result = new NewType();
            result.OpenAccessEnhancedReplaceStateManager(sm);
            result.OpenAccessEnhancedReplaceFlags();
            // Fills the identity fields from the given object id, so the new instance starts out
            // carrying that key.
            result.OpenAccessEnhancedCopyKeyFieldsFromObjectId(oid);
            return result;
        }
        
        public override void OpenAccessEnhancedProvideField(int fieldNumber)
        {
            // Subtracting the inherited count turns an absolute field number into a local slot.
            // Numbers outside 0 to 2 fall through to the default case.
            switch ((fieldNumber - OpenAccessEnhancedInheritedFieldCount))
            {
                case 0:
                    this.OpenAccessEnhancedStateManager.providedObjectField(this, fieldNumber, this.category_field);
                    break;
                case 1:
                    this.OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, base.id);
                    break;
                case 2:
                    this.OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, this.b);
                    break;
                // Inherited fields, whose numbers fall below the offset and give a negative slot,
                // are handled by the base implementation.
                default:
                    base.OpenAccessEnhancedProvideField(fieldNumber);
                    break;
            }
        }
        
        public override void OpenAccessEnhancedReplaceField(int fieldNumber)
        {
            switch ((fieldNumber - OpenAccessEnhancedInheritedFieldCount))
            {
                case 0:
                    this.category_field = ((ArtificialFieldsTestWithMetadataContainer.Category)(this.OpenAccessEnhancedStateManager.replacingObjectField(this, fieldNumber)));
                    break;
                case 1:
                    base.id = this.OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
                    break;
                case 2:
                    this.b = this.OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
                    break;
                // As with providing, any number that is not local goes to the base class, which
                // owns the lower field numbers.
                default:
                    base.OpenAccessEnhancedReplaceField(fieldNumber);
                    break;
            }
        }
    }
}
