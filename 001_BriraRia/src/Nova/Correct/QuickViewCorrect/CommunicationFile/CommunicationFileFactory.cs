using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Nova.Correct.QuickViewCorrect.CommunicationFile
{
    /// <summary>
    /// Builds the quick-view files sent to the controller. A file is the ASCII tag "QVCF", the
    /// file type as a byte, the length of the request XML as a 32-bit little-endian integer, the
    /// request XML (UTF-8), then the data (for coefficients: two bytes each, low byte first).
    /// </summary>
    public class CommunicationFileFactory
    {
        /// <summary>
        /// Writes the request XML to tempFilePath and builds the file from it and data (which may
        /// be null) into quickViewFile; FileOperFailed when the temporary file can't be written.
        /// </summary>
        public CommunicationFileFileOperResult FactoryQuickViewCorrectFile(string tempFilePath, QuickViewCorrectOperType fileType,
            QuickViewCorrectXMLFile xmlFile, byte[] data, out byte[] quickViewFile)
        {
            quickViewFile = null;
            byte[] xml;
            try
            {
                using (FileStream stream = new FileStream(tempFilePath, FileMode.Create))
                {
                    new XmlSerializer(typeof(QuickViewCorrectXMLFile)).Serialize(stream, xmlFile);
                }
                xml = File.ReadAllBytes(tempFilePath);
            }
            catch (Exception)
            {
                return CommunicationFileFileOperResult.FileOperFailed;
            }

            using (MemoryStream file = new MemoryStream())
            {
                file.Write(Encoding.ASCII.GetBytes("QVCF"), 0, 4);
                file.WriteByte((byte)fileType);
                file.Write(BitConverter.GetBytes(xml.Length), 0, 4);
                file.Write(xml, 0, xml.Length);
                if (data != null)
                {
                    file.Write(data, 0, data.Length);
                }
                quickViewFile = file.ToArray();
            }
            return CommunicationFileFileOperResult.FileOperSucceeded;
        }
    }
}
