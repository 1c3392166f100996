using System;
using System.IO;
using System.Runtime.Serialization;

namespace Nova.Runtime.Serialization
{
    /// <summary>
    /// Keeps one object in a file with a formatter: the program's settings.
    /// </summary>
    public class DataAccessor
    {
        private readonly IFormatter _formatter;
        private readonly string _fileName;

        public DataAccessor(IFormatter formatter, string fileName)
        {
            _formatter = formatter;
            _fileName = fileName;
        }

        /// <summary>The object in the file; null when there is none or it can't be read.</summary>
        public object LoadInfo()
        {
            if (!System.IO.File.Exists(_fileName))
            {
                return null;
            }
            try
            {
                using (FileStream stream = new FileStream(_fileName, FileMode.Open, FileAccess.Read))
                {
                    return _formatter.Deserialize(stream);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Writes the object over the file; false when it can't be written.</summary>
        public bool SaveInfo(object info)
        {
            try
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(_fileName));
                Directory.CreateDirectory(folder);
                using (FileStream stream = new FileStream(_fileName, FileMode.Create, FileAccess.Write))
                {
                    _formatter.Serialize(stream, info);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
