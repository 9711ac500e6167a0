// Stand-in for namespaces of Telerik OpenAccess ORM and of the Entity Framework that the program's
// files only name in a using. Empty namespaces exist only where they are compiled, so the program's
// project compiles this file.
namespace Telerik.OpenAccess.FetchOptimization { }
namespace Telerik.OpenAccess.RT.Linq { }
namespace Telerik.OpenAccess.RT.Extent { }
namespace Telerik.OpenAccess.RT.Annotations { }
namespace Telerik.OpenAccess.Metadata.Fluent { }
namespace Telerik.OpenAccess.Metadata.Fluent.Advanced { }
namespace System.Data.Objects.DataClasses { }
