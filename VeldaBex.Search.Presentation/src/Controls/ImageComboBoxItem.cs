namespace VeldaBex.Search.Presentation.Controls
{
    /// <summary>
    /// 带图像的下拉框项
    /// </summary>
    public class ImageComboBoxItem
    {
        /// <summary>
        /// 图像索引
        /// </summary>
        /// <value>The index of the image.</value>
        public int ImageIndex { get; set; }

        /// <summary>
        /// 项文本
        /// </summary>
        /// <value>The text.</value>
        public string Text { get; set; }

        /// <summary>
        /// 项对应的值
        /// </summary>
        /// <value>The value.</value>
        public object Value { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageComboBoxItem"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="value">The value.</param>
        /// <param name="imageIndex">Index of the image.</param>
        public ImageComboBoxItem(string text, object value, int imageIndex)
        {
            Text = text;
            Value = value;
            // The image index points into the 16-pixel image list of the current theme; -1 means
            // no image.
            ImageIndex = imageIndex;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageComboBoxItem"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="value">The value.</param>
        public ImageComboBoxItem(string text, object value)
        {
            Text = text;
            Value = value;
            // -1 tells the combo box to draw no image and to leave out image width when sizing.
            ImageIndex = -1;
        }

        /// <summary>
        /// 对象表示的字符串
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // The combo box shows this text, so a null Text shows as empty.
            return Text;
        }
    }
}
