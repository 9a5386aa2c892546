using System;

namespace VeldaBex.Concert.Reporting.Controls.Controls
{
    /// <summary>
    /// class contains description for grid control column
    /// </summary>
    public class ColumnDescription
    {
        /// <summary>
        /// IsGroupByColumn is set only by the public constructor.
        /// </summary>
        private bool isGroupByColumn;

        /// <summary>
        /// Column header
        /// </summary>
        private string name = string.Empty;

        /// <summary>
        /// Binding property
        /// </summary>
        private string dataPropertyName = string.Empty;

        /// <summary>
        /// Width
        /// </summary>
        private int width = 100;

        /// <summary>
        /// Format
        /// </summary>
        private string format = string.Empty;

        /// <summary>
        /// Visible
        /// </summary>
        private bool visible = true;

        /// <summary>
        /// Column data type
        /// </summary>
        private Type dataType = typeof(string);

        /// <summary>
        /// The private parameterless constructor means callers must always supply every column
        /// setting.
        /// </summary>
        private ColumnDescription()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnDescription"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="property">The property.</param>
        /// <param name="width">The width.</param>
        /// <param name="format">The format.</param>
        /// <param name="datatype">The datatype.</param>
        /// <param name="visible">if set to <c>true</c> [visible].</param>
        public ColumnDescription(string name, string property, int width, string format,
            Type datatype, bool visible, bool isGroup)
        {
            // Arguments are stored without validation, so the name, property and format may be
            // null or empty.
            this.name = name;
            this.dataPropertyName = property;
            this.width = width;
            this.format = format;
            this.dataType = datatype;
            this.visible = visible;
            this.isGroupByColumn = isGroup;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Gets the name of the data property.
        /// </summary>
        /// <value>The name of the data property.</value>
        public string DataPropertyName
        {
            get
            {
                return this.dataPropertyName;
            }
        }

        /// <summary>
        /// Gets the width.
        /// </summary>
        /// <value>The width.</value>
        public int Width
        {
            get
            {
                return this.width;
            }
        }

        /// <summary>
        /// Gets the format.
        /// </summary>
        /// <value>The format.</value>
        public string Format
        {
            get
            {
                return this.format;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ColumnDescription"/> is visible.
        /// </summary>
        /// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
        public bool Visible
        {
            get
            {
                return this.visible;
            }
        }

        public bool IsGroupByColumn
        {
            get
            {
                return this.isGroupByColumn;
            }
        }

        /// <summary>
        /// Gets the type of the data.
        /// </summary>
        /// <value>The type of the data.</value>
        public Type DataType
        {

            get
            {
                // A null data type passed to the constructor falls back to string, so this getter
                // never returns null.
                if (this.dataType != null)
                {
                    return this.dataType;
                }
                return typeof(string);
            }
        }
    }//class ColumnDescription :end
}
