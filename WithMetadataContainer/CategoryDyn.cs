using System;
using Telerik.OpenAccess;
using MyNamespace;

namespace ArtificialFieldsTestWithMetadataContainer
{
    [Persistent(IdentityField = "id")]
    public class CategoryDyn : Telerik.OpenAccess.RT.ArtificialIntIdentity
    {
        private static readonly int OpenAccessEnhancedSlotCount = 6;
    
        private static readonly int OpenAccessEnhancedInheritedFieldCount;
    
        private string a;
    
        private string b;
    
        private int c;
    
        private Telerik.OpenAccess.TrackedList<MyNamespace.NewType> d;
    
        private byte[] e;
    
        public static int OpenAccessEnhancedGetManagedFieldCount()
        {
            return OpenAccessEnhancedInheritedFieldCount + 6;
        }

        public CategoryDyn() : 
                base()
        {
            this.d = ((Telerik.OpenAccess.TrackedList<MyNamespace.NewType>)(System.Activator.CreateInstance(typeof(ArtificialFieldsTestWithMetadataContainer.CategoryDyn).GetField("d", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))).FieldType)));
            this.e = ((byte[])(System.Activator.CreateInstance(typeof(ArtificialFieldsTestWithMetadataContainer.CategoryDyn).GetField("e", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))).FieldType, 0)));
        }

        public string categoryName
        {
            get
            {
                if ((this.OpenAccessEnhancedFlags > 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        int fieldno = (0 + OpenAccessEnhancedInheritedFieldCount);
                        if ((local.isLoaded(this, fieldno) == false))
                        {
                            return local.getStringField(this, fieldno, this.a);
                        }
                    }
                }
                return this.a;
            }
            set
            {
                if ((this.OpenAccessEnhancedFlags != 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        local.setStringField(this, (0 + OpenAccessEnhancedInheritedFieldCount), this.a, value);
                        return;
                    }
                }
                this.a = value;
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
                            return local.getStringField(this, fieldno, this.b);
                        }
                    }
                }
                return this.b;
            }
            set
            {
                if ((this.OpenAccessEnhancedFlags != 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        local.setStringField(this, (1 + OpenAccessEnhancedInheritedFieldCount), this.b, value);
                        return;
                    }
                }
                this.b = value;
            }
        }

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
                            return ((Telerik.OpenAccess.TrackedList<MyNamespace.NewType>)(local.getObjectField(this, fieldno, this.d)));
                        }
                    }
                }
                return this.d;
            }
            set
            {
                if ((this.OpenAccessEnhancedFlags != 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        local.setObjectField(this, (4 + OpenAccessEnhancedInheritedFieldCount), this.d, value);
                        return;
                    }
                }
                this.d = value;
            }
        }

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
                            return ((byte[])(local.getObjectField(this, fieldno, this.e)));
                        }
                    }
                }
                return this.e;
            }
            set
            {
                if ((this.OpenAccessEnhancedFlags != 0))
                {
                    Telerik.OpenAccess.SPI.dataobjects.StateManager local = this.OpenAccessEnhancedStateManager;
                    if ((local != null))
                    {
                        local.setObjectField(this, (5 + OpenAccessEnhancedInheritedFieldCount), this.e, value);
                        return;
                    }
                }
                this.e = value;
            }
        }

        static CategoryDyn()
        {
            System.Reflection.FieldInfo[] fieldInfo = new System.Reflection.FieldInfo[OpenAccessEnhancedSlotCount];
            fieldInfo[0] = typeof(ArtificialFieldsTestWithMetadataContainer.CategoryDyn).GetField("a", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)));
            fieldInfo[1] = typeof(ArtificialFieldsTestWithMetadataContainer.CategoryDyn).GetField("b", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)));
            fieldInfo[2] = typeof(Telerik.OpenAccess.RT.ArtificialTypeImpl<int, Telerik.OpenAccess.RT.OID.IntIdentity>).GetField("id", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | (System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance))));
            fieldInfo[3] = typeof(ArtificialFieldsTestWithMetadataContainer.CategoryDyn).GetField("c", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)));
            fieldInfo[4] = typeof(ArtificialFieldsTestWithMetadataContainer.CategoryDyn).GetField("d", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)));
            fieldInfo[5] = typeof(ArtificialFieldsTestWithMetadataContainer.CategoryDyn).GetField("e", (System.Reflection.BindingFlags.Public | (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)));
            OpenAccessEnhancedInheritedFieldCount = Telerik.OpenAccess.RT.ArtificialTypeImpl<int, Telerik.OpenAccess.RT.OID.IntIdentity>.OpenAccessEnhancedGetManagedFieldCount();
            System.Type parameterType = typeof(ArtificialFieldsTestWithMetadataContainer.CategoryDyn);
            System.Type dynamicType = null;
            Telerik.OpenAccess.RT.ArtificialBase.Register(parameterType, fieldInfo, dynamicType);
        }

        public override Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable OpenAccessEnhancedNewInstance(Telerik.OpenAccess.SPI.dataobjects.StateManager sm)
        {
            ArtificialFieldsTestWithMetadataContainer.CategoryDyn instance = new ArtificialFieldsTestWithMetadataContainer.CategoryDyn();
            instance.OpenAccessEnhancedReplaceStateManager(sm);
            instance.OpenAccessEnhancedReplaceFlags();
            return instance;
        }

        public override Telerik.OpenAccess.SPI.dataobjects.PersistenceCapable OpenAccessEnhancedNewInstance(Telerik.OpenAccess.SPI.dataobjects.StateManager sm, object oid)
        {
            ArtificialFieldsTestWithMetadataContainer.CategoryDyn instance = new ArtificialFieldsTestWithMetadataContainer.CategoryDyn();
            instance.OpenAccessEnhancedReplaceStateManager(sm);
            instance.OpenAccessEnhancedReplaceFlags();
            instance.OpenAccessEnhancedCopyKeyFieldsFromObjectId(oid);
            return instance;
        }

        public override void OpenAccessEnhancedProvideField(int fieldNumber)
        {
            switch ((fieldNumber - OpenAccessEnhancedInheritedFieldCount))
            {
                case 0:
                    this.OpenAccessEnhancedStateManager.providedStringField(this, fieldNumber, this.a);
                    break;
                case 1:
                    this.OpenAccessEnhancedStateManager.providedStringField(this, fieldNumber, this.b);
                    break;
                case 2:
                    this.OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, base.id);
                    break;
                case 3:
                    this.OpenAccessEnhancedStateManager.providedIntField(this, fieldNumber, this.c);
                    break;
                case 4:
                    this.OpenAccessEnhancedStateManager.providedObjectField(this, fieldNumber, this.d);
                    break;
                case 5:
                    this.OpenAccessEnhancedStateManager.providedObjectField(this, fieldNumber, this.e);
                    break;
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
                    this.a = this.OpenAccessEnhancedStateManager.replacingStringField(this, fieldNumber);
                    break;
                case 1:
                    this.b = this.OpenAccessEnhancedStateManager.replacingStringField(this, fieldNumber);
                    break;
                case 2:
                    base.id = this.OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
                    break;
                case 3:
                    this.c = this.OpenAccessEnhancedStateManager.replacingIntField(this, fieldNumber);
                    break;
                case 4:
                    this.d = ((Telerik.OpenAccess.TrackedList<MyNamespace.NewType>)(this.OpenAccessEnhancedStateManager.replacingObjectField(this, fieldNumber)));
                    break;
                case 5:
                    this.e = ((byte[])(this.OpenAccessEnhancedStateManager.replacingObjectField(this, fieldNumber)));
                    break;
                default:
                    base.OpenAccessEnhancedReplaceField(fieldNumber);
                    break;
            }
        }
    }
}
