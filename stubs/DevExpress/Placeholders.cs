// Stand-in for DevExpress: namespaces the program names only in using directives. Each holds one internal
// placeholder class so that the directive compiles; nothing in them is used.

namespace DevExpress.Utils.Extensions { internal class NamespacePlaceholder { } }
namespace DevExpress.Utils.Win { internal class NamespacePlaceholder { } }
namespace DevExpress.Utils.Frames { internal class NamespacePlaceholder { } }
namespace DevExpress.Utils.Drawing.Helpers { internal class NamespacePlaceholder { } }
namespace DevExpress.Skins { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraWizard { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraWizard.ViewInfo { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraWaitForm.Localization { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.ViewInfo { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.Repository.Native { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.Printing { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.Frames { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.FixWindowsXP { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.Drawing { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.Design { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.Design.GraphicOptions { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.ColorPickEditControl { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.ColorPickEditControl.Functions { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.ColorPickEditControl.Drawing { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.ButtonPanel { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraBars.InternalItems { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraBars.Helpers { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraBars.FluentDesignSystem { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraBars.Docking2010.Views { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraBars.Docking2010.Views.Tabbed { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraBars.Docking.Helpers { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraNavBar { internal class NamespacePlaceholder { } }
