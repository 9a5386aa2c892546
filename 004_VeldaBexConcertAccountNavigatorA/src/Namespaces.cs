// Namespaces that files of this assembly import and that hold nothing the build has.
namespace VeldaBex.Concert.AccountNavigatorApp.Commands { }
namespace VeldaBex.Concert.Common.Diagnostics { }
namespace VeldaBex.Concert.Common.Versioning { }
namespace VeldaBex.Concert.Core.User.Contexts { }
namespace VeldaBex.Concert.FenvitorManagement { }
namespace VeldaBex.Concert.Processing { }
namespace VeldaBex.Concert.SEMObjectManagement.Filtering { }
namespace VeldaBex.Core { }
namespace veldaBex.Search.Presentation.Containers { }
namespace VeldaBex.Concert.AccountNavigatorApp.Properties { }
