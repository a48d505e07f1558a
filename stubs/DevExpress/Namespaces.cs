// Stand-in for the DevExpress WinForms suite: namespaces the files import without using any of their types.
namespace DevExpress.Data { internal class Namespace { } }
namespace DevExpress.Data.Filtering { internal class Namespace { } }
namespace DevExpress.XtraLayout { internal class Namespace { } }
namespace DevExpress.XtraTreeList.Columns { internal class Namespace { } }
namespace DevExpress.XtraTreeList.Nodes { internal class Namespace { } }
