/*
 * Category is a persistent record with an integer key and two strings. Its public properties send
 * every read and write through static accessors, which defer to an attached StateManager when one
 * is present and otherwise use the backing fields directly. The static constructor registers the
 * type with PersistentClassesRegistry and passes the three backing fields in slot order 0, 1, 2.
 * Those slot numbers reappear in the accessors and in the replace and provide switches. A
 * StateManager is attached through OpenAccessEnhancedReplaceStateManager, and
 * OpenAccessEnhancedReplaceFlags then copies its flags, which decide whether the string accessors
 * consult it. Object identities are IntIdentity values built from, or copied into, categoryID.
 */
using System;
using System.ComponentModel;
using Telerik.OpenAccess;
using Telerik.OpenAccess.FetchOptimization;
using Telerik.OpenAccess.RT.Linq;
using Telerik.OpenAccess.RT.Extent;
using System.Reflection;
using Telerik.OpenAccess.SPI.dataobjects;
namespace ArtificialFieldsTestWithMetadataContainer
{
	public class Category : Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable  
	{
		#region OpenAccess Static Fields and Constructor
		/// <summary>
		/// Never assigned in the shown code, so it stays 0 and every slot number below equals its
		/// local index; for example, description is 2 + 0 = 2.
		/// </summary>
		private static readonly int OpenAccessEnhancedInheritedFieldCount;
		[EditorBrowsable(EditorBrowsableState.Never)]
		static  Category()
		{
			// Three slots, one per entry of the FieldInfo array below;
			// OpenAccessEnhancedGetManagedFieldCount returns this plus the inherited count, giving
			// 3.
			OpenAccessEnhancedSlotCount = 3;

			// Array positions are the slot numbers: categoryID is 0, categoryName is 1 and
			// description is 2, matching the indices in the accessors and switch statements. The
			// lookups are by name, so renaming a field without updating its string leaves a null
			// entry.
			FieldInfo[] OpenAccessEnhancedFieldInfoInstances = new FieldInfo[] { typeof(ArtificialFieldsTestWithMetadataContainer.Category).GetField("categoryID", BindingFlags.Instance | BindingFlags.NonPublic), typeof(ArtificialFieldsTestWithMetadataContainer.Category).GetField("categoryName", BindingFlags.Instance | BindingFlags.NonPublic), typeof(ArtificialFieldsTestWithMetadataContainer.Category).GetField("description", BindingFlags.Instance | BindingFlags.NonPublic)};

			// Registers the type with its field list and a new instance, whose parameterless
			// constructor does nothing beyond the field initializers.
			Telerik.OpenAccess.RT.PersistentClassesRegistry.RegisterType(typeof(Category), OpenAccessEnhancedFieldInfoInstances, null, new Category());
		}
		#endregion

		#region Fields
		
		/// <summary>
		/// Zero until a key is set or copied in from an IntIdentity by
		/// OpenAccessEnhancedCopyKeyFieldsFromObjectId.
		/// </summary>
		private int categoryID  = 0;
		
		private string categoryName;
		
		private string description;

		#endregion

		#region Properties

		/// <summary>
		/// The virtual properties delegate to the static accessors, so state tracking applies to
		/// every caller that goes through them rather than the fields.
		/// </summary>
		public virtual int CategoryID
		{
			get { return OpenAccessEnhancedGetcategoryID(this); }
			set { OpenAccessEnhancedSetcategoryID(this, value); }
		}

		public virtual string CategoryName
		{
			get { return OpenAccessEnhancedGetcategoryName(this); }
			set { OpenAccessEnhancedSetcategoryName(this, value); }
		}

		public virtual string Description
		{
			get { return OpenAccessEnhancedGetdescription(this); }
			set { OpenAccessEnhancedSetdescription(this, value); }
		}

		#endregion
		#region OpenAccess Enhanced Fields
		
		/// <summary>
		/// Excluded from serialization along with the flags, so a deserialized copy has no state
		/// manager and flags 0, and its accessors read and write the fields directly.
		/// </summary>
		[System.NonSerialized]
		protected Telerik.OpenAccess.SPI.dataobjects.StateManager OpenAccessEnhancedStateManager;
		
		
		/// <summary>
		/// Copied from the state manager by OpenAccessEnhancedReplaceFlags. The string getters
		/// consult the manager only when this is positive, and the string setters only when it is
		/// nonzero.
		/// </summary>
		[System.NonSerialized]
		protected short OpenAccessEnhancedFlags;
		
		#endregion

		#region Constructors
		
		public Category()
		{ 
		}
		
		#endregion

		#region OpenAccess IPersistenceCapable Methods
		
		/// <summary>
		/// Each status query returns false when no state manager is attached, so an object built
		/// with new Category() reports itself as neither persistent, transactional, new, dirty nor
		/// deleted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)] 
		public bool OpenAccessEnhancedIsPersistent()
		{
			if (OpenAccessEnhancedStateManager == null)
				return false;
			return OpenAccessEnhancedStateManager.isPersistent(this);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)] 
		public bool OpenAccessEnhancedIsTransactional()
		{
			if (OpenAccessEnhancedStateManager == null)
				return false;
			return OpenAccessEnhancedStateManager.isTransactional(this);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)] 
		public bool OpenAccessEnhancedIsNew()
		{
			if (OpenAccessEnhancedStateManager == null)
				return false;
			return OpenAccessEnhancedStateManager.isNew(this);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)] 
		public bool OpenAccessEnhancedIsDirty(string fieldName)
		{
			if (OpenAccessEnhancedStateManager == null)
				return false;
			return OpenAccessEnhancedStateManager.isDirty(this, fieldName);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)] 
		public bool OpenAccessEnhancedIsDeleted()
		{
			if (OpenAccessEnhancedStateManager == null)
				return false;
			return OpenAccessEnhancedStateManager.isDeleted(this);
		}
		
		/// <summary>
		/// Does nothing when detached, so marking a field dirty has no effect until a state manager
		/// is attached.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)] 
		public void OpenAccessEnhancedMakeDirty(string fieldName)
		{
			if (this.OpenAccessEnhancedStateManager == null)
				return;
			this.OpenAccessEnhancedStateManager.makeDirty(this, fieldName);
		}
		
		/// <summary>
		/// This and the two object-id getters below return null while detached.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)] 
		public Telerik.OpenAccess.SPI.IPersistenceManager OpenAccessEnhancedGetPersistenceManager()
		{
			if (OpenAccessEnhancedStateManager == null)
				return null;
			return OpenAccessEnhancedStateManager.GetPersistenceManager(this);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)] 
		public object OpenAccessEnhancedGetObjectId()
		{
			if (OpenAccessEnhancedStateManager == null)
				return null;
			return OpenAccessEnhancedStateManager.getObjectId(this);
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)] 
		public object OpenAccessEnhancedGetTransactionalObjectId()
		{
			if (OpenAccessEnhancedStateManager == null)
				return null;
			return OpenAccessEnhancedStateManager.getTransactionalObjectId(this);
		}
		#endregion

		#region OpenAccess Enhanced Persistent Field Get/Set Methods
		
		/// <summary>
		/// The key getter reads the field directly, without checking the flags or the state
		/// manager.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)] 	
		public static int OpenAccessEnhancedGetcategoryID(Category _this) 
		{
		
			return _this.categoryID;
		
		}
		
		/// <summary>
		/// Unlike the string setters, this ignores the flags. With a state manager attached it
		/// passes slot 0 and the old and new values to setIntField and does not assign the field
		/// itself; it writes the field only when detached.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)] 	
		public static void OpenAccessEnhancedSetcategoryID(Category _this, int value) 
		{
		
			Telerik.OpenAccess.SPI.dataobjects.StateManager sm = _this.OpenAccessEnhancedStateManager;
			if (sm != null)
				sm.setIntField(_this, 0 + OpenAccessEnhancedInheritedFieldCount, _this.categoryID, value);
			else
				_this.categoryID = value;
		
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)] 	
		public static string OpenAccessEnhancedGetcategoryName(Category _this) 
		{
		
			// For example, flags 1 and an attached manager reporting slot 1 as not loaded return
			// whatever getStringField supplies for slot 1. Flags 0, no manager, or a loaded slot
			// all fall through to the field.
			if ((_this.OpenAccessEnhancedFlags > 0))
			{
				Telerik.OpenAccess.SPI.dataobjects.StateManager sm = _this.OpenAccessEnhancedStateManager;
				if (sm != null)
				{
					int inheritedIndex = 1 + OpenAccessEnhancedInheritedFieldCount;
					if (!sm.isLoaded(_this, inheritedIndex))
						return sm.getStringField(_this, inheritedIndex, _this.categoryName);
				}
			}
			return _this.categoryName;
		
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)] 	
		public static void OpenAccessEnhancedSetcategoryName(Category _this, string value) 
		{
		
			// Any nonzero flag value, including a negative one, sends the write to setStringField
			// with the old and new values and skips the direct assignment.
			if (_this.OpenAccessEnhancedFlags != 0)
			{
				Telerik.OpenAccess.SPI.dataobjects.StateManager sm = _this.OpenAccessEnhancedStateManager;
				if (sm != null)
				{
					sm.setStringField(_this, 1 + OpenAccessEnhancedInheritedFieldCount, _this.categoryName, value);
					return;
				}
			}
			_this.categoryName = value;
		
		}
		
		/// <summary>
		/// Same pattern as the categoryName getter, using slot 2.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)] 	
		public static string OpenAccessEnhancedGetdescription(Category _this) 
		{
		
			if ((_this.OpenAccessEnhancedFlags > 0))
			{
				Telerik.OpenAccess.SPI.dataobjects.StateManager sm = _this.OpenAccessEnhancedStateManager;
				if (sm != null)
				{
					int inheritedIndex = 2 + OpenAccessEnhancedInheritedFieldCount;
					if (!sm.isLoaded(_this, inheritedIndex))
						return sm.getStringField(_this, inheritedIndex, _this.description);
				}
			}
			return _this.description;
		
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)] 	
		public static void OpenAccessEnhancedSetdescription(Category _this, string value) 
		{
		
			if (_this.OpenAccessEnhancedFlags != 0)
			{
				Telerik.OpenAccess.SPI.dataobjects.StateManager sm = _this.OpenAccessEnhancedStateManager;
				if (sm != null)
				{
					sm.setStringField(_this, 2 + OpenAccessEnhancedInheritedFieldCount, _this.description, value);
					return;
				}
			}
			_this.description = value;
		
		}
		#endregion

		#region OpenAccess Enhanced Replace/Provide/Copy Field Methods
		
		/// <summary>
		/// When a manager is already attached, the current one decides the replacement through
		/// replacingStateManager, and its return value is stored, which need not be sm. Otherwise
		/// sm is stored directly.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void OpenAccessEnhancedReplaceStateManager(Telerik.OpenAccess.SPI.dataobjects.StateManager sm)
		{
			if (OpenAccessEnhancedStateManager != null)
				OpenAccessEnhancedStateManager = OpenAccessEnhancedStateManager.replacingStateManager(this, sm);
			else
				OpenAccessEnhancedStateManager = sm;
		}
		
		/// <summary>
		/// Takes absolute slot numbers; subtracting the inherited count maps them to local cases,
		/// so no = 2 sets description from replacingStringField. A state manager must be attached,
		/// because it is dereferenced without a null check.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void OpenAccessEnhancedReplaceField(int no)
		{
			switch (no - OpenAccessEnhancedInheritedFieldCount)
			{
				case 0: this.categoryID = OpenAccessEnhancedStateManager.replacingIntField(this, no);break;
				case 1: this.categoryName = OpenAccessEnhancedStateManager.replacingStringField(this, no);break;
				case 2: this.description = OpenAccessEnhancedStateManager.replacingStringField(this, no);break;
					
				default:
					// Any slot outside 0 to 2 is rejected with MemberAccessException.
					throw new System.MemberAccessException("Internal error: struct slot access (replaceField_invalidSlotNumber, slot=-1)");
			}
		}
		
		/// <summary>
		/// Mirror of OpenAccessEnhancedReplaceField: it pushes the current field value for the slot
		/// to the state manager instead of pulling one from it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void OpenAccessEnhancedProvideField(int no)
		{
			switch (no - OpenAccessEnhancedInheritedFieldCount)
			{
				case 0: this.OpenAccessEnhancedStateManager.providedIntField(this, no, this.categoryID);break;
				case 1: this.OpenAccessEnhancedStateManager.providedStringField(this, no, this.categoryName);break;
				case 2: this.OpenAccessEnhancedStateManager.providedStringField(this, no, this.description);break;
					
				default:
					throw new System.MemberAccessException("Internal error: struct slot access (provideField_invalidSlotNumber, slot=-1)");
			}
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void OpenAccessEnhancedCopyField(int no)
		{
		}
		
		/// <summary>
		/// Does nothing while detached; otherwise lets the state manager prepare the object before
		/// serialization.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void OpenAccessEnhancedPreSerialize()
		{
			if (OpenAccessEnhancedStateManager == null)
				return;
			OpenAccessEnhancedStateManager.preSerialize(this);
		}

		
		/// <summary>
		/// Must follow OpenAccessEnhancedReplaceStateManager, because it returns without changing
		/// the flags while no manager is attached.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void OpenAccessEnhancedReplaceFlags() 
		{
			if (OpenAccessEnhancedStateManager == null)
				return;
			OpenAccessEnhancedFlags = OpenAccessEnhancedStateManager.replacingFlags(this);
		}
		
		/// <summary>
		/// Processes slots in array order. An empty array does nothing, and an invalid slot throws
		/// after the earlier ones have already been replaced.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void OpenAccessEnhancedReplaceFields(int[] fieldNumbers)
		{
			for (int i = 0; i < fieldNumbers.Length; i++)
			{
				OpenAccessEnhancedReplaceField(fieldNumbers[i]);
			}
		}

		/// <summary>
		/// Same iteration for providing; a failure partway through leaves the earlier slots already
		/// provided.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void OpenAccessEnhancedProvideFields(int[] fieldNumbers)
		{
			for (int i = 0; i < fieldNumbers.Length; i++)
			{
				OpenAccessEnhancedProvideField(fieldNumbers[i]);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void OpenAccessEnhancedCopyFields(object param, int[] fieldNumbers)
		{
		}
		#endregion

		#region Managed field registration
		/// <summary>
		/// Assigned only in the static constructor.
		/// </summary>
		private static readonly int OpenAccessEnhancedSlotCount;

		[EditorBrowsable(EditorBrowsableState.Never)] 
		public static int OpenAccessEnhancedGetManagedFieldCount()
		{
			return OpenAccessEnhancedSlotCount + OpenAccessEnhancedInheritedFieldCount;
		}
		#endregion

		#region ObjectId methods
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void OpenAccessEnhancedCopyKeyFieldsToObjectId(object oid)
		{
			Telerik.OpenAccess.RT.OID.IntIdentity idTyped = (Telerik.OpenAccess.RT.OID.IntIdentity)oid;
			throw new System.MemberAccessException("Called CopyKeyFieldsToOjectId with Single Field Id.");
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void OpenAccessEnhancedCopyKeyFieldsToObjectId(Telerik.OpenAccess.SPI.dataobjects.ObjectIdFieldSupplier fieldSupplier, object oid)
		{
		}

		/// <summary>
		/// Takes the key from an IntIdentity; any other object type fails the cast with
		/// InvalidCastException.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void OpenAccessEnhancedCopyKeyFieldsFromObjectId(object oid)
		{
			Telerik.OpenAccess.RT.OID.IntIdentity idTyped = (Telerik.OpenAccess.RT.OID.IntIdentity)oid;
			this.categoryID = idTyped.getKey();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void OpenAccessEnhancedCopyKeyFieldsFromObjectId(Telerik.OpenAccess.SPI.dataobjects.ObjectIdFieldConsumer fieldConsumer, object oid)
		{
		}

		/// <summary>
		/// Builds an identity from the current categoryID, so a key of 42 yields an IntIdentity for
		/// Category with key 42.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object OpenAccessEnhancedNewObjectIdInstance()
		{
			return new Telerik.OpenAccess.RT.OID.IntIdentity(typeof(ArtificialFieldsTestWithMetadataContainer.Category), this.categoryID);
		}

		/// <summary>
		/// Builds the identity from its string form and leaves the parsing to IntIdentity.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object OpenAccessEnhancedNewObjectIdInstance(string str)
		{
			return new Telerik.OpenAccess.RT.OID.IntIdentity(typeof(ArtificialFieldsTestWithMetadataContainer.Category), str);
		}

		/// <summary>
		/// Order matters: attach the manager, then read its flags, which needs the manager in
		/// place, then load the key from oid so the new object carries its identity.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable OpenAccessEnhancedNewInstance(Telerik.OpenAccess.SPI.dataobjects.StateManager sm, object oid)
		{
			ArtificialFieldsTestWithMetadataContainer.Category instance = new ArtificialFieldsTestWithMetadataContainer.Category();
			instance.OpenAccessEnhancedReplaceStateManager(sm);
			instance.OpenAccessEnhancedReplaceFlags();
			instance.OpenAccessEnhancedCopyKeyFieldsFromObjectId(oid);
			return instance;
		}

		/// <summary>
		/// Same as the overload above but without an oid, so categoryID stays 0.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable OpenAccessEnhancedNewInstance(Telerik.OpenAccess.SPI.dataobjects.StateManager sm)
		{
			ArtificialFieldsTestWithMetadataContainer.Category instance = new ArtificialFieldsTestWithMetadataContainer.Category();
			instance.OpenAccessEnhancedReplaceStateManager(sm);
			instance.OpenAccessEnhancedReplaceFlags();
			return instance;
		}
		#endregion
	}
}
