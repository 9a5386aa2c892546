/*
 * Declares internal delegates that turn the current row of an IDataReader into a SEM object, a
 * simple object or a validation result.
 */
using System.Data;
using VeldaBex.SEMObjects;

namespace VeldaBex.SEMObjectManagement
{
    internal delegate SEMObjectBase SEMObjectBuilder(IDataReader reader, SEMObjectDetailType type, bool hasPerfData);
    internal delegate SEMSimpleObject SEMSimpleObjectBuilder(IDataReader reader);
    internal delegate SEMObjectValidationResult SEMValidationResultBuilder(IDataReader reader);
}
