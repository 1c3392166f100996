namespace BriraRia.Cabinet.Properties
{
    /// <summary>
    /// The images of the calibration program that its code reads by name (Resources.resx beside
    /// this file; each is a blank placeholder).
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("BriraRia.Cabinet.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The blue primary's picture on the target measuring page.
        /// </summary>
        internal static System.Drawing.Bitmap Blue1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Blue1"); }
        }

        /// <summary>
        /// The cabinet coordinate sketch on the cabinet settings.
        /// </summary>
        internal static System.Drawing.Bitmap C_1坐标
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("C_1坐标"); }
        }

        /// <summary>
        /// The face of the colour choice buttons of the correction pages.
        /// </summary>
        internal static System.Drawing.Bitmap check3
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("check3"); }
        }

        /// <summary>
        /// The measured-image column's button of the camera page's saturation grid.
        /// </summary>
        internal static System.Drawing.Bitmap check_70_24
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("check_70_24"); }
        }

        /// <summary>
        /// The chromaticity diagram: the colour gamut chart draws over it, and the chart button shows it when on.
        /// </summary>
        internal static System.Drawing.Bitmap ChromaticDiagram
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ChromaticDiagram"); }
        }

        /// <summary>
        /// The chromaticity chart button when off.
        /// </summary>
        internal static System.Drawing.Bitmap ChromaticDiagram_gray
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ChromaticDiagram_gray"); }
        }

        /// <summary>
        /// A correction step that runs now.
        /// </summary>
        internal static System.Drawing.Bitmap Connecting
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Connecting"); }
        }

        /// <summary>
        /// A correction step that failed.
        /// </summary>
        internal static System.Drawing.Bitmap Error
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Error"); }
        }

        /// <summary>
        /// The green primary's picture on the target measuring page.
        /// </summary>
        internal static System.Drawing.Bitmap Green1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Green1"); }
        }

        /// <summary>
        /// The start button of the camera image capture.
        /// </summary>
        internal static System.Drawing.Bitmap play
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("play"); }
        }

        /// <summary>
        /// The red primary's picture on the target measuring page.
        /// </summary>
        internal static System.Drawing.Bitmap Red2
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Red2"); }
        }

        /// <summary>
        /// The example of the simulated measuring environment.
        /// </summary>
        internal static System.Drawing.Bitmap simulateExample
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("simulateExample"); }
        }

        /// <summary>
        /// The stop button of the camera image capture.
        /// </summary>
        internal static System.Drawing.Bitmap stop
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("stop"); }
        }

        /// <summary>
        /// A correction step that succeeded.
        /// </summary>
        internal static System.Drawing.Bitmap succeed
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("succeed"); }
        }

        /// <summary>
        /// A correction step that is not in the run.
        /// </summary>
        internal static System.Drawing.Bitmap Unavailable
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Unavailable"); }
        }

        /// <summary>
        /// A correction step waiting for its turn.
        /// </summary>
        internal static System.Drawing.Bitmap Waiting
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Waiting"); }
        }

        /// <summary>
        /// The public parameters' state when they are missing.
        /// </summary>
        internal static System.Drawing.Bitmap warn
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("warn"); }
        }

        /// <summary>
        /// The uniformity sketch of the correction records.
        /// </summary>
        internal static System.Drawing.Bitmap 均匀性
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("均匀性"); }
        }
    }
}
