namespace Nova.Correct.Application
{
    /// <summary>
    /// Settings shared by every correction run.
    /// </summary>
    public static class PublicData
    {
        /// <summary>How LED points are located in a captured image.</summary>
        public static PointLocationType _type = PointLocationType.LEDBoard;

        /// <summary>Blue is corrected together with white (blue amendment).</summary>
        public static bool IsUseBlueAndWhiteCorrect { get; set; }
    }
}
