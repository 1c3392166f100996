using System.Collections.Generic;
using System.Xml.Serialization;

namespace Nova.Correct.QuickViewCorrect.CommunicationFile
{
    /// <summary>
    /// A quick-view request: the operation, the colour and brightness to show, the pixel region of
    /// the zone and of the screen (inclusive), whether correction is on, and the gamma.
    /// </summary>
    public class QuickViewCorrectXMLFile
    {
        public QuickViewCorrectOperType QuickViewCorrectOperType { get; set; }

        public int AreaID { get; set; }

        public int ColorType { get; set; }

        public int ViewBright { get; set; }

        public int StartCol { get; set; }

        public int StartRow { get; set; }

        public int EndCol { get; set; }

        public int EndRow { get; set; }

        public int StartScreenCol { get; set; }

        public int StartScreenRow { get; set; }

        public int EndScreenCol { get; set; }

        public int EndScreenRow { get; set; }

        public bool IsEnableCorrect { get; set; }

        public float GammaValue { get; set; }

        /// <summary>
        /// The gamma table: grey level to output level.
        /// </summary>
        [XmlIgnore]
        public Dictionary<int, int> GammaTableDic { get; set; }

        /// <summary>
        /// GammaTableDic as it is written to the file: grey level and output level in turn.
        /// </summary>
        [XmlArray("GammaTable")]
        public int[] GammaTablePairs
        {
            get
            {
                if (GammaTableDic == null)
                {
                    return null;
                }
                List<int> pairs = new List<int>();
                foreach (KeyValuePair<int, int> item in GammaTableDic)
                {
                    pairs.Add(item.Key);
                    pairs.Add(item.Value);
                }
                return pairs.ToArray();
            }
            set
            {
                GammaTableDic = null;
                if (value == null)
                {
                    return;
                }
                GammaTableDic = new Dictionary<int, int>();
                for (int i = 0; i + 1 < value.Length; i += 2)
                {
                    GammaTableDic[value[i]] = value[i + 1];
                }
            }
        }
    }
}
