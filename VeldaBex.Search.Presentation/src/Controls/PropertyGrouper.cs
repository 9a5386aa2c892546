/*
 * Describes how rows are grouped: a GroupingInfo maps a row to its group value and fills in the
 * group's display text through a cancelable event argument. PropertyGrouper groups by one
 * property's value, read through its PropertyDescriptor.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;

namespace VeldaBex.Search.Presentation.Controls
{
    public class GroupDisplayEventArgs : CancelEventArgs
    {
        public GroupDisplayEventArgs(IGroupRow row, GroupingInfo info)
        {
            Row = row;
            GroupingInfo = info;
        }
        public IGroupRow Row { get; private set; }
        public GroupingInfo GroupingInfo { get; private set; }
        /// <summary>
        /// Read through Row on each access rather than stored.
        /// </summary>
        public object Value { get { return Row.Value; } }
        public string DisplayValue { get; set; }
        public string Header { get; set; }
    }

    public abstract class GroupingInfo
    {
        public abstract object GetGroupValue( object row );

        public virtual bool IsProperty( PropertyDescriptor property )
        {
            return false;
        }
        /// <summary>
        /// By default a name matches when it equals ToString(), which for PropertyGrouper is the
        /// property name.
        /// </summary>
        public virtual bool IsProperty( string name )
        { 
            // Only true if you override
            return name == ToString();
        }
        public virtual void SetDisplayValues( GroupDisplayEventArgs e )
        {
            // A null group value is shown as the text <Null>.
            e.DisplayValue = ( e.Value == null ? "<Null>" : e.Value.ToString() );
        }

    }

    internal class PropertyGrouper : GroupingInfo
    {
        public PropertyDescriptor Property { get; private set; }
        
        public PropertyGrouper( PropertyDescriptor property )
        {
            Property = property;
        }

        public override object GetGroupValue( object row )
        {
            return Property.GetValue( row );
        }

        public override string ToString()
        {
            return Property.Name;
        }
    }
}
