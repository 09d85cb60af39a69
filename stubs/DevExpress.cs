// Stand-in for the DevExpress suite, which no registry here serves. It only declares the four
// namespaces that src/WindowLogger.cs imports; no type of them is used, so they stay empty.
namespace DevExpress.Utils { }
namespace DevExpress.XtraEditors { }
namespace DevExpress.XtraEditors.DXErrorProvider { }
namespace DevExpress.XtraLayout.Utils { }
