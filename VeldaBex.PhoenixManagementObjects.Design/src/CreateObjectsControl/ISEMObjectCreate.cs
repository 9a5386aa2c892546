/*
 * Declares one operation that tries to create a SEM object under a given parent, returning success
 * plus a message and the created object.
 */
using System.Windows.Forms;
using VeldaBex.PhoenixManagementObjects;
using VeldaBex.SEMObjects;
using VeldaBex.SEMObjects.Design;
using VeldaBex.SEMObjectManagement;
using com.phoenix.v1;

namespace VeldaBex.PhoenixManagementObjects.Design.CreateObjectsControl
{
    public interface ISEMObjectCreate
    {
        bool TryCreateSEMObject(SEMObjectBase parent, out string message, out SEMObjectBase createdObject);
    }

  
}
