/*
 * Dialog shown when the backup disk is short of space, letting the user open the backup drive's
 * root in the shell, restart the backup or give it up. Loading the dialog first stops the running
 * backup through the shared Form_Main.FileBackup object and applies the language file. Retry
 * subscribes this instance to the backup result event, restarts the backup and closes the dialog.
 * The handler stays subscribed after the dialog closes, and a new low-space result opens a fresh
 * instance of this dialog, so the cycle can repeat.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Nova.Resource.Language;
using System.Diagnostics;

namespace BriraRia.Cabinet
{
    public partial class Form_DiskLowSpace : Form
    {
        public Form_DiskLowSpace()
        {
            this.InitializeComponent();
        }

        private void btn_ClearDisk_Click(object sender, EventArgs e)
        {
            // Only the drive root is opened, e.g. a backup directory "D:\Backup\Db" gives "D:\",
            // so the user can free space anywhere on that drive.
            string path = Path.GetPathRoot(Form_Main.BackupDirectory);
            Process.Start(path);   
        }

        private void btn_Retry_Click(object sender, EventArgs e)
        {

            // Removing before adding keeps this instance's handler attached once, even if Retry is
            // clicked again; removing a handler that is not attached does nothing.
            Form_Main.FileBackup.FileBackupEvent -= new Nova.FileBackUp.FileBackUpEventHandler(fileBackup_FileBackupEvent);
            Form_Main.FileBackup.FileBackupEvent += new Nova.FileBackUp.FileBackUpEventHandler(fileBackup_FileBackupEvent);

            // The backup is stopped before it is started again, so two runs never overlap.
            Form_Main.FileBackup.StopBackupFile();

            int keepDays = 3;//备份文件保留天数
            Form_Main.FileBackup.StartBackupFile(Form_Main.DbName, Form_Main.BackupDirectory, keepDays);    

            this.Close();
        }

        void fileBackup_FileBackupEvent(object sender, Nova.FileBackUp.FileBackUpEventArgs e)
        {
            switch (e.BackupResult)
            {
                case Nova.FileBackUp.BackUpResult.Success:
                    {
                        // On a final result the handler detaches and stops the backup, so the
                        // closed dialog gets no further events.
                        Form_Main.FileBackup.FileBackupEvent -= new Nova.FileBackUp.FileBackUpEventHandler(fileBackup_FileBackupEvent);
                        Form_Main.FileBackup.StopBackupFile();            
                    } break;
                case Nova.FileBackUp.BackUpResult.NotExist:
                    {
                        Form_Main.FileBackup.FileBackupEvent -= new Nova.FileBackUp.FileBackUpEventHandler(fileBackup_FileBackupEvent);
                        Form_Main.FileBackup.StopBackupFile();
                    } break;
                case Nova.FileBackUp.BackUpResult.FailedForDriveLowerSpace:
                    {
                        Form_Main.FileBackup.FileBackupEvent -= new Nova.FileBackUp.FileBackUpEventHandler(fileBackup_FileBackupEvent);
                        Form_Main.FileBackup.StopBackupFile();
                        // A new dialog is opened modally; its Load stops the backup again before
                        // the user chooses.
                        Form_DiskLowSpace frmDiskLowSpace = new Form_DiskLowSpace();
                        frmDiskLowSpace.StartPosition = FormStartPosition.CenterParent;
                        frmDiskLowSpace.ShowDialog();
                    } break;
                // Failed, FailedForDBFileLowerSpace and TimeSet leave the subscription and the
                // backup running.
                case Nova.FileBackUp.BackUpResult.Failed:
                    {
                    } break;
                case Nova.FileBackUp.BackUpResult.FailedForDBFileLowerSpace:
                    {
                    } break;
                case Nova.FileBackUp.BackUpResult.TimeSet:
                    {
                    } break;
                default: break;
            }
        }

        private void btn_Giveup_Click(object sender, EventArgs e)
        {
            // Cancel stops the backup without restarting it.
            Form_Main.FileBackup.StopBackupFile();

            this.Close();
        }

        private void Form_DiskLowSpace_Load(object sender, EventArgs e)
        {
            Form_Main.FileBackup.StopBackupFile();
            MultiLanguageUtils.UpdateLanguage(Form_Main.LangResFile, this );
        }
    }
}
