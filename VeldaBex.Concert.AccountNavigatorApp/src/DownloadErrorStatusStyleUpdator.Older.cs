/*
 * Gives the "Error" style when LocalState shares any bit with DownloadError. The masked value is
 * cast to byte, so only its low eight bits are compared with zero.
 */
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.AccountNavigatorApp.Controls;


namespace VeldaBex.Concert.AccountNavigatorApp
{
    public class DownloadErrorStatusStyleUpdator : ErrorStatusStyleUpdator
    {
        protected override bool CanUpdate(SEMObjectBase targetObject)
        {
            return (byte)(targetObject.LocalState & LocalObjectState.DownloadError) != 0;
        }

        protected override string StatusName
        {
            get
            {
                return "Error";
            }
        }
    }
}
