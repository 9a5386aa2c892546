/*
 * Builds DevExpress repository editors for grid columns: text, image combo box, calculator, button
 * and hyperlink. Each factory can hook a caller-supplied delegate to the editor's Validating
 * event, wrapping the delegate as a CancelEventHandler. The shorter overloads pass null for any
 * validator or item list they omit, and the full overload then skips that step.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using System;
using VeldaBex.Concert.StringManagement.Fenvitor;
using DevExpress.XtraEditors.Controls;

namespace VeldaBex.Concert.Fenvitor.SEMObjectEditingApp.Wrappers
{

    ///<summary>
    /// 列编辑器创建协助类
    ///</summary>
    public static class ColumnEditors
    {
        ///<summary>
        /// 创建文本列编辑器
        ///</summary>
        public static RepositoryItemTextEdit CreateTextEditor(DefaultBoolean allowNullInput, int maxLength, Action<object, System.ComponentModel.CancelEventArgs> validator)
        {
            var textEditor = new RepositoryItemTextEdit
            {
                AllowNullInput = allowNullInput,
                MaxLength = maxLength,
            };

            // With no validator, no Validating handler is attached and the editor does no extra
            // checking.
            if (validator != null)
            {
                // The lambda adapts the Action to the CancelEventHandler type; setting e.Cancel
                // inside the delegate rejects the edited value.
                textEditor.Validating += new System.ComponentModel.CancelEventHandler(
                    (object sender, System.ComponentModel.CancelEventArgs e)
                       => validator(sender, e));
            }

            return textEditor;
        }

        /// <summary>
        /// Same as the full overload but with no validation hook.
        /// </summary>
        public static RepositoryItemTextEdit CreateTextEditor(DefaultBoolean allowNullInput, int maxLength)
        {
            return CreateTextEditor(allowNullInput, maxLength, null);
        }

        ///<summary>
        /// 创建组合框编辑器
        ///</summary>
        public static RepositoryItemImageComboBox CreateComboBoxEditor(TextEditStyles textEditStyle, Action<object, System.ComponentModel.CancelEventArgs> validator, ImageComboBoxItem[] items)
        {
            RepositoryItemImageComboBox comboboxEditor = new RepositoryItemImageComboBox { TextEditStyle = textEditStyle };

            // A null or empty array leaves the combo box with no items.
            if (items != null && items.Length > 0)
                comboboxEditor.Items.AddRange(items);

            if (validator != null)
            {
                comboboxEditor.Validating += new System.ComponentModel.CancelEventHandler(
                   (object sender, System.ComponentModel.CancelEventArgs e)
                       => validator(sender, e));
            }

            return comboboxEditor;
        }

        /// <summary>
        /// The three short overloads below all route to the full combo box factory, passing null
        /// for whatever they leave out.
        /// </summary>
        public static RepositoryItemImageComboBox CreateComboBoxEditor(TextEditStyles textEditStyle)
        {
            return CreateComboBoxEditor(textEditStyle, null, null);
        }

        public static RepositoryItemImageComboBox CreateComboBoxEditor(TextEditStyles textEditStyle,Action<object, System.ComponentModel.CancelEventArgs> validator)
        {
            return CreateComboBoxEditor(textEditStyle, validator, null);
        }

        public static RepositoryItemImageComboBox CreateComboBoxEditor(TextEditStyles textEditStyle, ImageComboBoxItem[] items)
        {
            return CreateComboBoxEditor(textEditStyle, null, items);
        }

        /// <summary>
        /// Precision sets how many decimal digits the calculator editor keeps. Unlike the text and
        /// combo box factories, this one attaches the validator without a null check.
        /// </summary>
        public static RepositoryItemCalcEdit CreateNumberEditor(int precision, Action<object, System.ComponentModel.CancelEventArgs> validator)
        {
            RepositoryItemCalcEdit numberEditor = new RepositoryItemCalcEdit()
            {
                Precision = precision
            };
            numberEditor.Validating += new System.ComponentModel.CancelEventHandler((object sender, System.ComponentModel.CancelEventArgs e) => validator(sender, e));
            return numberEditor;
        }

        /// <summary>
        /// The click delegate is converted to an EventHandler and fired on the editor's Click
        /// event. The validator is wrapped the same way as in the other factories.
        /// </summary>
        public static RepositoryItemButtonEdit CreateButtonEditor(Action<object, EventArgs> click, Action<object, System.ComponentModel.CancelEventArgs> validator)
        {
            RepositoryItemButtonEdit editor = new RepositoryItemButtonEdit();
            editor.Click += new EventHandler(click);
            editor.Validating += new System.ComponentModel.CancelEventHandler((object sender, System.ComponentModel.CancelEventArgs e) => validator(sender, e));
            return editor;
        }

        /// <summary>
        /// Follows the same pattern as CreateButtonEditor, but for a hyperlink editor.
        /// </summary>
        public static RepositoryItemHyperLinkEdit CreateHypeLinkEditor(Action<object, EventArgs> click, Action<object, System.ComponentModel.CancelEventArgs> validator)
        {
            RepositoryItemHyperLinkEdit editor = new RepositoryItemHyperLinkEdit();
            editor.Click += new EventHandler(click);
            editor.Validating += new System.ComponentModel.CancelEventHandler((object sender, System.ComponentModel.CancelEventArgs e) => validator(sender, e));
            return editor;
        }
    }
}
