namespace MUnion.ComponentModel { class _p1 {} }
namespace Trigger { class _p2 {} }
namespace ExtensionMethods { class _p3 {} }
namespace ispfwgelements { class _p4 {} }
namespace Pipeline { class _p5 {} }
namespace RalnoZa.UITypeEditors { class _p6 {} }
