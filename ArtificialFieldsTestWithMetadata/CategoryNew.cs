/*
 * Persistent category entity for Telerik OpenAccess, identified by the inherited id field, holding
 * a name and a tracked list of NewType items.
 */
namespace ArtificialFieldsTestWithMetadataContainer
{
    using MyNamespace;
    using Telerik.OpenAccess;
    using Telerik.OpenAccess.RT;

    [Persistent(IdentityField="id")]
    public class CategoryNew : ArtificialIntIdentity
    {
        private string _catName;
        private int _number;
        private TrackedList<NewType> _newTypes;

        public CategoryNew()
        {
            // Starts each new instance with an empty list, so newTypes is non-null until the
            // setter replaces it.
            _newTypes = new TrackedList<NewType>();
        }

        public string catName
        {
            get { return _catName; }
            set { _catName = value; }
        }

        /// <summary>
        /// Hides the base id but reads and writes the base storage.
        /// </summary>
        public new int id
        {
            get { return base.id; }
            set { base.id = value; }
        }

        public TrackedList<NewType> newTypes
        {
            get { return _newTypes; }
            set { _newTypes = value; }
        }
    }
}
