/*
 * Internal data-access contract that runs a SEMObjectCommand either for one scalar value or for a
 * reader-backed result.
 */
using System;

namespace VeldaBex.SEMObjectManagement
{
    internal interface ISEMDataService
    {
        Object ExecuteScalar(SEMObjectCommand command);

        SEMObjectCommandResult ExecuteReader(SEMObjectCommand command);      
    }
}
