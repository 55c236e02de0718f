/*
 * Appends timestamped, level-tagged lines to a log file under the local application data folder.
 * Warn and Debug both go through Write, which finds the path and creates the folder on every call.
 * GetMethodName lets callers pass their own method name into a message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace DataLibrary.Util
{
    /// <summary>
    /// ログ出力クラス（%LOCALAPPDATA%\&lt;実行ファイル名&gt;\Log.txt に追記する）
    /// </summary>
    public class Loggers
    {
        /// <summary>
        /// ログファイルのパス
        /// </summary>
        private static string LogFilePath
        {
            get
            {
                // GetEntryAssembly can be null, for example when a native host loads the library,
                // so a fixed folder name is used as the fallback.
                Assembly entry = Assembly.GetEntryAssembly();
                string name = entry != null ? entry.GetName().Name : "DataLibrary";
                // The path is rebuilt on each access.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), name, "Log.txt");
            }
        }

        /// <summary>
        /// 警告を出力する
        /// </summary>
        /// <param name="message">メッセージ</param>
        public void Warn(string message)
        {
            Write("WARN", message);
        }

        /// <summary>
        /// 例外の詳細をデバッグ出力する
        /// </summary>
        /// <param name="ex">例外</param>
        public void Debug(Exception ex)
        {
            Write("DEBUG", ex.ToString());
        }

        /// <summary>
        /// 呼び出し元のメソッド名を取得する
        /// </summary>
        /// <returns>メソッド名</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMethodName()
        {
            // Frame 0 is GetMethodName itself, so frame 1 is its caller; NoInlining keeps that
            // frame count stable.
            return new StackFrame(1).GetMethod().Name;
        }

        /// <summary>
        /// ログファイルに1行追記する
        /// </summary>
        /// <param name="level">レベル</param>
        /// <param name="message">メッセージ</param>
        private static void Write(string level, string message)
        {
            string path = LogFilePath;
            // CreateDirectory does nothing when the folder already exists, so it can run before
            // every append.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // AppendAllText creates the file when it is missing.
            File.AppendAllText(path, string.Format("{0:yyyy/MM/dd HH:mm:ss} [{1}] {2}{3}", DateTime.Now, level, message, Environment.NewLine));
        }
    }
}
