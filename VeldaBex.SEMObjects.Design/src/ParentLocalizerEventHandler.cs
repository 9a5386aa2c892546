/*
 * Event handler type in the usual sender-plus-arguments shape, carrying ParentLocalizerEventArgs.
 */
namespace VeldaBex.SEMObjects.Design
{
    public delegate void ParentLocalizerEventHandler(object sender, ParentLocalizerEventArgs e);
}
