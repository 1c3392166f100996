// Stand-in for the authorization-file control (Nova.Correct.AuthorManage.UC_AuthorManage) of the
// licence dongle library. The dongle and the format of its authorization files can't be had here:
// the control lists the authorization files found in its folder (and the data file), reads no type
// from them, and shows that no dongle was found; whether a file authorizes anything is the dongle
// library's answer, which is always no (Nova/EncodeDog).
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Nova.EncodeDog;

namespace Nova.Correct.AuthorManage
{
    public class UC_AuthorManage : UserControl
    {
        public enum AuthorType
        {
            Cabinet,
            Module,
            Earth,
            CORRECT_HARD
        }

        /// <summary>An authorization file; its type is known only when the file says it.</summary>
        public class AuthorInfo
        {
            public string FilePath { get; set; }

            public bool IsHasAuthorType { get; set; }

            public AuthorType AuthorType { get; set; }
        }

        private readonly Label _status = new Label();
        private readonly ListBox _files = new ListBox();

        public UC_AuthorManage()
        {
            _status.Dock = DockStyle.Top;
            _status.Height = 40;
            _files.Dock = DockStyle.Fill;
            _files.IntegralHeight = false;
            Controls.Add(_files);
            Controls.Add(_status);
            Size = new Size(433, 327);
        }

        /// <summary>The kind of authorization this control manages.</summary>
        public AuthorType AuthorType1 { get; set; }

        /// <summary>The authorization data file of the program.</summary>
        public string DataFilePath { get; set; }

        /// <summary>The folder of the authorization files.</summary>
        public string SetupPathAuthorDogInfos { get; set; }

        public string LanguageResFile { get; set; }

        /// <summary>Adds every authorization file of the folder.</summary>
        public void GetAllAuthorDogInfo(string folder, ref List<AuthorInfo> authorInfos)
        {
            if (authorInfos == null)
            {
                authorInfos = new List<AuthorInfo>();
            }
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return;
            }
            string[] files = Directory.GetFiles(folder);
            System.Array.Sort(files, System.StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
            {
                AuthorInfo info;
                if (GetAuthorDogInfo(file, out info))
                {
                    authorInfos.Add(info);
                }
            }
        }

        /// <summary>Describes the authorization file; false when there is none.</summary>
        public bool GetAuthorDogInfo(string filePath, out AuthorInfo authorInfo)
        {
            authorInfo = new AuthorInfo();
            authorInfo.FilePath = filePath;
            return !string.IsNullOrEmpty(filePath) && File.Exists(filePath);
        }

        /// <summary>Shows the authorization files and what the dongle says of them.</summary>
        public void LoadDogInfos()
        {
            List<AuthorInfo> infos = new List<AuthorInfo>();
            GetAllAuthorDogInfo(SetupPathAuthorDogInfos, ref infos);
            AuthorInfo dataFile;
            if (GetAuthorDogInfo(DataFilePath, out dataFile))
            {
                infos.Add(dataFile);
            }
            _files.Items.Clear();
            foreach (AuthorInfo info in infos)
            {
                _files.Items.Add(Path.GetFileName(info.FilePath) + "  (" + DogAndDataMatcher.IsAuthrize(info.FilePath, true, AuthorType1.ToString()) + ")");
            }
            _status.Text = "Licence dongle: " + DogAndDataMatcher.IsAuthrize(DataFilePath, true, AuthorType1.ToString()) + ". Authorization files: " + infos.Count;
        }
    }
}
