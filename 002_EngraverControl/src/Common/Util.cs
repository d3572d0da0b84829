using System;

namespace Common
{
    class Util
    {
        public static void WriteLog(string log)
        {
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
                    // The subfolder must be emptied first, because non-recursive Delete fails on a
                    // non-empty directory.
                    RecursiveDelete(di.FullName);
                    di.Delete();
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
