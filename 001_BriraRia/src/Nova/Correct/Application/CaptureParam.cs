namespace Nova.Correct.Application
{
    /// <summary>
    /// What one capture shows: the colour and the dot pattern.
    /// </summary>
    public class CaptureParam
    {
        public DisplayColorType ColorType { get; set; }
        public ScreenViewInfo ScreenViewInfo { get; set; }
        public FilterWheelType FilterWheelType { get; set; }
    }
}
