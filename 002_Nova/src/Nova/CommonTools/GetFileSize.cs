using System.IO;

namespace Nova.CommonTools
{
    /// <summary>
    /// File sizes as the merge needs them: it starts a new numbered .mdb before one reaches the
    /// size that the Access format allows.
    /// </summary>
    public static class GetFileSize
    {
        /// <summary>
        /// The size of the file in gigabytes (1024^3 bytes); 0 when there is no such file.
        /// </summary>
        public static double GetFileSizeG(string path)
        {
            FileInfo file = new FileInfo(path);
            return file.Exists ? file.Length / (1024.0 * 1024.0 * 1024.0) : 0;
        }
    }
}
