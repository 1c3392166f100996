namespace Nova.Correct.Cabinet
{
    /// <summary>
    /// Where the camera stands: its angle to the cabinet's normal (degrees) and its distance (mm).
    /// </summary>
    public class Position
    {
        public double angle;
        public double distance;
    }
}
