/*
 * CategoryNew is a persistent class whose field reads and writes go through a Telerik OpenAccess
 * state manager whenever one is attached. The static constructor records three field slots (the
 * inherited id, a and newTypes_field) and registers them with ArtificialBase. Slot numbers are
 * offset by the managed field count of ArtificialTypeImpl. Getters ask the state manager for
 * unloaded fields, and setters hand new values to it. ProvideField and ReplaceField copy values
 * out of and into the fields by absolute field number.
 */
namespace ArtificialFieldsTestWithMetadataContainer
{
using System.Reflection;

using Telerik.OpenAccess;
using Telerik.OpenAccess.RT;


	[Persistent(IdentityField="id")]
	public class CategoryNew: ArtificialIntIdentity
	{
#pragma warning disable 1591

		// FIELD DECLARATIONS FOR PERSISTENT FIELDS
		private static readonly int OpenAccessEnhancedSlotCount;
		/// <summary>
		/// Base field count added to each local slot index (0 to 2) to form the absolute field
		/// number; with 4 inherited fields, newTypes becomes field 6.
		/// </summary>
		private static readonly int OpenAccessEnhancedInheritedFieldCount;

		/// <summary>
		/// Has no property, so it is reached only through slot 1 in ProvideField and ReplaceField.
		/// </summary>
		int a;
		TrackedList<MyNamespace.NewType> newTypes_field;

		public static int OpenAccessEnhancedGetManagedFieldCount()
		{
			// Inherited count plus this type's 3 slots, valid only after the static constructor
			// has run.
			return OpenAccessEnhancedInheritedFieldCount + OpenAccessEnhancedSlotCount;
		}

		// GENERATED DEFAULT CONSTRUCTOR
		public CategoryNew()
		{
			// Builds the list from the field's declared type via reflection, so a new object
			// starts with an empty TrackedList rather than null.
			newTypes_field = (TrackedList<MyNamespace.NewType>)System.Activator.CreateInstance(typeof(CategoryNew).GetField("newTypes_field", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FieldType);
		}

		public int id
		{
			set
			{
				// Writes go through the state manager for any nonzero flags, while reads require
				// flags greater than zero; without a manager the value is stored directly.
				if (OpenAccessEnhancedFlags != 0)
				{
					Telerik.OpenAccess.SPI.dataobjects.StateManager openAccessEnhancedSM = OpenAccessEnhancedStateManager;
					if (openAccessEnhancedSM != null)
						openAccessEnhancedSM.setIntField(this, 0 + OpenAccessEnhancedInheritedFieldCount, ((ArtificialTypeImpl<int, Telerik.OpenAccess.RT.OID.IntIdentity>)this).id, value);
					else
						((ArtificialTypeImpl<int, Telerik.OpenAccess.RT.OID.IntIdentity>)this).id = value;
				}
				else
					((ArtificialTypeImpl<int, Telerik.OpenAccess.RT.OID.IntIdentity>)this).id = value;
			}
			get
			{
				if (OpenAccessEnhancedFlags > 0)
				{
					Telerik.OpenAccess.SPI.dataobjects.StateManager openAccessEnhancedSM = OpenAccessEnhancedStateManager;
					if (openAccessEnhancedSM != null)
					{
						int fieldIndex = 0 + OpenAccessEnhancedInheritedFieldCount;
						// Only an unloaded field is fetched from the state manager, with the
						// stored value passed as the fallback; loaded fields return the stored
						// value below.
						if (!openAccessEnhancedSM.isLoaded(this, fieldIndex))
							return openAccessEnhancedSM.getIntField(this, fieldIndex, ((ArtificialTypeImpl<int, Telerik.OpenAccess.RT.OID.IntIdentity>)this).id);
					}
				}

				return ((ArtificialTypeImpl<int, Telerik.OpenAccess.RT.OID.IntIdentity>)this).id;
			}
		}

		public TrackedList<MyNamespace.NewType> newTypes
		{
			get
			{
				if (OpenAccessEnhancedFlags > 0)
				{
					Telerik.OpenAccess.SPI.dataobjects.StateManager openAccessEnhancedSM = OpenAccessEnhancedStateManager;
					if (openAccessEnhancedSM != null)
					{
						// Slot 2, because slot 1 belongs to a.
						int fieldIndex = 2 + OpenAccessEnhancedInheritedFieldCount;
						if (!openAccessEnhancedSM.isLoaded(this, fieldIndex))
							return (TrackedList<MyNamespace.NewType>)openAccessEnhancedSM.getObjectField(this, fieldIndex, newTypes_field);
					}
				}

				return newTypes_field;
			}
			set
			{
				if (OpenAccessEnhancedFlags != 0)
				{
					Telerik.OpenAccess.SPI.dataobjects.StateManager openAccessEnhancedSM = OpenAccessEnhancedStateManager;
					if (openAccessEnhancedSM != null)
						openAccessEnhancedSM.setObjectField(this, 2 + OpenAccessEnhancedInheritedFieldCount, newTypes_field, value);
					else
						newTypes_field = value;
				}
				else
					newTypes_field = value;
			}
		}

		static CategoryNew()
		{
			// The slot order here must match the case numbers in ProvideField and ReplaceField and
			// the indices used by the properties.
			OpenAccessEnhancedSlotCount = 3;
			FieldInfo[] fields = new FieldInfo[OpenAccessEnhancedSlotCount];
			fields[0] = typeof(Telerik.OpenAccess.RT.ArtificialTypeImpl<int, Telerik.OpenAccess.RT.OID.IntIdentity>).GetField("id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
			fields[1] = typeof(CategoryNew).GetField("a", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
			fields[2] = typeof(CategoryNew).GetField("newTypes_field", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
			// Must be set before any property or field-number switch runs, since every slot index
			// is offset by it.
			OpenAccessEnhancedInheritedFieldCount = Telerik.OpenAccess.RT.ArtificialTypeImpl<int, Telerik.OpenAccess.RT.OID.IntIdentity>.OpenAccessEnhancedGetManagedFieldCount();
			Telerik.OpenAccess.RT.ArtificialBase.Register(typeof(CategoryNew), fields, null);
		}

		public override Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable OpenAccessEnhancedNewInstance(Telerik.OpenAccess.SPI.dataobjects.StateManager sm)
		{
			CategoryNew instance = new CategoryNew();
			// The default constructor runs first, so newTypes_field holds an empty list until the
			// state manager replaces it.
			instance.OpenAccessEnhancedReplaceStateManager(sm);
			instance.OpenAccessEnhancedReplaceFlags();
			return instance;
		}

		public override Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable OpenAccessEnhancedNewInstance(Telerik.OpenAccess.SPI.dataobjects.StateManager sm, object oid)
		{
			CategoryNew instance = new CategoryNew();
			instance.OpenAccessEnhancedReplaceStateManager(sm);
			instance.OpenAccessEnhancedReplaceFlags();
			// Fills the key fields from the supplied object id so the new instance carries its
			// identity.
			instance.OpenAccessEnhancedCopyKeyFieldsFromObjectId(oid);
			return instance;
		}

		public override void OpenAccessEnhancedProvideField(int fieldNumber)
		{
			// Subtracting the inherited count maps absolute numbers to local slots: with 4
			// inherited fields, number 5 gives case 1 and hands over a, while numbers below 4 or
			// above 6 fall to the base.
			switch (fieldNumber - OpenAccessEnhancedInheritedFieldCount)
			{
				case 0:
					OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, ((ArtificialTypeImpl<int, Telerik.OpenAccess.RT.OID.IntIdentity>)this).id);
					break;
				case 1:
					OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, a);
					break;
				case 2:
					OpenAccessEnhancedStateManager.providedObjectField(this, fieldNumber,  newTypes_field);
					break;
				default:
					base.OpenAccessEnhancedProvideField(fieldNumber);
					break;
			}
		}

		/// <summary>
		/// Mirrors ProvideField: the state manager supplies each value, which is written straight
		/// into the field, bypassing the property setters.
		/// </summary>
		public override void OpenAccessEnhancedReplaceField(int fieldNumber)
		{
			switch (fieldNumber - OpenAccessEnhancedInheritedFieldCount)
			{
				case 0:
					((ArtificialTypeImpl<int, Telerik.OpenAccess.RT.OID.IntIdentity>)this).id = OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
					break;
				case 1:
					this.a = OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
					break;
				case 2:
					this.newTypes_field = (TrackedList<MyNamespace.NewType>)OpenAccessEnhancedStateManager.replacingObjectField(this, fieldNumber);
					break;
				default:
					base.OpenAccessEnhancedReplaceField(fieldNumber);
					break;
			}
		}

#pragma warning restore 1591
	}
}
