using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Linq;
using VeldaBex.PhoenixManagementObjects;
using VeldaBex.SEMObjectManagement;

namespace VeldaBex.SEMObjects.Design
{
    /// <summary>
    /// Helpers the editor's grids, editors and import share: menu images and command ids, object
    /// lookups, validation and text helpers.
    /// </summary>
    public static partial class SEMObjectDesignUtils
    {
        private static readonly Guid CommandGroup = new Guid("5b7f1e2a-3c4d-4e8f-9a0b-1c2d3e4f5a6b");

        public static readonly CommandID ACTIVE_SEMOBJECT_COMMAND = new CommandID(CommandGroup, 1);
        public static readonly CommandID DELETE_SEMOBJECT_COMMAND = new CommandID(CommandGroup, 2);
        public static readonly CommandID REVERT_SEMOBJECT_COMMAND = new CommandID(CommandGroup, 3);
        public static readonly CommandID REVERT_ACCOUNT_COMMAND = new CommandID(CommandGroup, 4);
        public static readonly CommandID REVERT_CAMPAIGN_COMMAND = new CommandID(CommandGroup, 5);
        public static readonly CommandID REVERT_ADGROUP_COMMAND = new CommandID(CommandGroup, 6);
        public static readonly CommandID REVERT_KEYWORD_COMMAND = new CommandID(CommandGroup, 7);
        public static readonly CommandID REVERT_AD_COMMAND = new CommandID(CommandGroup, 8);
        public static readonly CommandID DELETE_CAMPAIGN_COMMAND = new CommandID(CommandGroup, 9);
        public static readonly CommandID DELETE_ADGROUP_COMMAND = new CommandID(CommandGroup, 10);
        public static readonly CommandID DELETE_KEYWORD_COMMAND = new CommandID(CommandGroup, 11);
        public static readonly CommandID DELETE_AD_COMMAND = new CommandID(CommandGroup, 12);
        public static readonly CommandID ADD_CAMPAIGN_ADGROUP_COMMAND = new CommandID(CommandGroup, 13);
        public static readonly CommandID ADD_ADGROUP_COMMAND = new CommandID(CommandGroup, 14);
        public static readonly CommandID ADD_KEYWORD_COMMAND = new CommandID(CommandGroup, 15);
        public static readonly CommandID ADD_AD_COMMAND = new CommandID(CommandGroup, 16);
        public static readonly CommandID BULK_ADD_ADGROUP_COMMAND = new CommandID(CommandGroup, 17);
        public static readonly CommandID BULK_ADD_KEYWORD_COMMAND = new CommandID(CommandGroup, 18);
        public static readonly CommandID BULK_ADD_AD_COMMAND = new CommandID(CommandGroup, 19);
        public static readonly CommandID BULK_DELETE_KEYWORD_COMMAND = new CommandID(CommandGroup, 20);
        public static readonly CommandID FIND_DUPLICATE_KEYWORD_COMMAND = new CommandID(CommandGroup, 21);
        public static readonly CommandID ADVANCED_URL_COMMAND = new CommandID(CommandGroup, 22);
        public static readonly CommandID ADVANCED_REPLACE_TEXT_COMMAND = new CommandID(CommandGroup, 23);
        public static readonly CommandID ADVANCED_APPEND_TEXT_COMMAND = new CommandID(CommandGroup, 24);
        public static readonly CommandID ADVANCED_BID_COMMAND = new CommandID(CommandGroup, 25);
        public static readonly CommandID ADVANCED_SEARCH_COMMAND = new CommandID(CommandGroup, 26);
        public static readonly CommandID SHOW_PROGRESS_COMMAND = new CommandID(CommandGroup, 27);
        public static readonly CommandID UPLOAD_SEMOBJECT = new CommandID(CommandGroup, 28);
        public static readonly CommandID DOWNLOAD_SEMOBJECT = new CommandID(CommandGroup, 29);
        public static readonly CommandID DOWNLOAD_SEMOBJECT_RECENT_CHANGED = new CommandID(CommandGroup, 30);

        private static Dictionary<ContextMenuImage, Image> dicContextMenuImages;

        /// <summary>
        /// The menu image of each ContextMenuImage; the images themselves did not survive, so each
        /// is a blank 16x16 placeholder.
        /// </summary>
        public static Dictionary<ContextMenuImage, Image> DicContextMenuImages
        {
            get
            {
                if (dicContextMenuImages == null)
                {
                    var images = new Dictionary<ContextMenuImage, Image>();
                    foreach (ContextMenuImage key in Enum.GetValues(typeof(ContextMenuImage)))
                    {
                        images[key] = new Bitmap(16, 16);
                    }
                    dicContextMenuImages = images;
                }
                return dicContextMenuImages;
            }
        }

        public static string ToTitleCase(string text)
        {
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text);
        }

        public static SEMObjectType GetObjectType(SEMObjectDetailType detailType)
        {
            return SEMObjectUtils.GetObjectType(detailType);
        }

        /// <summary>
        /// A sheet of one cell reads as no array or an array of at most one value.
        /// </summary>
        public static bool GetIsOneCell(Array array)
        {
            return array == null || array.Length <= 1;
        }

        /// <summary>
        /// Puts "http://" before a non-empty address that has no http:// or https:// prefix.
        /// </summary>
        public static string AutoHttpPrefix(string url)
        {
            if (string.IsNullOrEmpty(url)
                || url.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                return url;
            }
            return "http://" + url;
        }

        public static bool IsLocked(SEMObjectBase semObject)
        {
            return semObject != null && (semObject.LocalState & SEMObjectState.Locked) == SEMObjectState.Locked;
        }

        /// <summary>
        /// Joins the elements with And; null when there are none.
        /// </summary>
        public static FilterExpression BuildFilter(List<FilterElement> filterElements)
        {
            if (filterElements == null || filterElements.Count == 0)
            {
                return null;
            }
            FilterExpression filter = new FilterExpression(FilterLogicalOperator.And);
            foreach (FilterElement element in filterElements)
            {
                filter.AddFilterElement(element);
            }
            return filter;
        }

        /// <summary>
        /// Sets the property on every selected object; true when any of them changed.
        /// </summary>
        public static bool SetPropertyValue(SelectedObject selectedObject, string propertyName, object value)
        {
            bool changed = false;
            if (selectedObject == null || selectedObject.SEMObjects == null)
            {
                return changed;
            }
            foreach (SEMObjectBase semObject in selectedObject.SEMObjects)
            {
                if (!object.Equals(semObject.GetPropertyValue(propertyName), value))
                {
                    semObject.SetPropertyValue(propertyName, value);
                    changed = true;
                }
            }
            return changed;
        }

        public static IEnumerable<SEMObjectValidationResult> GetSEMObjectValidationResult(SEMObjectBase semObject)
        {
            return SEMObjectManagementManager.Manager.GetObjectValidationErrors(semObject);
        }

        public static void FullValidateBatchObjects(IEnumerable<SEMObjectBase> semObjects)
        {
            SEMObjectManagementManager.Manager.FullValidateObjects(semObjects);
        }

        /// <summary>
        /// Strips a leading "http://" (and "https://" when includeHttps is set), case ignored.
        /// </summary>
        public static string AutoRemoveHttpPrefix(string url, bool includeHttps)
        {
            if (string.IsNullOrEmpty(url))
            {
                return url;
            }
            if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
            {
                return url.Substring("http://".Length);
            }
            if (includeHttps && url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                return url.Substring("https://".Length);
            }
            return url;
        }

        /// <summary>
        /// The length the platform counts: the text's bytes in the Phoenix encoding.
        /// </summary>
        public static int GetByteCount(string text)
        {
            return PhoenixUtility.GetPhoenixEncodingCount(text);
        }

        /// <summary>
        /// The first key whose value is the given one; null when none is.
        /// </summary>
        public static string FindKeyByValue(Dictionary<string, string> dictionary, string value)
        {
            return dictionary.Where(pair => pair.Value == value).Select(pair => pair.Key).FirstOrDefault();
        }

        /// <summary>
        /// A deleted object's row is greyed and struck through; any other row takes the grid's
        /// default style.
        /// </summary>
        public static void SetRowStyle(DataGridViewRow row, DataGridViewCellStyle defaultCellStyle, SEMObjectStatus status)
        {
            if (status == SEMObjectStatus.Deleted)
            {
                DataGridViewCellStyle deletedStyle = new DataGridViewCellStyle(defaultCellStyle);
                deletedStyle.ForeColor = Color.Gray;
                Font font = defaultCellStyle.Font ?? Control.DefaultFont;
                deletedStyle.Font = new Font(font, font.Style | FontStyle.Strikeout);
                row.DefaultCellStyle = deletedStyle;
            }
            else
            {
                row.DefaultCellStyle = defaultCellStyle;
            }
        }
    }
}
