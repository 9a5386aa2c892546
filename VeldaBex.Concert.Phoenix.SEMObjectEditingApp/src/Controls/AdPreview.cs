/*
 * Declares the preview layouts an ad can be shown in and the targets an edit can be synced to: PC,
 * mobile or both.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;
using VeldaBex.Concert.StringManagement;
using VeldaBex.Concert.Design;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    public enum AdPreviewStyle
    {
        SponsoredAd,
        SponsoredLink,
        SponsoredOnRight,
        SponsoredMAd
    }

    internal enum SyncTarget
    {
        PCAndMobile,
        PC,
        Mobile
    }
}
