namespace Nova.Correct.Application
{
    /// <summary>
    /// Position of the camera filter wheel; Y is the luminance filter.
    /// </summary>
    public enum FilterWheelType
    {
        X,
        Y,
        Z
    }
}
