using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Nova.Cabinet.ProjectManage
{
    /// <summary>
    /// A project file (.NCPro): the ProjectInfo of a project as XML. OpenProjectFile makes a file
    /// the open one, which AddDataBasePath and ModifyValue then change and save.
    /// </summary>
    public class ProjectFile
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(ProjectInfo));
        private string _fileName;
        private ProjectInfo _info;

        /// <summary>Writes the project to a new file (or over an old one).</summary>
        public OperationResult CreateProjectFile(string fileName, ProjectInfo projectInfo)
        {
            if (string.IsNullOrEmpty(fileName) || projectInfo == null)
            {
                return OperationResult.InvalidParas;
            }
            return Save(fileName, projectInfo);
        }

        /// <summary>The project in the file, which becomes the open one; null when it can't be read.</summary>
        public ProjectInfo OpenProjectFile(string fileName)
        {
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    ProjectInfo info = (ProjectInfo)Serializer.Deserialize(stream);
                    info.DataBaseFiles = info.DataBaseFiles ?? new string[0];
                    _fileName = fileName;
                    _info = info;
                    return info;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Adds a database to the open project.</summary>
        public OperationResult AddDataBasePath(string dataBaseFile)
        {
            if (_info == null)
            {
                return OperationResult.NoProjectFile;
            }
            if (string.IsNullOrEmpty(dataBaseFile))
            {
                return OperationResult.InvalidParas;
            }
            if (!_info.DataBaseFiles.Contains(dataBaseFile))
            {
                _info.DataBaseFiles = _info.DataBaseFiles.Concat(new[] { dataBaseFile }).ToArray();
            }
            return Save(_fileName, _info);
        }

        /// <summary>Sets one value of the open project.</summary>
        public OperationResult ModifyValue(ElementType element, string value)
        {
            if (_info == null)
            {
                return OperationResult.NoProjectFile;
            }
            if (element == ElementType.DataBasePath)
            {
                _info.DataBasePath = value ?? "";
            }
            else
            {
                _info.LastDataBaseFile = value ?? "";
            }
            return Save(_fileName, _info);
        }

        private static OperationResult Save(string fileName, ProjectInfo projectInfo)
        {
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    Serializer.Serialize(stream, projectInfo);
                }
                return OperationResult.Successful;
            }
            catch (Exception)
            {
                return OperationResult.FileError;
            }
        }
    }
}
