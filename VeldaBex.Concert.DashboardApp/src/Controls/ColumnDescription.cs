/*
 * Holds a read-only description of one grid column: display name, bound data property, width,
 * format string, data type, visibility and whether it groups rows. Every value is set once by the
 * public constructor and exposed only through getters, so an instance cannot change after it is
 * built.
 */
using System;

namespace VeldaBex.Concert.DashboardApp.Controls
{
    public class ColumnDescription
    {
        private bool isGroupByColumn;

        private string name = string.Empty;
        private string dataPropertyName = string.Empty;
        private int width = 100;
        private string format = string.Empty;
        private bool visible = true;
        private Type dataType = typeof(string);

        /// <summary>
        /// The field initializers (width 100, visible, string type, empty strings) only last
        /// through this private constructor; the public one overwrites every field, including with
        /// null.
        /// </summary>
        private ColumnDescription() { }

        public ColumnDescription(string name, string property, int width, string format, Type datatype, bool visible, bool isGroup)
        {
            this.name = name;
            this.dataPropertyName = property;
            this.width = width;
            this.format = format;
            this.dataType = datatype;
            this.visible = visible;
            this.isGroupByColumn = isGroup;
        }
        public string Name
        {
            get
            {
                return this.name;
            }
        }
        public string DataPropertyName
        {
            get
            {
                return this.dataPropertyName;
            }
        }
        public int Width
        {
            get
            {
                return this.width;
            }
        }
        public string Format
        {
            get
            {
                return this.format;
            }
        }
        public bool Visible
        {
            get
            {
                return this.visible;
            }
        }

        public bool IsGroupByColumn
        {
            get { return isGroupByColumn; }
        }
        public Type DataType
        {
            get
            {
                // A null datatype passed to the constructor reads back here as string.
                return this.dataType ?? typeof(string);
            }
        }
    }
}
