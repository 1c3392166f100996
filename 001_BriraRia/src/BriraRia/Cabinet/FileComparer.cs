using System;
using System.Collections;
using System.IO;

namespace BriraRia.Cabinet
{
    /// <summary>
    /// 比较文件创建时间
    /// </summary>
    public class FileComparer : IComparer
    {
        /// <summary>
        /// Orders files by last write time, oldest first, even though the summary says creation
        /// time.
        /// </summary>
        int IComparer.Compare(object o1, object o2)
        {
            FileInfo f1 = o1 as FileInfo;
            FileInfo f2 = o2 as FileInfo;

            // Both arguments must be FileInfo; any other type or null makes the cast yield null
            // and this line throw.
            return f1.LastWriteTime.CompareTo(f2.LastWriteTime);
        }
    }
}
