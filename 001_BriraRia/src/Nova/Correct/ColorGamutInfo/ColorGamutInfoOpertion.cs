using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Nova.Correct.ColorGamutInfo
{
    /// <summary>
    /// Reads and writes colour gamut files. The public colour gamut file holds one Public element
    /// and a Batch element per batch (named zone); a target file (.lxy) holds an ExtendCG element.
    /// Each element carries the nine values of a <see cref="ColorGamut"/> as attributes.
    /// </summary>
    public class ColorGamutInfoOpertion
    {
        private static readonly string[] Names = { "RedLum", "RedCx", "RedCy", "GreenLum", "GreenCx", "GreenCy", "BlueLum", "BlueCx", "BlueCy" };

        /// <summary>
        /// Writes the batch gamuts and the public gamut to path; false when the file can't be
        /// written.
        /// </summary>
        public bool ExportColorGamut(Dictionary<string, ColorGamut> batchGamut, ColorGamut publicGamut, string path)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("ColorGamutConfig");
                doc.AppendChild(root);
                root.AppendChild(ToElement(doc, "Public", publicGamut));
                foreach (KeyValuePair<string, ColorGamut> batch in batchGamut)
                {
                    XmlElement element = ToElement(doc, "Batch", batch.Value);
                    element.SetAttribute("Name", batch.Key);
                    root.AppendChild(element);
                }
                doc.Save(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the batch gamuts of the public colour gamut file, keyed by batch name.
        /// </summary>
        public bool GetBatchColorGamut(string path, out Dictionary<string, ColorGamut> batchGamut)
        {
            batchGamut = new Dictionary<string, ColorGamut>();
            XmlDocument doc = Load(path);
            if (doc == null)
            {
                return false;
            }
            foreach (XmlElement element in doc.DocumentElement.GetElementsByTagName("Batch"))
            {
                ColorGamut gamut = FromElement(element);
                if (gamut == null)
                {
                    return false;
                }
                batchGamut[element.GetAttribute("Name")] = gamut;
            }
            return true;
        }

        /// <summary>
        /// Reads the public gamut of the public colour gamut file.
        /// </summary>
        public bool GetTargetColorGamut(string path, out ColorGamut publicGamut)
        {
            publicGamut = ReadSingle(path, "Public");
            return publicGamut != null;
        }

        /// <summary>
        /// Reads a target file. With isNeedExtend the file must hold the extended gamut;
        /// without, a file lacking it gives an info whose ExtendCG is null.
        /// </summary>
        public bool GetExtendCoefResult(string path, bool isNeedExtend, out ColorGamutInfo info)
        {
            info = null;
            if (Load(path) == null)
            {
                return false;
            }
            info = new ColorGamutInfo();
            info.ExtendCG = ReadSingle(path, "ExtendCG");
            return info.ExtendCG != null || !isNeedExtend;
        }

        private static ColorGamut ReadSingle(string path, string name)
        {
            XmlDocument doc = Load(path);
            if (doc == null)
            {
                return null;
            }
            XmlNodeList list = doc.DocumentElement.GetElementsByTagName(name);
            return list.Count == 0 ? null : FromElement((XmlElement)list[0]);
        }

        private static XmlDocument Load(string path)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static XmlElement ToElement(XmlDocument doc, string name, ColorGamut gamut)
        {
            XmlElement element = doc.CreateElement(name);
            double[] values = { gamut.RedLum, gamut.RedCx, gamut.RedCy, gamut.GreenLum, gamut.GreenCx, gamut.GreenCy, gamut.BlueLum, gamut.BlueCx, gamut.BlueCy };
            for (int i = 0; i < Names.Length; i++)
            {
                element.SetAttribute(Names[i], values[i].ToString("R", CultureInfo.InvariantCulture));
            }
            return element;
        }

        /// <summary>
        /// The gamut of element; null when a value is missing or isn't a number.
        /// </summary>
        private static ColorGamut FromElement(XmlElement element)
        {
            double[] values = new double[Names.Length];
            for (int i = 0; i < Names.Length; i++)
            {
                if (!double.TryParse(element.GetAttribute(Names[i]), NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]))
                {
                    return null;
                }
            }
            return new ColorGamut
            {
                RedLum = values[0], RedCx = values[1], RedCy = values[2],
                GreenLum = values[3], GreenCx = values[4], GreenCy = values[5],
                BlueLum = values[6], BlueCx = values[7], BlueCy = values[8]
            };
        }
    }
}
