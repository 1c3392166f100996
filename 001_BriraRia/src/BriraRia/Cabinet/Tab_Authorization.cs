/*
 * Sets up the embedded authorization control for cabinet use: the constructor points it at the
 * folder and data file from Form_Main, creating the folder if absent, then loads the dog infos,
 * and RelaodLangMsg later supplies the language resource file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Nova.Resource.Language;
using Nova.LCT.CorrectionProtocol;

namespace BriraRia.Cabinet
{
    public partial class Tab_Authorization : System.Windows.Forms.UserControl
    {
        public Tab_Authorization()
        {
            InitializeComponent();
            //授权管理
            uC_AuthorManage.SetupPathAuthorDogInfos = Form_Main.AuthorDogInfoPath;
            if (!Directory.Exists(this.uC_AuthorManage.SetupPathAuthorDogInfos))
            {
                Directory.CreateDirectory(this.uC_AuthorManage.SetupPathAuthorDogInfos);
            }
            uC_AuthorManage.DataFilePath = Form_Main.EncodeDogData;
            // Replaces the Module type assigned in InitializeComponent, so it must come after that
            // call.
            uC_AuthorManage.AuthorType1 = Nova.Correct.AuthorManage.UC_AuthorManage.AuthorType.Cabinet;
            uC_AuthorManage.LanguageResFile = "";
            // Called last, once the folder, data file and type are set.
            uC_AuthorManage.LoadDogInfos();
        }

        public void RelaodLangMsg()
        {
            // Replaces the empty value set in the constructor.
            this.uC_AuthorManage.LanguageResFile = Form_Main.LangResFile;
        }

        private void Tab_Authorization_Load(object sender, EventArgs e)
        {

        }
    }
}
