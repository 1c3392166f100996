namespace Nova.Correct.SingleColorHandle
{
    /// <summary>
    /// Limits a cabinet's measurement is judged by: A bounds the deviation of each module from
    /// the cabinet's mean, B bounds the difference between the cabinet's module profile and the
    /// public one, CabinetLum bounds the cabinet's mean against the public mean (as ratios).
    /// </summary>
    public class ThresholdInfo
    {
        public double AThresholdMin { get; set; }
        public double AThresholdMax { get; set; }
        public double BThresholdMin { get; set; }
        public double BThresholdMax { get; set; }
        public double CabinetLumMin { get; set; }
        public double CabinetLumMax { get; set; }
    }
}
