using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjectEditing;
using System.ComponentModel;
using VeldaBex.Concert.SEMObjects;
using VeldaBex.Concert.StringManagement;

namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls
{
    /// <summary>
    /// Drop-down bound to one property across several objects; shows the shared value, or
    /// DifferentValueDisplayText when the values disagree.
    /// </summary>
    public class SEMObjectComboBox : ComboBox
    {
        public void SetEditingObjects<T>(IEnumerable<T> editingObjects, string fieldName) where T : SEMObjectBase
        {
            // An unknown field name is rejected here, before any state is changed.
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(typeof(T))[fieldName];
            if (propertyDescriptor == null)
            {
                string msgFormat = "Type '{0}' does not contains a property named '{1}'.";
                string msg = string.Format(msgFormat, typeof(T).FullName, fieldName);
                throw new ArgumentException(msg, "fieldName");
            }
            // A null collection becomes an empty array, so RefreshData can read Length without a
            // null check.
            this.EditingObjects = editingObjects == null ? new SEMObjectBase[0] : editingObjects.ToArray();
            this.FieldName = fieldName;
            this.EditingProperty = propertyDescriptor;
            RefreshData();
        }

        private void RefreshData()
        {
            // IsUpdating stays true while the selection is set programmatically, and the finally
            // block resets it even if GetValue throws.
            this.IsUpdating = true;
            try
            {
                object value = null;
                this.IsDifferentValue = false;
                if (this.EditingObjects.Length > 0)
                {
                    value = this.EditingProperty.GetValue(EditingObjects[0]);
                    for (int i = 1; i < this.EditingObjects.Length; i++)
                    {
                        object objValue = this.EditingProperty.GetValue(this.EditingObjects[i]);
                        // object.Equals treats two nulls as equal; the first mismatch stops the
                        // scan.
                        if (!object.Equals(value, objValue))
                        {
                            value = null;
                            this.IsDifferentValue = true;
                            break;
                        }
                    }
                }
                // A null shared value and differing values both clear the selection; only
                // differing values show the placeholder.
                if (value == null)
                {
                    SelectedIndex = -1;
                    if (this.IsDifferentValue) { Text = this.DifferentValueDisplayText; }
                }
                else
                {
                    this.SelectedValue = value;
                    // MemoryValue is only updated when a shared non-null value exists, so it keeps
                    // the previous value otherwise.
                    MemoryValue = value.ToString().ToUpper();
                }
            }
            finally
            {
                this.IsUpdating = false;
            }
        }

        public SEMObjectBase[] EditingObjects { get; private set; }
        public string FieldName { get; private set; }
        private PropertyDescriptor EditingProperty { get; set; }
        public string MemoryValue { get; private set; }

        public string DifferentValueDisplayText
        {
            get { return differentText; }
            set
            {
                // Null is stored as an empty string, and the shown text changes only while values
                // differ.
                string text = value ?? string.Empty;
                if (differentText != text)
                {
                    differentText = text;
                    if (IsDifferentValue)
                    {
                        this.Text = text;
                    }
                }
            }
        }
        private string differentText;
        private bool IsDifferentValue { get; set; }
        protected bool IsUpdating { get; set; }
    }
}
