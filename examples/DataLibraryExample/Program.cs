/*
 * A command-line example for the data library that picks one of three modes from the argument
 * count and the first word. "report" builds a day's report from seven values, scores it, adds a
 * comment, writes it and then prints the copy read back from the report folder. "decode" splits a
 * drive record file into 32-byte rows and prints the decoded time, position, speeds and G values
 * of each row. "smart" prints the result of the S.M.A.R.T. check for one drive letter. Main
 * returns 1 after printing the usage text and 0 after a mode has run.
 */
using System;
using System.IO;
using DataLibrary.DrivingReport;
using DataLibrary.DrivingReport.Types;
using DataLibrary.MemoryCard.Types;
using DataLibrary.Util;

namespace DataLibraryExample
{
    /// <summary>
    /// DataLibraryの使用例
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            // Exactly eight arguments: the word, a date and six integers, in the order shown in
            // the usage text.
            if (args.Length == 8 && args[0] == "report")
            {
                Report(args);
            }
            else if (args.Length == 2 && args[0] == "decode")
            {
                Decode(args[1]);
            }
            else if (args.Length == 2 && args[0] == "smart" && args[1].Length == 1)
            {
                Console.WriteLine("S.M.A.R.T. error: {0}", CheckDriveSmart.Check_Drive_SMART(args[1][0]));
            }
            else
            {
                Console.WriteLine("usage: report yyyy/MM/dd seconds accel brake handle distance stable");
                Console.WriteLine("       decode <drive record file>");
                Console.WriteLine("       smart <drive letter>");
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 一日分を採点してコメントを付けて保存し、読み戻して表示する
        /// </summary>
        private static void Report(string[] args)
        {
            // int.Parse throws on a non-numeric argument; nothing here catches it, so bad input
            // ends the program with an exception instead of the usage text.
            var ddr = new DailyDrivingReport
            {
                Date = args[1],
                TotalTime = int.Parse(args[2]),
                AccelCount = int.Parse(args[3]),
                BrakeCount = int.Parse(args[4]),
                HandleCount = int.Parse(args[5]),
                DistanceCount = int.Parse(args[6]),
                StableCount = int.Parse(args[7]),
            };
            // The folder has to exist before WriteDrivingReportXML stores the month file.
            if (!DrivingReportUtil.DrivingReportFolderExists())
            {
                DrivingReportUtil.CreateDrivingReportFolder();
            }
            // MakeComment reads the scores, so CalcDailyScore must fill them in first.
            DrivingReportUtil.CalcDailyScore(ddr);
            DrivingReportUtil.MakeComment(ddr, Environment.TickCount);
            DrivingReportUtil.WriteDrivingReportXML(ddr, DateTime.Now);

            // Prints what was stored and read back from the month file, not the in-memory object.
            DailyDrivingReport stored = DrivingReportUtil.GetDailyDrivingReportXML(ddr.Date);
            Console.WriteLine("{0} in {1}", stored.Date, DrivingReportUtil.DrivingReportFolder);
            Console.WriteLine("scores: accel {0}, brake {1}, handle {2}, distance {3}, stable {4}, total {5}",
                stored.AccelScore, stored.BrakeScore, stored.HandleScore, stored.DistanceScore, stored.StableScore, stored.TotalScore);
            // Stored comments mark line breaks with the two characters backslash and n; each is
            // replaced by a newline plus nine spaces, the width of "comment: ".
            Console.WriteLine("comment: {0}", stored.Comment.Replace("\\n", Environment.NewLine + "         "));
        }

        /// <summary>
        /// 運転情報ファイル（32バイトの行）の各行を表示する
        /// </summary>
        private static void Decode(string path)
        {
            byte[] data = File.ReadAllBytes(path);
            // A trailing partial row is ignored: a 70-byte file gives rows at offsets 0 and 32,
            // and its last 6 bytes are never read.
            for (int i = 0; i + 32 <= data.Length; i += 32)
            {
                byte[] row = new byte[32];
                Array.Copy(data, i, row, 0, 32);
                // The row index i / 32 becomes the line number. With a null version condition,
                // only the row's own flags decide the time and datum conversion.
                var info = new DriveInfoSrc(i / 32, row, Path.GetFileName(path), null);
                // A position with no data is printed as "-".
                Console.WriteLine("{0,4} {1:yyyy/MM/dd HH:mm:ss} lon {2} lat {3} speed {4} rpm {5} G {6:0.00} {7:0.00} {8:0.00}",
                    info.LineNumber, info.Time, info.LongitudeWGS84_100msec?.ToString() ?? "-", info.LatitudeWGS84_100msec?.ToString() ?? "-",
                    info.GetSpeed(), info.GetEngineSpeed(), info.GetGx(), info.GetGy(), info.GetGz());
            }
        }
    }
}
