/*
 * Holds a named set of styles plus image lists, and loads and saves the styles as XML. Styles live
 * in a dictionary keyed by name without regard to case, so adding a style whose name matches an
 * existing one replaces it. Loading scans an XML source for Styles elements and hands each child
 * element to the LoadFromXml of the style type named by the element. Saving writes a Theme root
 * with one Styles element, and each style writes itself, chosen by its StyleType. Image requests
 * are passed on to an Images object. After Dispose the style dictionary is gone, so the style
 * members can no longer be used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using VeldaBex.Search.Presentation.Styles;

namespace VeldaBex.Search.Presentation
{
    /// <summary>
    /// 主题
    /// </summary>
    public sealed class Theme : IDisposable
    {

        #region Fields
        /// <summary>
        /// 样式集合
        /// </summary>
        private Dictionary<string, IStyle> styles;

        /// <summary>
        /// 所有图片
        /// </summary>
        private Images images;

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="Theme"/> class.
        /// </summary>
        public Theme()
        {
            // OrdinalIgnoreCase makes "ToolStrip" and "toolstrip" the same key for both AddStyle
            // and GetStyle.
            styles = new Dictionary<string, IStyle>(StringComparer.OrdinalIgnoreCase);
            images = new Images();
        }

        #endregion

        #region Methods

        /// <summary>
        /// 对象释放
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        private void Dispose(bool disposing)
        {
            // Only the style dictionary is released here. Because it is set to null, any later
            // call that touches styles throws NullReferenceException.
            if (disposing)
            {
                styles.Clear();
                styles = null;
            }
        }

        /// <summary>
        /// 主题中所包含的所有样式
        /// </summary>
        /// <value>The styles.</value>
        public IStyle[] Styles
        {
            // Each call returns a new array, so changing it leaves the theme untouched. The order
            // follows the dictionary's enumeration.
            get { return styles.Values.ToArray(); }
        }

        /// <summary>
        /// 添加样式
        /// </summary>
        /// <param name="style">The style.</param>
        public void AddStyle(IStyle style)
        {

            // The indexer adds or overwrites, so a later style with the same name, ignoring case,
            // replaces the earlier one. A null style throws on reading Name, and a null Name
            // throws from the dictionary.
            this.styles[style.Name] = style;
        }

        /// <summary>
        /// 获取指定名称的样式
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public T GetStyle<T>(string name)
            where T : IStyle
        {
            // Null or empty names skip the lookup and, like unknown names, yield default(T): null
            // for a class, or the zero value for a struct.
            if (!string.IsNullOrEmpty(name))
            {
                IStyle style;
                if (this.styles.TryGetValue(name, out style))
                {
                    // If the stored style is of another type, this cast throws
                    // InvalidCastException instead of returning default.
                    return (T)style;
                }
            }
            return default(T);
        }

        /// <summary>
        /// 添加图片资源
        /// </summary>
        /// <param name="resource">The type.</param>
        public void AddImageResource(Type resource)
        {
            this.images.AddImageResource(resource);
        }

        /// <summary>
        /// Gets the pixel16 image list.
        /// </summary>
        /// <value>The image list.</value>
        public ImageList Pixel16ImageList
        {
            get { return images.Pixel16ImageList; }
        }

        /// <summary>
        /// Gets the pixel32 image list.
        /// </summary>
        /// <value>The pixel32 image list.</value>
        public ImageList Pixel32ImageList
        {
            get { return images.Pixel32ImageList; }
        }

        /// <summary>
        /// 根据图片的名称获取图片
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public Image GetPixel16Image(string name)
        {
            // All three size-named image getters pass the name to the same Images.GetImage lookup.
            return images.GetImage(name);
        }

        /// <summary>
        /// 根据图片的名称获取图片
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public Image GetPixel24Image(string name)
        {
            return images.GetImage(name);
        }

        /// <summary>
        /// 根据图片的名称获取图片
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public Image GetPixel32Image(string name)
        {
            return images.GetImage(name);
        }

        /// <summary>
        /// 获取图片索引
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public int GetPixel16ImageIndex(string name)
        {
            // Index lookups, unlike the image getters, go to a separate Images method for each
            // size.
            return this.images.GetPixel16ImageIndex(name);
        }

        /// <summary>
        /// 获取图片索引
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public int GetPixel24ImageIndex(string name)
        {
            return this.images.GetPixel24ImageIndex(name);
        }

        /// <summary>
        /// 获取图片索引
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public int GetPixel32ImageIndex(string name)
        {
            return this.images.GetPixel32ImageIndex(name);
        }

        /// <summary>
        /// 释放对象占用的所有资源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 从程序集中加载样式
        /// </summary>
        /// <param name="resourceName">The xml file.</param>
        /// <param name="assembly">The assembly.</param>
        public void LoadStyles(string resourceName, Assembly assembly)
        {
            // GetManifestResourceStream returns null for an unknown resource name, and
            // XmlReader.Create then throws ArgumentNullException.
            using (var stream = assembly.GetManifestResourceStream(resourceName))
            {
                using (var reader = XmlReader.Create(stream))
                {
                    // The outer loop only looks for Styles elements. Each one is passed to the
                    // private overload, which reads to its closing tag, and scanning then resumes,
                    // so several Styles elements are all loaded into the same dictionary.
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            switch (reader.Name)
                            {
                                case "Styles":
                                    LoadStyles(reader);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 加载样式文件
        /// </summary>
        /// <param name="file">The file.</param>
        public void LoadStyles(string file)
        {
            // Same scan as the resource overload, but the reader is created from a path or URI
            // instead of an embedded stream.
            using (var reader = XmlReader.Create(file))
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        switch (reader.Name)
                        {
                            case "Styles":
                                LoadStyles(reader);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 保存主题文件
        /// </summary>
        /// <param name="file">The file.</param>
        public void Save(string file)
        {
            // Indentation only affects layout. The saved shape is a Theme root with an optional
            // Styles child, which is the structure both LoadStyles overloads search for.
            var settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(file, settings))
            {
                writer.WriteStartElement("Theme");
                SaveStylesToXml(writer);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// 加载样式
        /// </summary>
        /// <param name="reader">The reader.</param>
        private void LoadStyles(XmlReader reader)
        {
            while (reader.Read())
            {
                // Stops at the closing Styles tag, so the caller's scan resumes after this
                // section.
                if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "Styles")
                    break;
                if (reader.NodeType == XmlNodeType.Element)
                {
                    // Element names are matched case-sensitively, and unrecognized names are
                    // skipped. Each recognized element is handed over with the reader on it, and
                    // the parsed style is stored under its own name, replacing any earlier style
                    // with that name.
                    switch (reader.Name)
                    {
                        case "Menu":
                            this.AddStyle(MenuStyle.LoadFromXml(reader));
                            break;
                        case "ToolStrip":
                            this.AddStyle(ToolStripStyle.LoadFromXml(reader));
                            break;
                        case "GridView":
                            this.AddStyle(GridViewStyle.LoadFromXml(reader));
                            break;
                        case "TabControl":
                            this.AddStyle(TabControlStyle.LoadFromXml(reader));
                            break;
                        case "TreeView":
                            this.AddStyle(TreeViewStyle.LoadFromXml(reader));
                            break;
                        case "Control":
                            this.AddStyle(ControlStyle.LoadFromXml(reader));
                            break;
                        case "Form":
                            this.AddStyle(FormStyle.LoadFromXml(reader));
                            break;
                        case "Button":
                            this.AddStyle(ButtonStyle.LoadFromXml(reader));
                            break;
                        case "SplitContainer":
                            this.AddStyle(SplitContainerStyle.LoadFromXml(reader));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 保存样式到Xml文件
        /// </summary>
        /// <param name="writer">The writer.</param>
        private void SaveStylesToXml(XmlWriter writer)
        {
            // With no styles, no Styles element is written, so the file holds only an empty Theme
            // element.
            if (styles.Count > 0)
            {
                writer.WriteStartElement("Styles");
                foreach (var style in styles.Values)
                {
                    // The switch casts each style to its concrete type by StyleType so that type
                    // writes its own element. A StyleType with no case here writes nothing.
                    switch (style.StyleType)
                    {
                        case StyleType.ToolStrip:
                            ((ToolStripStyle)style).WriteToXml(writer);
                            break;
                        case StyleType.GridView:
                            ((GridViewStyle)style).WriteToXml(writer);
                            break;
                        case StyleType.TabControl:
                            ((TabControlStyle)style).WriteToXml(writer);
                            break;
                        case StyleType.TreeView:
                            ((TreeViewStyle)style).WriteToXml(writer);
                            break;
                        case StyleType.Menu:
                            ((MenuStyle)style).WriteToXml(writer);
                            break;
                        case StyleType.Control:
                            ((ControlStyle)style).WriteToXml(writer);
                            break;
                        case StyleType.Form:
                            ((FormStyle)style).WriteToXml(writer);
                            break;
                        case StyleType.Button:
                            ((ButtonStyle)style).WriteToXml(writer);
                            break;
                        case StyleType.SplitContainer:
                            ((SplitContainerStyle)style).WriteToXml(writer);
                            break;

                    }
                }
                // Closes Styles. The caller closes the Theme root.
                writer.WriteEndElement();
            }
        }

        #endregion
    }
}
