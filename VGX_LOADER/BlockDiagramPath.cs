/*
 * Resolves paths against the running program's base directory, with trailing separators removed.
 * combine joins a name to that folder. toFullPath returns null, empty and rooted paths as given
 * and joins the rest. toRelativePath strips the folder prefix case-insensitively, and isEqual
 * compares two paths after resolving both to full form.
 */
using System;
using System.IO;

namespace VGX_LOADER
{
    /// <summary>
    /// ブロック線図監視のファイルの置き場所（実行ファイルと同じフォルダ）
    /// </summary>
    public static class BlockDiagramPath
    {
        /// <summary>データフォルダ</summary>
        public static string DataFolderPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar); }
        }

        /// <summary>データフォルダ内のファイルパス</summary>
        public static string combine(string strFileName)
        {
            return Path.Combine(DataFolderPath, strFileName);
        }

        /// <summary>データフォルダからの相対パスをフルパスにする</summary>
        public static string toFullPath(string strPath)
        {
            if (string.IsNullOrEmpty(strPath) || Path.IsPathRooted(strPath)) return strPath;
            return combine(strPath);
        }

        /// <summary>データフォルダ内のパスは相対パスにする</summary>
        public static string toRelativePath(string strPath)
        {
            if (string.IsNullOrEmpty(strPath)) return strPath;
            // Appending one separator makes only paths inside the folder match: with folder
            // C:\App, C:\App\a.ini becomes a.ini, while C:\AppData\a.ini is returned unchanged.
            string strFolder = DataFolderPath + Path.DirectorySeparatorChar;
            if (strPath.StartsWith(strFolder, StringComparison.OrdinalIgnoreCase))
            {
                return strPath.Substring(strFolder.Length);
            }
            return strPath;
        }

        /// <summary>同じファイルを指すか</summary>
        public static bool isEqual(string strPath1, string strPath2)
        {
            // An empty path never counts as equal to anything, not even another empty path.
            if (string.IsNullOrEmpty(strPath1) || string.IsNullOrEmpty(strPath2)) return false;
            return string.Equals(Path.GetFullPath(toFullPath(strPath1)), Path.GetFullPath(toFullPath(strPath2)), StringComparison.OrdinalIgnoreCase);
        }
    }
}
