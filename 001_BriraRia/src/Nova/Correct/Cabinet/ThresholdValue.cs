namespace Nova.Correct.Cabinet
{
    /// <summary>
    /// The module checks' values a colour of the last cabinet came to: A the largest deviation
    /// of a module from the cabinet's mean, B the largest difference from the public profile.
    /// </summary>
    public class ThresholdValue
    {
        public double ThresholdA { get; set; }
        public double ThresholdB { get; set; }
    }
}
