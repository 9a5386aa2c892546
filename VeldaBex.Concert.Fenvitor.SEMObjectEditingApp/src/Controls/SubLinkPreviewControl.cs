using System.ComponentModel;
using System.Windows.Forms;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// Preview of a sublink ad, as the sublink ad editor shows it: the sponsored-ad previewer,
    /// with the previewed texts and links set through PreviewingSubLink.
    /// </summary>
    public class SubLinkPreviewControl : UserControl
    {
        private readonly FenvitorSubLinkPreviewerBase previewer;

        public SubLinkPreviewControl()
        {
            previewer = SublinkPreviewerFactory.CreatePreviewer(SubLinkPreviewStyle.SponsoredAd);
            previewer.Dock = DockStyle.Fill;
            Controls.Add(previewer);
            PreviewingSubLink = new PreviewingSubLinkInfo(previewer);
        }

        /// <summary>
        /// The device the sublink is previewed for.
        /// </summary>
        public SubLinkPreviewStyleForDevice IsPCorMove { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PreviewingSubLinkInfo PreviewingSubLink { get; private set; }

        /// <summary>
        /// The previewed texts and links, passed on to the previewer.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class PreviewingSubLinkInfo
        {
            private readonly FenvitorSubLinkPreviewerBase previewer;

            internal PreviewingSubLinkInfo(FenvitorSubLinkPreviewerBase previewer)
            {
                this.previewer = previewer;
            }

            public string Title
            {
                get { return previewer.Title; }
                set { previewer.Title = value; }
            }

            public string Description1
            {
                get { return previewer.Description1; }
                set { previewer.Description1 = value; }
            }

            public string ShowUrl
            {
                get { return previewer.ShowUrl; }
                set { previewer.ShowUrl = value; }
            }

            public string LinkUrl
            {
                get { return previewer.LinkUrl; }
                set { previewer.LinkUrl = value; }
            }

            public string SL1Text
            {
                get { return previewer.SL1Text; }
                set { previewer.SL1Text = value; }
            }

            public string SL1URL
            {
                get { return previewer.SL1Url; }
                set { previewer.SL1Url = value; }
            }

            public string SL2Text
            {
                get { return previewer.SL2Text; }
                set { previewer.SL2Text = value; }
            }

            public string SL2URL
            {
                get { return previewer.SL2Url; }
                set { previewer.SL2Url = value; }
            }

            public string SL3Text
            {
                get { return previewer.SL3Text; }
                set { previewer.SL3Text = value; }
            }

            public string SL3URL
            {
                get { return previewer.SL3Url; }
                set { previewer.SL3Url = value; }
            }

            public string SL4Text
            {
                get { return previewer.SL4Text; }
                set { previewer.SL4Text = value; }
            }

            public string SL4URL
            {
                get { return previewer.SL4Url; }
                set { previewer.SL4Url = value; }
            }

            public string SL5Text
            {
                get { return previewer.SL5Text; }
                set { previewer.SL5Text = value; }
            }

            public string SL5URL
            {
                get { return previewer.SL5Url; }
                set { previewer.SL5Url = value; }
            }

            public string SL6Text
            {
                get { return previewer.SL6Text; }
                set { previewer.SL6Text = value; }
            }

            public string SL6URL
            {
                get { return previewer.SL6Url; }
                set { previewer.SL6Url = value; }
            }

            public string SL7Text
            {
                get { return previewer.SL7Text; }
                set { previewer.SL7Text = value; }
            }

            public string SL7URL
            {
                get { return previewer.SL7Url; }
                set { previewer.SL7Url = value; }
            }

            public string SL8Text
            {
                get { return previewer.SL8Text; }
                set { previewer.SL8Text = value; }
            }

            public string SL8URL
            {
                get { return previewer.SL8Url; }
                set { previewer.SL8Url = value; }
            }
        }
    }
}
