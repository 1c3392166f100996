namespace Nova.Correct.Cabinet
{
    /// <summary>
    /// A cabinet's edge ratios: the mean luminance of its outer LED lines over the line next
    /// to each inside.
    /// </summary>
    public struct EdgeCoe
    {
        public double cabincoeTop;
        public double cabincoeBottom;
        public double cabincoeLeft;
        public double cabincoeRight;
    }
}
