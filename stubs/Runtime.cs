// Stand-in for the runtime of Telerik OpenAccess ORM (Telerik.OpenAccess, .RT, .RT.OID, .SPI,
// .SPI.dataobjects), written from this project's callers: the base of the artificial types, the
// registries, the object id, the interfaces of the enhanced classes and a state manager that keeps
// the values of the objects it manages.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using Telerik.OpenAccess.RT.OID;
using Telerik.OpenAccess.SPI;
using Telerik.OpenAccess.SPI.dataobjects;

namespace Telerik.OpenAccess
{
    public class TrackedList<T> : List<T>
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PersistentAttribute : Attribute
    {
        public string IdentityField { get; set; }
    }
}

namespace Telerik.OpenAccess.SPI
{
    public interface IPersistenceManager
    {
    }
}

namespace Telerik.OpenAccess.SPI.dataobjects
{
    public interface PersistenceCapable
    {
        PersistenceCapable OpenAccessEnhancedNewInstance(StateManager sm, object oid);
        void OpenAccessEnhancedReplaceField(int fieldNumber);
    }

    public interface ObjectIdFieldSupplier
    {
    }

    public interface ObjectIdFieldConsumer
    {
    }

    public interface StateManager
    {
        bool isPersistent(PersistenceCapable pc);
        bool isTransactional(PersistenceCapable pc);
        bool isNew(PersistenceCapable pc);
        bool isDirty(PersistenceCapable pc, string fieldName);
        bool isDeleted(PersistenceCapable pc);
        void makeDirty(PersistenceCapable pc, string fieldName);
        IPersistenceManager GetPersistenceManager(PersistenceCapable pc);
        object getObjectId(PersistenceCapable pc);
        object getTransactionalObjectId(PersistenceCapable pc);
        void preSerialize(PersistenceCapable pc);
        StateManager replacingStateManager(PersistenceCapable pc, StateManager sm);
        short replacingFlags(PersistenceCapable pc);
        bool isLoaded(PersistenceCapable pc, int field);
        int getIntField(PersistenceCapable pc, int field, int currentValue);
        string getStringField(PersistenceCapable pc, int field, string currentValue);
        object getObjectField(PersistenceCapable pc, int field, object currentValue);
        void setIntField(PersistenceCapable pc, int field, int currentValue, int newValue);
        void setStringField(PersistenceCapable pc, int field, string currentValue, string newValue);
        void setObjectField(PersistenceCapable pc, int field, object currentValue, object newValue);
        int replacingIntField(PersistenceCapable pc, int field);
        string replacingStringField(PersistenceCapable pc, int field);
        object replacingObjectField(PersistenceCapable pc, int field);
        void providedIntField(PersistenceCapable pc, int field, int currentValue);
        void providedStringField(PersistenceCapable pc, int field, string currentValue);
        void providedObjectField(PersistenceCapable pc, int field, object currentValue);
    }
}

namespace Telerik.OpenAccess.RT.OID
{
    public class IntIdentity
    {
        private readonly int key;

        /// <summary>
        /// The type is dropped in this stub and only the key is kept, whereas the real identity
        /// also records the class it identifies.
        /// </summary>
        public IntIdentity(Type type, int key)
        {
            this.key = key;
        }

        public IntIdentity(Type type, string key) : this(type, int.Parse(key))
        {
        }

        public int getKey()
        {
            return key;
        }
    }
}

namespace Telerik.OpenAccess.RT
{
    public static class PersistentClassesRegistry
    {
        private static readonly Dictionary<Type, PersistenceCapable> prototypes = new Dictionary<Type, PersistenceCapable>();

        /// <summary>
        /// Only the prototype is stored in this stub. The fields and metadataContainerType are
        /// ignored, while the real registry keeps the field metadata of each registered type.
        /// </summary>
        public static void RegisterType(Type type, FieldInfo[] fields, Type metadataContainerType, PersistenceCapable prototype)
        {
            prototypes[type] = prototype;
        }

        internal static PersistenceCapable Prototype(Type type)
        {
            RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            return prototypes[type];
        }
    }

    public static class ArtificialBase
    {
        public static void Register(Type type, FieldInfo[] fields, Type dynamicType)
        {
            PersistentClassesRegistry.RegisterType(type, fields, dynamicType, (PersistenceCapable)Activator.CreateInstance(type));
        }
    }

    public abstract class ArtificialTypeImpl<TKey, TIdentity> : PersistenceCapable
    {
        public TKey id;

        [NonSerialized]
        protected StateManager OpenAccessEnhancedStateManager;

        [NonSerialized]
        protected short OpenAccessEnhancedFlags;

        public static int OpenAccessEnhancedGetManagedFieldCount()
        {
            return 0;
        }

        public virtual PersistenceCapable OpenAccessEnhancedNewInstance(StateManager sm)
        {
            ArtificialTypeImpl<TKey, TIdentity> instance = (ArtificialTypeImpl<TKey, TIdentity>)Activator.CreateInstance(GetType());
            instance.OpenAccessEnhancedReplaceStateManager(sm);
            instance.OpenAccessEnhancedReplaceFlags();
            return instance;
        }

        public virtual PersistenceCapable OpenAccessEnhancedNewInstance(StateManager sm, object oid)
        {
            ArtificialTypeImpl<TKey, TIdentity> instance = (ArtificialTypeImpl<TKey, TIdentity>)OpenAccessEnhancedNewInstance(sm);
            instance.OpenAccessEnhancedCopyKeyFieldsFromObjectId(oid);
            return instance;
        }

        public virtual void OpenAccessEnhancedReplaceStateManager(StateManager sm)
        {
            if (OpenAccessEnhancedStateManager != null)
                OpenAccessEnhancedStateManager = OpenAccessEnhancedStateManager.replacingStateManager(this, sm);
            else
                OpenAccessEnhancedStateManager = sm;
        }

        public virtual void OpenAccessEnhancedReplaceFlags()
        {
            if (OpenAccessEnhancedStateManager == null)
                return;
            OpenAccessEnhancedFlags = OpenAccessEnhancedStateManager.replacingFlags(this);
        }

        public abstract void OpenAccessEnhancedCopyKeyFieldsFromObjectId(object oid);

        public virtual void OpenAccessEnhancedProvideField(int fieldNumber)
        {
            throw new MemberAccessException("Internal error: struct slot access (provideField_invalidSlotNumber, slot=" + fieldNumber + ")");
        }

        public virtual void OpenAccessEnhancedReplaceField(int fieldNumber)
        {
            throw new MemberAccessException("Internal error: struct slot access (replaceField_invalidSlotNumber, slot=" + fieldNumber + ")");
        }
    }

    public class ArtificialIntIdentity : ArtificialTypeImpl<int, IntIdentity>
    {
        public override void OpenAccessEnhancedCopyKeyFieldsFromObjectId(object oid)
        {
            id = ((IntIdentity)oid).getKey();
        }
    }

    // The state manager of the stand-in: it keeps each managed object's values by slot.
    public class ObjectStateManager : StateManager
    {
        private readonly Dictionary<(PersistenceCapable, int), object> values = new Dictionary<(PersistenceCapable, int), object>();

        // The slot that a getter asked for last; the stand-in finds a member's slot through it.
        internal int? askedField;

        private T Held<T>(PersistenceCapable pc, int field, T currentValue)
        {
            return values.TryGetValue((pc, field), out object value) ? (T)value : currentValue;
        }

        /// <summary>
        /// The value is kept here and copied into the object's field at once. Nothing is queued for
        /// the database, unlike the real state manager, which records the change for a later
        /// commit.
        /// </summary>
        private void Set(PersistenceCapable pc, int field, object newValue)
        {
            values[(pc, field)] = newValue;
            pc.OpenAccessEnhancedReplaceField(field);
        }

        /// <summary>
        /// In this stub every object counts as persistent, transactional, clean, not new and not
        /// deleted, and makeDirty does nothing, so no changes are tracked as they are by the real
        /// state manager.
        /// </summary>
        public bool isPersistent(PersistenceCapable pc) { return true; }
        public bool isTransactional(PersistenceCapable pc) { return true; }
        public bool isNew(PersistenceCapable pc) { return false; }
        public bool isDirty(PersistenceCapable pc, string fieldName) { return false; }
        public bool isDeleted(PersistenceCapable pc) { return false; }
        public void makeDirty(PersistenceCapable pc, string fieldName) { }
        /// <summary>
        /// The persistence manager and both object ids come back null in this stub, where the real
        /// state manager returns the object's manager and its identity.
        /// </summary>
        public IPersistenceManager GetPersistenceManager(PersistenceCapable pc) { return null; }
        public object getObjectId(PersistenceCapable pc) { return null; }
        public object getTransactionalObjectId(PersistenceCapable pc) { return null; }
        public void preSerialize(PersistenceCapable pc) { }
        public StateManager replacingStateManager(PersistenceCapable pc, StateManager sm) { return sm; }
        public short replacingFlags(PersistenceCapable pc) { return 1; }

        public bool isLoaded(PersistenceCapable pc, int field)
        {
            askedField = field;
            return values.ContainsKey((pc, field));
        }

        public int getIntField(PersistenceCapable pc, int field, int currentValue) { return Convert.ToInt32(Held<object>(pc, field, currentValue)); }
        public string getStringField(PersistenceCapable pc, int field, string currentValue) { return Held(pc, field, currentValue); }
        public object getObjectField(PersistenceCapable pc, int field, object currentValue) { return Held(pc, field, currentValue); }
        public void setIntField(PersistenceCapable pc, int field, int currentValue, int newValue) { Set(pc, field, newValue); }
        public void setStringField(PersistenceCapable pc, int field, string currentValue, string newValue) { Set(pc, field, newValue); }
        public void setObjectField(PersistenceCapable pc, int field, object currentValue, object newValue) { Set(pc, field, newValue); }
        public int replacingIntField(PersistenceCapable pc, int field) { return Convert.ToInt32(Held<object>(pc, field, null)); }
        public string replacingStringField(PersistenceCapable pc, int field) { return Held<string>(pc, field, null); }
        public object replacingObjectField(PersistenceCapable pc, int field) { return Held<object>(pc, field, null); }
        public void providedIntField(PersistenceCapable pc, int field, int currentValue) { values[(pc, field)] = currentValue; }
        public void providedStringField(PersistenceCapable pc, int field, string currentValue) { values[(pc, field)] = currentValue; }
        public void providedObjectField(PersistenceCapable pc, int field, object currentValue) { values[(pc, field)] = currentValue; }
    }
}
