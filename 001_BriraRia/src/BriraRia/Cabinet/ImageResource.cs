namespace BriraRia.Cabinet
{
    /// <summary>
    /// The images of the main window's status bar, read by name (ImageResource.resx beside this
    /// file; each is a blank placeholder).
    /// </summary>
    internal class ImageResource
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("BriraRia.Cabinet.ImageResource", typeof(ImageResource).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// A device that is not connected.
        /// </summary>
        internal static System.Drawing.Bitmap NoConn
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("NoConn"); }
        }

        /// <summary>
        /// The cabinet display, shown as on.
        /// </summary>
        internal static System.Drawing.Bitmap Yes
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Yes"); }
        }

        /// <summary>
        /// No authorization.
        /// </summary>
        internal static System.Drawing.Bitmap 没有授权
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("没有授权"); }
        }
    }
}
