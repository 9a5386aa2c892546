/*
 * Base for HTML renderers. Construction loads the template named by TemplateName from the derived
 * type's assembly resources and starts an empty section map.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace VeldaBex.SEMObjects.Design
{
    public abstract class SEMObjectToHTMLBase
    {
        protected const string SectionMark = "<!--Section-->";

        protected string template;
        protected Dictionary<string, string> templateSections;

        protected abstract string TemplateName
        {
            get;
        }

        /// <summary>
        /// Both Ensure methods are virtual and run from this constructor, before any derived
        /// constructor body. Overrides and TemplateName must therefore not depend on fields that
        /// the derived constructor sets.
        /// </summary>
        protected SEMObjectToHTMLBase()
            : base()
        {
            this.EnsureTemplate();
            this.EnsureTemplateSection();
        }

        protected virtual void EnsureTemplate()
        {
            template = GetTemplateString(this.GetType().Assembly, this.TemplateName);
        }

        protected virtual void EnsureTemplateSection()
        {
            this.templateSections = new Dictionary<string, string>();
        }

        /// <summary>
        /// If the assembly has no resource with that name, the stream is null and the StreamReader
        /// constructor throws ArgumentNullException.
        /// </summary>
        protected static string GetTemplateString(Assembly assembly, string templateName)
        {
            using (StreamReader sr = new StreamReader(assembly.GetManifestResourceStream(templateName)))
            {
                return sr.ReadToEnd();
            }
        }
    }
}
