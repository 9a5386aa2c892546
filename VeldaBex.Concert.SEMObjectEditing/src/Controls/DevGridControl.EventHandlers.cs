/*
 * Two delegate signatures, one for row event arguments and one for cell event arguments.
 */
namespace VeldaBex.Concert.SEMObjectEditing.Controls {
  public delegate void DevGridControlRowEventHandler(object sender, DevGridControlRowEventArgs e);
  
  public delegate void DevGridControlCellEventHandler(object sender, DevGridControlCellEventArgs e);
}
