/*
 * Maps CategoryNew as a persistent type whose int identity lives in the base class's id field,
 * plus one private int field a. The static constructor registers both fields and records how many
 * managed fields the base type already has. Managed field numbers are the base count plus a local
 * slot: slot 0 is id and slot 1 is a. The id property and the provide/replace methods route values
 * through the attached state manager, and the provide/replace methods pass any other field number
 * to the base class.
 */
using Telerik.OpenAccess;

namespace ArtificialFieldsTestWithMetadataContainer
{
	[Persistent(IdentityField = "id")]
	public class CategoryNew : Telerik.OpenAccess.RT.ArtificialIntIdentity
	{
		/// <summary>
		/// Managed slot 1: OpenAccessEnhancedProvideField reads it and
		/// OpenAccessEnhancedReplaceField writes it.
		/// </summary>
		int a;
		public CategoryNew()
		{
			
		}

		public int id
		{
			set 
			{
				// With no flags set, or no state manager attached, the value goes straight to
				// base.id.
				if (OpenAccessEnhancedFlags != 0)
				{
					Telerik.OpenAccess.SPI.dataobjects.StateManager stateManager = OpenAccessEnhancedStateManager;
					if (stateManager != null)
					{
						// Passes the old and new values so the state manager can record the
						// change.
						stateManager.setIntField(this, 0 + OpenAccessEnhancedInheritedFieldCount, base.id, value);
					}
					else
					{
						base.id = value;
					}
				}
				else
				{
					base.id = value;
				}
			}
			get
			{
				if (OpenAccessEnhancedFlags > 0)
				{
					Telerik.OpenAccess.SPI.dataobjects.StateManager stateManager = OpenAccessEnhancedStateManager;
					if (stateManager != null)
					{
						int field = 0 + OpenAccessEnhancedInheritedFieldCount;
						// Fields that are already loaded are read locally; otherwise the state
						// manager may supply the value.
						return stateManager.isLoaded(this, field) 
							?  base.id
							: stateManager.getIntField(this, field, base.id);
					}
				}
				return base.id;
			}
		}

		/// <summary>
		/// Must match the number of entries in the static constructor's fieldList.
		/// </summary>
		static readonly private int OpenAccessEnhancedSlotCount = 2;
		static readonly private int OpenAccessEnhancedInheritedFieldCount;
		public static new int OpenAccessEnhancedGetManagedFieldCount()
		{
			return OpenAccessEnhancedInheritedFieldCount + OpenAccessEnhancedSlotCount;
		}

		static CategoryNew()
		{
			// The order here defines slot numbers: index 0 is id and index 1 is a.
			System.Reflection.FieldInfo[] fieldList = new System.Reflection.FieldInfo[OpenAccessEnhancedSlotCount];
			fieldList[0] = typeof(Telerik.OpenAccess.RT.ArtificialTypeImpl<int, Telerik.OpenAccess.RT.OID.IntIdentity>).GetField("id", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance);
			fieldList[1] = typeof(CategoryNew).GetField("a", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			OpenAccessEnhancedInheritedFieldCount = Telerik.OpenAccess.RT.ArtificialTypeImpl<int, Telerik.OpenAccess.RT.OID.IntIdentity>.OpenAccessEnhancedGetManagedFieldCount();
			Telerik.OpenAccess.RT.ArtificialBase.Register(typeof(CategoryNew), fieldList, null);
		}

		public override Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable OpenAccessEnhancedNewInstance(Telerik.OpenAccess.SPI.dataobjects.StateManager sm)
		{
			CategoryNew result = new CategoryNew();
			// The state manager is attached before the flags are set.
			result.OpenAccessEnhancedReplaceStateManager(sm);
			result.OpenAccessEnhancedReplaceFlags();

			return result;
		}
		public override Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable OpenAccessEnhancedNewInstance(Telerik.OpenAccess.SPI.dataobjects.StateManager sm, object oid)
		{
			CategoryNew result = new CategoryNew();
			result.OpenAccessEnhancedReplaceStateManager(sm);
			result.OpenAccessEnhancedReplaceFlags();
			// Fills the key field from the object id passed in.
			result.OpenAccessEnhancedCopyKeyFieldsFromObjectId(oid);
			return result;
		}
		public override void OpenAccessEnhancedProvideField(int fieldNumber)
		{
			// Converts the absolute number to a local slot; with an inherited count of 3,
			// fieldNumber 4 gives slot 1, which is a.
			switch (fieldNumber - OpenAccessEnhancedInheritedFieldCount)
			{
				case 0:
					OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, base.id);
					break;
				case 1:
					OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, a);
					break;
				default:
					// Negative or larger slots belong to the base type.
					base.OpenAccessEnhancedProvideField(fieldNumber);
					break;
			}
		}
		public override void OpenAccessEnhancedReplaceField(int fieldNumber)
		{
			switch (fieldNumber - OpenAccessEnhancedInheritedFieldCount)
			{
				case 0:
					base.id = OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
					break;
				case 1:
					a = OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
					break;
				default:
					base.OpenAccessEnhancedReplaceField(fieldNumber);
					break;
			}
		}
	}
}
