using System.IO;
using System.Xml.Serialization;

namespace Nova.Correct.QuickViewCorrect.CommunicationFile
{
    /// <summary>
    /// The controller's answer to a quick-view file: FileResultType 0 says the file was
    /// received, 1 that the operation is finished, with its outcome.
    /// </summary>
    public class QuickViewCorrectResultXMLFile
    {
        public int FileResultType { get; set; }

        public QuickViewCorrectOperType QuickViewCorrectOperType { get; set; }

        public CommunicationFileFileOperResult CommunicationFileFileOperResult { get; set; }

        /// <summary>
        /// The answer held in the bytes of a result file (the XML this class serializes to).
        /// </summary>
        public QuickViewCorrectResultXMLFile DeSerilizeQuickViewCorrectResultXMLFile(byte[] bytesFile)
        {
            using (MemoryStream stream = new MemoryStream(bytesFile))
            {
                return (QuickViewCorrectResultXMLFile)new XmlSerializer(typeof(QuickViewCorrectResultXMLFile)).Deserialize(stream);
            }
        }
    }
}
