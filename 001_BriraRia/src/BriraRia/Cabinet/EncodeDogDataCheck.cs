/*
 * Looks for an authorization file that grants full rights to the "BriraRia" tag. It first tries
 * every file listed in the authorization folder, in order, then falls back to the single data
 * file. It returns true on the first success and reports the matching path through the out
 * parameter. On failure the out value is still a usable path: either the data file or the first
 * folder entry.
 */
using System;
using System.Collections.Generic;
using Nova.Diagnostics;
using Nova.Correct.Log;

namespace BriraRia.Cabinet
{
    public class EncodeDogDataCheck
    {
        /// <summary>
        /// 数据文件路径
        /// </summary>
        private string dataFilePath = Form_Main.EncodeDogData;
        /// <summary>
        /// 数据文件路径
        /// </summary>
        public string DataFilePath
        {
            get { return dataFilePath; }
            set { dataFilePath = value; }
        }

        /// <summary>
        /// 授权狗所在文件夹
        /// </summary>
        private string setupPath = Form_Main.AuthorDogInfoPath;
        /// <summary>
        /// 授权狗所在文件夹
        /// </summary>
        public string SetupPathAuthorDogInfos
        {
            get { return setupPath; }
            set { setupPath = value; }
        }

        public EncodeDogDataCheck()
        {

        }

        /// <summary>
        /// 加密狗检测
        /// </summary>
        /// <returns></returns>
        public bool CheckEncodeDog(out string encodeDogFileName)
        {
            // This is the result on failure unless a later branch replaces it with the first
            // folder entry.
            encodeDogFileName = this.DataFilePath;

            List<Nova.Correct.AuthorManage.UC_AuthorManage.AuthorInfo> authorDogInfos = new List<Nova.Correct.AuthorManage.UC_AuthorManage.AuthorInfo>();
            string softTag = "BriraRia";
            Nova.EncodeDog.AuthrizeRes authrizeRes;
            Nova.Correct.AuthorManage.UC_AuthorManage uc_AuthorManage = new Nova.Correct.AuthorManage.UC_AuthorManage();
            uc_AuthorManage.AuthorType1 = Nova.Correct.AuthorManage.UC_AuthorManage.AuthorType.Earth;
            // Fills the list from the folder in setupPath. That means SetupPathAuthorDogInfos must
            // be set before this call if the default folder is not wanted.
            uc_AuthorManage.GetAllAuthorDogInfo(setupPath, ref authorDogInfos);
            ErrMessageWrite.OutputTraceString("authorDogInfos总个数" + authorDogInfos.Count);
            for (int i = 0; i < authorDogInfos.Count; i++)
            {
                ErrMessageWrite.OutputTraceString(authorDogInfos[i].FilePath);
            }
            // The first entry whose check returns AuthrizeAllIVarHavedRights wins. Later entries
            // are not tried.
            for (int i = 0; i < authorDogInfos.Count; i++)
            {
                authrizeRes = Nova.EncodeDog.DogAndDataMatcher.IsAuthrize(authorDogInfos[i].FilePath, true, softTag);
                if (authrizeRes == Nova.EncodeDog.AuthrizeRes.AuthrizeAllIVarHavedRights)
                {
                    //找到相匹配的狗，结束查找
                    encodeDogFileName = authorDogInfos[i].FilePath;
                    return true;
                }
            }
            ErrMessageWrite.OutputTraceString("authorDogInfos文件夹中遍历完，没有可以登陆成功的狗");

            //authorDogInfo文件夹中的狗登陆失败
            //尝试使用DataFilePath非对狗登陆
            if (System.IO.File.Exists(DataFilePath) == true)
            {
                Nova.Correct.AuthorManage.UC_AuthorManage.AuthorInfo authorDogInfo = new Nova.Correct.AuthorManage.UC_AuthorManage.AuthorInfo();
                uc_AuthorManage.GetAuthorDogInfo(DataFilePath, out authorDogInfo);
                // If the file declares no author type, it is still checked directly in the else
                // branch below.
                if (authorDogInfo.IsHasAuthorType == true)
                {
                    //非对狗,检测是否符合规则
                    if (authorDogInfo.AuthorType == Nova.Correct.AuthorManage.UC_AuthorManage.AuthorType.Earth)
                    {
                        authrizeRes = Nova.EncodeDog.DogAndDataMatcher.IsAuthrize(DataFilePath, true, softTag);
                        if (authrizeRes == Nova.EncodeDog.AuthrizeRes.AuthrizeAllIVarHavedRights)
                        {
                            encodeDogFileName = DataFilePath;
                            ErrMessageWrite.OutputTraceString("DataFilePath登陆成功");
                            return true;
                        }
                    }
                    else
                    {
                        // A data file whose declared type is not Earth is deleted, so the next
                        // call finds it missing. The out path then points at the first folder
                        // entry if there is one.
                        System.IO.File.Delete(DataFilePath);
                        if (authorDogInfos != null && authorDogInfos.Count > 0)
                        {
                            encodeDogFileName = authorDogInfos[0].FilePath;
                        }
                    }
                }
                else
                {
                    authrizeRes = Nova.EncodeDog.DogAndDataMatcher.IsAuthrize(DataFilePath, true, softTag);
                    if (authrizeRes == Nova.EncodeDog.AuthrizeRes.AuthrizeAllIVarHavedRights)
                    {
                        encodeDogFileName = DataFilePath;
                        ErrMessageWrite.OutputTraceString("DataFilePath登陆成功");
                        return true;
                    }
                }
                ErrMessageWrite.OutputTraceString("DataFilePath登陆失败");
            }
            else if (authorDogInfos != null && authorDogInfos.Count > 0)
            {
                encodeDogFileName = authorDogInfos[0].FilePath;
            }
            return false;
        }
    }
}
