/*
 * Reads plain text from the Windows clipboard and turns it into one keyword per line for pasting.
 * PreparePaste must succeed first. It looks at the system clipboard only when ClipboardEngine
 * holds no copied objects, and it stores the system data object when that object offers text.
 * GetPasteData then reads that stored object, keeps the first tab-separated column of each
 * non-blank line and trims it. The single instance is created lazily with double-checked locking
 * on the type object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using VeldaBex.Concert.SEMObjects;

namespace VeldaBex.Concert.SEMObjectEditing.Clipboard
{
    public class OSClipboard
    {
        private static OSClipboard obj;

        public static OSClipboard GetInstance()
        {
            if (obj == null)
            {
                lock (typeof(OSClipboard))
                {
                    if (obj == null)
                    {
                        obj = new OSClipboard();
                    }
                }
            }
            return obj;
        }


        /// <summary>
        /// Set only by a successful PreparePaste; GetPasteData reads from it.
        /// </summary>
        private IDataObject data;

        private OSClipboard()
        {
            this.data = null;
        }

        public bool PreparePaste()
        {
            // The system clipboard is used only when the in-app engine is empty: zero copied
            // objects and the Default detail type.
            if (ClipboardEngine.CopiedObjects.Count <= 0 && ClipboardEngine.CopiedObjects.DetailType == SEMObjectDetailType.Default)
            {
                try
                {
                    IDataObject _data = System.Windows.Forms.Clipboard.GetDataObject();
                    if (_data != null && _data.GetDataPresent(typeof(string)))
                    {
                        // A failed or non-text check leaves any earlier stored object unchanged.
                        this.data = _data;
                        return true;
                    }
                }
                catch
                {
                    // Any exception while reading the system clipboard is reported as nothing to
                    // paste.
                    return false;
                }
            }
            return false;
        }
        public string[] GetPasteData()
        {
            // Requires a prior successful PreparePaste. A payload that is not a string becomes
            // empty text.
            string text = (this.data.GetData(typeof(string)) as string ?? string.Empty).Trim();
            List<string> keywords = new List<string>();
            if (!string.Empty.Equals(text))
            {
                // Splits on CR LF, bare line feed and bare carriage return, so each pasted line
                // becomes its own entry.
                string[] texts = text.Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);
                int tabidx = 0;
                string tmp;
                foreach (string t in texts)
                {
                    tmp = t.Trim();
                    if (!string.Empty.Equals(tmp))
                    {
                        // The whole line has already been trimmed, so a tab here is never at index
                        // 0 and the kept part is never empty. For example, "shoes\t12\tactive"
                        // yields "shoes".
                        tabidx = tmp.IndexOf('\t');
                        if (tabidx >= 0)
                        {
                            tmp = tmp.Remove(tabidx).Trim();
                        }
                        keywords.Add(tmp);
                    }
                }
            }
            return keywords.ToArray();
        }
    }
}
