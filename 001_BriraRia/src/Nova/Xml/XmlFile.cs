using System;
using System.Linq;
using System.Xml;

namespace Nova.Xml
{
    /// <summary>
    /// A settings XML file with a known root element, whose elements are found by their position
    /// among their parent's elements.
    /// </summary>
    public class XmlFile
    {
        public enum XmlFileFlag
        {
            /// <summary>Open an existing file to read and change it.</summary>
            ReadWrite,
        }

        private readonly string _fileName;
        private readonly XmlDocument _document = new XmlDocument();

        /// <summary>Opens the file; result tells whether it was read and its root is rootName.</summary>
        public XmlFile(string fileName, XmlFileFlag flag, string rootName, ref bool result)
        {
            _fileName = fileName;
            try
            {
                _document.Load(fileName);
                result = _document.DocumentElement != null && _document.DocumentElement.Name == rootName;
            }
            catch (Exception)
            {
                result = false;
            }
        }

        /// <summary>
        /// Sets the text of the element named name under the element reached from the root by
        /// position: the index-th child, then one child by each position of path (for example 0,
        /// {3} is the fourth child of the first one). The element is added where it isn't there.
        /// </summary>
        public bool ModifyXmlScaleSpecElement(int index, int[] path, string name, string value)
        {
            XmlElement element = _document.DocumentElement;
            foreach (int position in new[] { index }.Concat(path ?? new int[0]))
            {
                XmlElement[] children = element == null ? new XmlElement[0] : element.ChildNodes.OfType<XmlElement>().ToArray();
                if (position < 0 || position >= children.Length)
                {
                    return false;
                }
                element = children[position];
            }
            XmlElement target = element[name] ?? (XmlElement)element.AppendChild(_document.CreateElement(name));
            target.InnerText = value;
            return true;
        }

        public bool SaveXmlFile()
        {
            try
            {
                _document.Save(_fileName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
