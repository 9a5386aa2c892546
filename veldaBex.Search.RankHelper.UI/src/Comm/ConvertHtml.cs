/*
 * Renders an HTML file to an image through an HtmlCapture and keeps the saved image's path in a
 * shared static field. HTMLConvertImage clears that path, subscribes the save handler and then
 * calls Create, while ProduceImagePath only reads the field, so it returns an empty string until
 * the handler has run.
 */
using System;
using System.Drawing;
using System.IO;


namespace veldaBex.Search.RankHelper.UI.Comm
{
    class ConvertHtml
    {

        public class ConvertHTML
        {

            private ConvertHTML()
            {
            }

            private static string SAVEHTMLIMAGE = string.Empty;//储存洗好图片的路径

            /// <summary>
            /// 打开具体html文件，生成图片
            /// </summary>
            /// <param name="htmlPath"></param>
            public static void HTMLConvertImage(string htmlPath)
            {
                // Cleared first so that a path left by an earlier conversion is not returned for
                // this one.
                SAVEHTMLIMAGE = string.Empty;
                HtmlCapture hcap = new HtmlCapture();
                hcap.HtmlImageCapture += new HtmlCapture.HtmlCaptureEvent(hcap_HtmlImageCapture);
                hcap.Create(htmlPath);
            }

            /// <summary>
            /// 生成图片
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="url"></param>
            /// <param name="image"></param>
            private static void hcap_HtmlImageCapture(object sender, Uri url,Bitmap image)
            {
                SAVEHTMLIMAGE = @"E:\demo_Text\FormatApplication\测试文件\ConvertHTML.jpg";
                image.Save(SAVEHTMLIMAGE);
                // The bitmap is disposed here once it has been saved.
                image.Dispose();
            }

            /// <summary>
            /// 结果返回产成议图片文件路径
            /// </summary>
            /// <returns></returns>
            public static string ProduceImagePath()
            {
                return SAVEHTMLIMAGE;
            }
        }



    }
}
