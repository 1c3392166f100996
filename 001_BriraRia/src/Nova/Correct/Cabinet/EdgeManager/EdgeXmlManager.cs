/*
 * Keeps the edge file as an in-memory XmlDocument with an EdgeRatios root holding EdgeRatio
 * elements, each carrying a Name and twelve ratio attributes. These attributes map to the
 * EdgeRatioInfo properties of the same names through reflection. Reads scan the in-memory
 * document. Inserts and deletes change it and then save the whole document to the path given at
 * construction, reporting the outcome through errType. After CloseXmlFile, ReadEdgeInfo returns
 * false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Nova.Correct.Cabinet.EdgeManager
{
    /// <summary>
    /// The edge file: an XML file of named edge ratio sets, read, added to and deleted from by
    /// name. The file is written at once on each change.
    /// </summary>
    public class EdgeXmlManager
    {
        public enum EdgeManagerErrorType
        {
            OK,
            /// <summary>
            /// An alias with the same value as OK.
            /// </summary>
            NoError = OK,
            NameExisted,
            NameNotExisted,
            FileError
        }

        private const string Root = "EdgeRatios";
        private const string Item = "EdgeRatio";
        /// <summary>
        /// Each entry must match an EdgeRatioInfo property name exactly, because GetProperty looks
        /// it up by this string. The order matches EdgeRatioString's order.
        /// </summary>
        private static readonly string[] Fields = { "RedTop", "RedBottom", "RedLeft", "RedRight", "GreenTop", "GreenBottom", "GreenLeft", "GreenRight", "BlueTop", "BlueBottom", "BlueLeft", "BlueRight" };
        private readonly string _path;
        private XmlDocument _document;

        /// <summary>Opens the file, or starts an empty one; ok is false when it can't be read.</summary>
        public EdgeXmlManager(string path, out bool ok)
        {
            _path = path;
            _document = new XmlDocument();
            ok = true;
            try
            {
                if (File.Exists(path))
                {
                    _document.Load(path);
                }
                // Handles a missing file, which leaves the document without a root. Nothing is
                // written until the first insert or delete.
                if (_document.DocumentElement == null)
                {
                    _document.AppendChild(_document.CreateElement(Root));
                }
            }
            catch (Exception)
            {
                // An unreadable file is replaced in memory by an empty root. A later successful
                // insert or delete then writes this document over the file.
                _document = new XmlDocument();
                _document.AppendChild(_document.CreateElement(Root));
                ok = false;
            }
        }

        public bool ReadEdgeInfo(out List<EdgeRatioInfo> edgeRatioInfos)
        {
            edgeRatioInfos = new List<EdgeRatioInfo>();
            if (_document == null)
            {
                return false;
            }
            // GetElementsByTagName matches EdgeRatio elements at any depth below the root, not
            // only its direct children.
            foreach (XmlElement element in _document.DocumentElement.GetElementsByTagName(Item))
            {
                EdgeRatioInfo info = new EdgeRatioInfo { EdgeRatioName = element.GetAttribute("Name") };
                foreach (string field in Fields)
                {
                    string value = element.GetAttribute(field);
                    // A missing or empty attribute reads as "1", the same as EdgeRatioInfo's
                    // constructor default.
                    typeof(EdgeRatioInfo).GetProperty(field).SetValue(info, string.IsNullOrEmpty(value) ? "1" : value, null);
                }
                edgeRatioInfos.Add(info);
            }
            return true;
        }

        public bool InsertEdgeInfo(EdgeRatioInfo edgeRatioInfo, ref EdgeManagerErrorType errType)
        {
            // A null info or an empty name is reported as NameNotExisted.
            if (edgeRatioInfo == null || string.IsNullOrEmpty(edgeRatioInfo.EdgeRatioName))
            {
                errType = EdgeManagerErrorType.NameNotExisted;
                return false;
            }
            if (Find(edgeRatioInfo.EdgeRatioName) != null)
            {
                errType = EdgeManagerErrorType.NameExisted;
                return false;
            }
            XmlElement element = _document.CreateElement(Item);
            element.SetAttribute("Name", edgeRatioInfo.EdgeRatioName);
            foreach (string field in Fields)
            {
                element.SetAttribute(field, (string)typeof(EdgeRatioInfo).GetProperty(field).GetValue(edgeRatioInfo, null));
            }
            // The element is appended before the save. If saving fails, it stays in memory, so
            // memory and file then differ.
            _document.DocumentElement.AppendChild(element);
            return Save(ref errType);
        }

        public bool DeleteEdgeByEdgeName(string edgeRatioName, ref EdgeManagerErrorType errType)
        {
            XmlElement element = Find(edgeRatioName);
            if (element == null)
            {
                errType = EdgeManagerErrorType.NameNotExisted;
                return false;
            }
            _document.DocumentElement.RemoveChild(element);
            return Save(ref errType);
        }

        public void CloseXmlFile()
        {
            _document = null;
        }

        /// <summary>
        /// Returns the first element whose Name equals name in an exact, case-sensitive comparison,
        /// in document order; returns null when none matches.
        /// </summary>
        private XmlElement Find(string name)
        {
            foreach (XmlElement element in _document.DocumentElement.GetElementsByTagName(Item))
            {
                if (element.GetAttribute("Name") == name)
                {
                    return element;
                }
            }
            return null;
        }

        private bool Save(ref EdgeManagerErrorType errType)
        {
            // Any exception while writing becomes FileError.
            try
            {
                _document.Save(_path);
                errType = EdgeManagerErrorType.OK;
                return true;
            }
            catch (Exception)
            {
                errType = EdgeManagerErrorType.FileError;
                return false;
            }
        }
    }
}
