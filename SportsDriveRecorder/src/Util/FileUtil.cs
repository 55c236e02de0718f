using System.IO;

namespace SportsDriveRecorder.Util
{
    /// <summary>
    /// ファイルユーティリティ
    /// </summary>
    public static class FileUtil
    {
        /// <summary>
        /// パスを結合する
        /// </summary>
        /// <param name="path1">パス1</param>
        /// <param name="path2">パス2</param>
        /// <returns>結合したパス</returns>
        public static string CombinePath(string path1, string path2)
        {
            return Path.Combine(path1, path2);
        }
    }
}
