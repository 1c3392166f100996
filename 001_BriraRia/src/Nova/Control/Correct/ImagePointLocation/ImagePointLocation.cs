namespace Nova.Control.Correct.ImagePointLocation
{
    /// <summary>The size, in pixels, of the camera images in which points are located; Tab_Camera sets it from the connected camera.</summary>
    public static class ImagePointLocation
    {
        public static int ImageWidth { get; set; }

        public static int ImageHeight { get; set; }
    }
}
