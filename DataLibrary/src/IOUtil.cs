using System.IO;

namespace DataLibrary
{
    /// <summary>
    /// ファイル入出力ユーティリティ
    /// </summary>
    public static class IOUtil
    {
        /// <summary>
        /// ファイルを削除する
        /// </summary>
        /// <param name="path">ファイルパス</param>
        public static void DeleteFile(string path)
        {
            File.Delete(path);
        }
    }
}
