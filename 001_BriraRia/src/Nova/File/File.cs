namespace Nova
{
    /// <summary>
    /// The file helpers of the Nova libraries. Inside the Nova.* namespaces the name File means
    /// this class rather than System.IO.File, so it hands the file operations the code there calls
    /// (Exists, Copy, Delete) on to System.IO.File; other ones are written System.IO.File.
    /// </summary>
    public static partial class File
    {
        public static bool Exists(string path)
        {
            return System.IO.File.Exists(path);
        }

        public static void Copy(string sourceFileName, string destFileName)
        {
            System.IO.File.Copy(sourceFileName, destFileName);
        }

        public static void Copy(string sourceFileName, string destFileName, bool overwrite)
        {
            System.IO.File.Copy(sourceFileName, destFileName, overwrite);
        }

        public static void Delete(string path)
        {
            System.IO.File.Delete(path);
        }
    }
}
