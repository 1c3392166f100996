using System;

namespace Nova.Correct.Cabinet.EdgeManager
{
    /// <summary>
    /// A named set of edge ratios (top, bottom, left, right per colour) the user keeps in the
    /// edge file and picks for the edge correction. The values are kept as typed.
    /// </summary>
    [Serializable]
    public class EdgeRatioInfo
    {
        public EdgeRatioInfo()
        {
            RedTop = RedBottom = RedLeft = RedRight = "1";
            GreenTop = GreenBottom = GreenLeft = GreenRight = "1";
            BlueTop = BlueBottom = BlueLeft = BlueRight = "1";
        }

        public string EdgeRatioName { get; set; }
        public string RedTop { get; set; }
        public string RedBottom { get; set; }
        public string RedLeft { get; set; }
        public string RedRight { get; set; }
        public string GreenTop { get; set; }
        public string GreenBottom { get; set; }
        public string GreenLeft { get; set; }
        public string GreenRight { get; set; }
        public string BlueTop { get; set; }
        public string BlueBottom { get; set; }
        public string BlueLeft { get; set; }
        public string BlueRight { get; set; }

        /// <summary>The twelve values, red top to blue right, comma separated.</summary>
        public string EdgeRatioString
        {
            get
            {
                return string.Join(",", new[] { RedTop, RedBottom, RedLeft, RedRight, GreenTop, GreenBottom, GreenLeft, GreenRight, BlueTop, BlueBottom, BlueLeft, BlueRight });
            }
        }
    }
}
