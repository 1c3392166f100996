namespace Nova.CabinetDatabaseManager.Properties
{
    /// <summary>
    /// The images of the tool that its code reads by name (Resources.resx beside this file).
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
                    resourceMan = new System.Resources.ResourceManager("Nova.CabinetDatabaseManager.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Shown when the public parameters were computed.
        /// </summary>
        internal static System.Drawing.Bitmap OK
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("OK"); }
        }

        /// <summary>
        /// Shown when computing the public parameters failed.
        /// </summary>
        internal static System.Drawing.Bitmap Error
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Error"); }
        }
    }
}
