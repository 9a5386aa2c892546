using System;
using System.Collections.Generic;
using System.Text;

namespace VeldaBex.SEMObjects.Design
{
    /// <summary>
    /// Base of the HTML previews of an object: the template splits into sections at SectionMark,
    /// a subclass fills the value sections, and the preview is the value sections joined in
    /// order.
    /// </summary>
    public abstract class SEMObjectToPreviewBase : SEMObjectToHTMLBase
    {
        /// <summary>
        /// The lock the preview singletons share while they are created.
        /// </summary>
        public static readonly object singletonLock = new object();

        protected Dictionary<string, string> valueSections;

        protected string[] allowabledPropertyValues;

        protected Dictionary<string, string> TemplateSections
        {
            get { return this.templateSections; }
        }

        /// <summary>
        /// How many property values GetSEMObjectPreviousHTML(params string[]) takes.
        /// </summary>
        protected abstract int PropertyValueCount { get; }

        public abstract string GetSEMObjectPreviousHTML(SEMObjectBase semObj);

        public abstract string GetSEMObjectPreviousHTML(params string[] propertyValues);

        protected string[] GetSplitedTemplateSections()
        {
            return this.template.Split(new string[] { SectionMark }, StringSplitOptions.None);
        }

        /// <summary>
        /// Takes the values given, a missing one being empty, up to PropertyValueCount.
        /// </summary>
        protected void EnsurePropertyValues(string[] propertyValues)
        {
            this.allowabledPropertyValues = new string[this.PropertyValueCount];
            for (int i = 0; i < this.allowabledPropertyValues.Length; i++)
            {
                this.allowabledPropertyValues[i] = propertyValues != null && i < propertyValues.Length && propertyValues[i] != null
                    ? propertyValues[i]
                    : string.Empty;
            }
        }

        protected string ValueSectionToString()
        {
            StringBuilder html = new StringBuilder();
            foreach (string section in this.valueSections.Values)
            {
                html.Append(section);
            }
            return html.ToString();
        }
    }
}
