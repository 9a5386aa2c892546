/*
 * Matches objects whose LocalState has the DownloadError bit set, whatever other bits are set, and
 * styles them with the "Error" icon and the error font rule.
 */
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class DownloadErrorStatusStyleUpdator : ErrorStatusStyleUpdator
    {
        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            return (targetObject.LocalState & SEMObjectState.DownloadError) == SEMObjectState.DownloadError;
        }

        protected override string StatusName
        {
            get { return "Error"; }
        }
    }

}
