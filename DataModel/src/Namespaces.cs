// Namespaces that files of this part import (the generated ISP code and a few model files) and
// that hold no type this part uses. They are declared here so those imports resolve.
namespace DataModel.Base { }
namespace DataModel.Extensions { }
namespace DataModel.Utilities { }
namespace DataModel.Helpers { }
namespace DataModel.Watch { }
namespace DataModel.Code.ISPCode { }
