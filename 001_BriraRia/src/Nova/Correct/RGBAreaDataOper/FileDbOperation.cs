using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Nova.Correct.Base;

namespace Nova.Correct.RGBAreaDataOper
{
    /// <summary>
    /// Reads and writes the per-LED files of <see cref="FilePathCommon"/>. A luminance file holds
    /// the three arrays measured for one lit colour (the camera's R, G and B responses, or X, Y
    /// and Z through the filter wheel), an area file the light area of each LED; both are
    /// binary-serialized arrays. Read results: 0 read, 1 no such file, 2 unreadable.
    /// </summary>
    public class FileDbOperation
    {
        public const uint Success = 0;
        public const uint FileMissing = 1;
        public const uint FileError = 2;

        /// <summary>
        /// projectPath is the project folder; the files are looked up in FilePathCommon's
        /// folders, which default to its Lum and Area subfolders.
        /// </summary>
        public FileDbOperation(string projectPath)
        {
            if (string.IsNullOrEmpty(FilePathCommon.MergeRGBPath))
            {
                FilePathCommon.MergeRGBPath = Path.Combine(projectPath, "Lum");
            }
            if (string.IsNullOrEmpty(FilePathCommon.MergeAreaPath))
            {
                FilePathCommon.MergeAreaPath = Path.Combine(projectPath, "Area");
            }
        }

        public uint ReadRgb(LEDColorType color, string cabinetName, ref double[] rLum, ref double[] gLum, ref double[] bLum)
        {
            string path = FilePathCommon.GetRgbPath(cabinetName, color);
            if (!File.Exists(path))
            {
                return FileMissing;
            }
            double[][] data = DeSerializeObject(path) as double[][];
            if (data == null || data.Length != 3)
            {
                return FileError;
            }
            rLum = data[0];
            gLum = data[1];
            bLum = data[2];
            return Success;
        }

        public uint ReadArea(LEDColorType color, string cabinetName, ref double[] area)
        {
            string path = FilePathCommon.GetAreaPath(cabinetName, color);
            if (!File.Exists(path))
            {
                return FileMissing;
            }
            object data = DeSerializeObject(path);
            if (data is double[])
            {
                area = (double[])data;
                return Success;
            }
            float[] single = data as float[];
            if (single == null)
            {
                return FileError;
            }
            area = Array.ConvertAll(single, v => (double)v);
            return Success;
        }

        /// <summary>
        /// Writes the three arrays measured for the cabinet's colour.
        /// </summary>
        public void WriteRgb(LEDColorType color, string cabinetName, double[] rLum, double[] gLum, double[] bLum)
        {
            SerializeObject(FilePathCommon.GetRgbPath(cabinetName, color), new double[][] { rLum, gLum, bLum });
        }

        /// <summary>
        /// Writes the light area of each LED of the cabinet's colour.
        /// </summary>
        public void WriteArea(LEDColorType color, string cabinetName, double[] area)
        {
            SerializeObject(FilePathCommon.GetAreaPath(cabinetName, color), area);
        }

        /// <summary>
        /// The object serialized in the file.
        /// </summary>
        public object DeSerializeObject(string path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }

        private static void SerializeObject(string path, object data)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream stream = new FileStream(path, FileMode.Create))
            {
                new BinaryFormatter().Serialize(stream, data);
            }
        }
    }
}
