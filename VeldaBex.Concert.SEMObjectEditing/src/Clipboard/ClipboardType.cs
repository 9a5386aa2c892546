/*
 * Enumeration with two members, Copy and Cut, which take the default values 0 and 1.
 */
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjectManagement;
using VeldaBex.Concert.SEMObjectEditing.Utils;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement.Common;
using System.Windows.Forms.Design;

namespace VeldaBex.Concert.SEMObjectEditing.Clipboard
{
  public enum ClipboardType{
    Copy,
    Cut
  }
}
