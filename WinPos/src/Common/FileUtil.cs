/*
 * Provides file-system helpers that write lines or text to files, check and create folders, move
 * files and list the files matching a pattern. Error handling differs by method. CheckFolderPath
 * logs the error and returns false, SaveFileHelper shows a message box, and the other methods let
 * exceptions reach the caller. The dispose pattern holds no resources and only sets a flag.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WinPos.Log;

namespace WinPos.Common
{
    public class FileUtil : IDisposable
    {        
        protected virtual void Dispose(bool disposing)
        {
            // disposedValue makes repeated Dispose calls do nothing, and the disposing branch is
            // empty.
            if (!disposedValue)
            {
                if (disposing)
                {
                }

                
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        public void WriteFileText(string path, string fileName, List<string> content, string typeFile)
        {
            // typeFile is appended after the name, so "C:/out", "sales", ".txt" gives
            // "C:/out/sales.txt".
            string pathName = path + "/" + fileName + typeFile;
            // This constructor creates the file or overwrites an existing one.
            StreamWriter writer = new StreamWriter(pathName);
            // When content is null, the file is left created but empty.
            if (content != null)
            {
                foreach (string row in content)
                {
                    writer.WriteLine(row);
                }
            }
            writer.Close();
        }

        private static readonly ILogService log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        public bool CheckFolderPath(string path)
        {
            try
            {
                // Directory.Exists returns false for missing or inaccessible paths rather than
                // throwing.
                if (Directory.Exists(path))
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                log.Error("CheckFolderPath Error" + e.ToString());
                return false;
            }
        }

        public void CreateFolder(string path) {
            // CreateDirectory also creates missing parent folders and does nothing if the folder
            // already exists.
            DirectoryInfo folder = Directory.CreateDirectory(path);
        }

        public void MoveFile(string sourceFile, string destinationFile, string fileType) {
            // The same suffix goes on both names, and File.Move throws if the destination already
            // exists.
            File.Move(sourceFile + fileType, destinationFile + fileType);
        }

        #region " SaveFileHelper"

        /********************************************
        Save information to file for store programe , Close Odd Code
         *******************************************/
        public void SaveFileHelper(string Path, string FileName, string strText)
        {

            try
            {
                // The path is joined with a backslash, unlike WriteFileText, which uses a forward
                // slash.
                String HelperLocation = Path + "\\" + FileName;

                // Empty text leaves any existing file untouched.
                if (strText != "")
                {
                    // The old file is deleted first so that the append-mode writer below starts
                    // from nothing.
                    if (File.Exists(HelperLocation)) File.Delete(HelperLocation);//ลบไฟล์เดิม

                    StreamWriter sw = new StreamWriter(HelperLocation, true);
                    sw.Write(strText);
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
            }
            catch (Exception sfh)
            {
                // Failures are shown to the user in a message box instead of being thrown, so
                // callers see no error.
                MessageBox.Show("frmCloseShop.SaveFileHelper [" + FileName + "]" + sfh.Message.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);                
            }

        }

        #endregion

        #region " ReadFileInfo_InFolder"

        public void ReadFileInfo_InFolder(string sFolder, String sFileType, ref FileInfo[] aryFiInfo)
        {
            // If the folder is missing, aryFiInfo keeps whatever value the caller passed in.
            if (Directory.Exists(sFolder))
            {
                DirectoryInfo dir_Info = new DirectoryInfo(sFolder);
                // sFileType is used as a search pattern such as "*.txt".
                FileInfo[] all_FileInfo = dir_Info.GetFiles(sFileType);

                aryFiInfo = all_FileInfo;

            }

        }
        #endregion

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

       

        #endregion
    }
}
