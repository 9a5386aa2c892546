/*
 * Edits a conversion tracked by one URL pattern that must contain a star. DownloadData fills the
 * text box from the conversion's destination URLs, UploadData writes the trimmed text back as the
 * only destination URL, and GetErrorMessage checks for blank text and a missing star before
 * deferring to the base checks. Typing in the box raises the editor's own change event.
 */
#region

using System;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.StringManagement.Conversions;
using VeldaBex.Hosting.TrackingObjectModel;

#endregion

namespace VeldaBex.Concert.Conversions.Controls
{
    public partial class TrackingByRegularEditor : TrackingUrlEditor
    {
        public TrackingByRegularEditor()
        {
            InitializeComponent();
        }

        public override void DownloadData()
        {
            base.DownloadData();

            var conv = EditingConversion;
            if (conv == null)
            {
                txtRegular.EditValue = string.Empty;
                return;
            }

            // When DestinationUrls is null the text box keeps whatever it already held.
            if (conv.DestinationUrls != null)
            {
                // Null entries become empty and are skipped; for {" ", "a.com", " *.mail.x "} the
                // result is "*.mail.x", and with no starred entry the box is cleared.
                var url = conv.DestinationUrls.Select((p) => (p ?? string.Empty).Trim())
                                .FirstOrDefault(p => !string.Empty.Equals(p) && p.Contains("*"));
                txtRegular.EditValue = url ?? string.Empty;
            }
        }

        public override void UploadData()
        {
            base.UploadData();

            var conv = EditingConversion;
            if (conv != null)
            {
                var regular = GetRegular();
                // Blank text throws here instead of returning a message; the star rule is not
                // enforced on upload.
                if (string.Empty.Equals(regular))
                {
                    throw new InvalidOperationException(
                        "The regular expression of the conversion with the Regular tracking mode cannot be null.");
                }
                // Replaces the whole list, so any other destination URLs are dropped.
                conv.DestinationUrls = new[] {regular};
            }
        }

        public override string GetErrorMessage()
        {
            var regular = GetRegular();
            if (string.Empty.Equals(regular))
            {
                return SR.GetString("EditConversionForm_RegularRequired");
            }
            if (!regular.Contains('*'))
            {
                return SR.GetString("EditConversionForm_RegularNeedsStar");
            }
            return base.GetErrorMessage();
        }

        private string GetRegular()
        {
            // A non-string EditValue counts as empty.
            var value = txtRegular.EditValue as string ?? string.Empty;
            return value.Trim();
        }

        private void txtRegular_EditValueChanged(object sender, EventArgs e)
        {
            OnEditValueChanged(EventArgs.Empty);
        }
    }
}
