/*
 * Extension and static helpers for the navigator: tests for which SEM objects may be navigated or
 * expanded, and a mapper that copies a command property value onto a context menu item.
 */
using VeldaBex.Concert.AccountNavigatorApp.Controls;
using VeldaBex.Concert.SEMObjects;
using System.Drawing;

using VeldaBex.Concert.Core.Command;

namespace VeldaBex.Concert.AccountNavigatorApp
{
    static class Utils
    {
        /// <summary>
        /// True only for account and ad-group detail types of the Bd, Google and Fenvitor engines;
        /// campaigns and null give false.
        /// </summary>
        public static bool IsChildrenNavigable(this SEMObjectBase obj)
        {
            bool b = false;
            if (obj != null)
            {
                switch (obj.ObjectDetailType)
                {
                    case SEMObjectDetailType.BdAccount:
                    case SEMObjectDetailType.BdAdGroup:
                    case SEMObjectDetailType.GoogleAccount:
                    case SEMObjectDetailType.GoogleAdGroup:
                    case SEMObjectDetailType.FenvitorAccount:
                    case SEMObjectDetailType.FenvitorAdGroup:
                        b = true;
                        break;
                }
            }

            return b;
        }

        /// <summary>
        /// Null gives false; otherwise the result depends only on the detail type.
        /// </summary>
        public static bool IsNavigable(SEMObjectBase obj)
        {
            return (obj != null) && Utils.IsNavigable(obj.ObjectDetailType);
        }

        public static bool IsNavigable(SEMObjectDetailType detailType)
        {
            // The detail type is first reduced to its general object type, so campaigns of any
            // engine pass here, although IsChildrenNavigable rejects them.
            switch (SEMObjectUtils.GetObjectType(detailType))
            {
                case SEMObjectType.Account:
                case SEMObjectType.AdGroup:
                case SEMObjectType.Campaign:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the menu item property that matches the command property. A null item, or a
        /// property not listed, does nothing.
        /// </summary>
        public static void UpdateCommand(this AccountNavigatorContextMenuItem item, CommandBag.PropertyEnum property, object value)
        {
            if (item != null)
            {
                switch (property)
                {
                    case CommandBag.PropertyEnum.Text:
                        // The value must match the target property: Text and Tooltip expect a
                        // string and SmallImage an Image, the rest a boxed bool. A mismatch throws
                        // InvalidCastException, and null for a bool throws NullReferenceException.
                        item.Text = (string)value;
                        return;
                    case CommandBag.PropertyEnum.Tooltip:
                        item.ToolTipText = (string)value;
                        return;
                    case CommandBag.PropertyEnum.Checked:
                        item.Checked = (bool)value;
                        return;
                    case CommandBag.PropertyEnum.Enabled:
                        item.Enabled = (bool)value;
                        return;
                    case CommandBag.PropertyEnum.SmallImage:
                        item.Image = (Image)value;
                        return;
                    case CommandBag.PropertyEnum.Visible:
                        item.Visible = (bool)value;
                        return;
                }
            }
        }
    }
}
