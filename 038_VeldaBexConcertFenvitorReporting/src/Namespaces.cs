// Namespaces that files of this assembly import and that hold nothing the build has.
namespace VeldaBex.Concert.Core.Binding { }
namespace VeldaBex.Concert.Connector.Models { }
namespace VeldaBex.Concert.Connector.SqlProviders { }
namespace VeldaBex.Concert.Fenvitor.Handlers.Fenvitor { }
namespace VeldaBex.Concert.Reporting.Controls.Internal { }
