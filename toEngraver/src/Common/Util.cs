using System;

namespace Common
{
    class Util
    {
        /// <summary>
        /// Appends the line, with a timestamp, to toEngraver.log in the temp folder. A failure to
        /// write it is ignored.
        /// </summary>
        public static void WriteLog(string log)
        {
            try
            {
                System.IO.File.AppendAllText(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "toEngraver.log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + log + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes the folder and everything under it. The first failure, such as a missing folder
        /// or a locked file, silently stops the rest.
        /// </summary>
        static public void RecursiveDelete(string FolderName)
        {
            try
            {
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(FolderName);
                //删除目录中的所有文件
                foreach (System.IO.FileInfo fi in dir.GetFiles())
                {
                    fi.Delete();
                }
                //删除目录中所有的子目录
                foreach (System.IO.DirectoryInfo di in dir.GetDirectories())
                {
                    // The recursive call empties the subfolder and removes it too.
                    RecursiveDelete(di.FullName);
                }
                //最后删除已经变空的了里面的文件夹
                dir.Delete();
            }
            catch (Exception )
            {

            }
        }

    }

   
}
