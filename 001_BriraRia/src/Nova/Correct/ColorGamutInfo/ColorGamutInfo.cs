namespace Nova.Correct.ColorGamutInfo
{
    /// <summary>
    /// What a target file (.lxy) holds: the extended colour gamut that the correction aims at.
    /// </summary>
    public class ColorGamutInfo
    {
        public ColorGamut ExtendCG { get; set; }
    }
}
