// Namespaces that files of this assembly import and that hold nothing the build has.
namespace VeldaBex.Concert.SEMObjects.Entity { }
