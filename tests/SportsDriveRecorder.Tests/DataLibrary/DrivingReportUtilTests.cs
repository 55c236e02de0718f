/*
 * Checks DrivingReportUtil against the real report folder, which the constructor empties before
 * each test. That shared folder is why the assembly turns off parallel tests. Day builds a report
 * with all scores equal unless accel or brake are given. Advice collects, by reflection, every
 * advice constant for one item. The tests cover the per-hour scoring, the monthly Shift_JIS XML
 * files and what is read back from them, and which trend and advice MakeComment picks from five
 * stored days.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using DataLibrary.DrivingReport;
using DataLibrary.DrivingReport.Types;
using Xunit;

namespace SportsDriveRecorder.Tests.DataLibrary
{
    public class DrivingReportUtilTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so the delete and recreate runs before each
        /// one.
        /// </summary>
        public DrivingReportUtilTests()
        {
            if (DrivingReportUtil.DrivingReportFolderExists())
            {
                Directory.Delete(DrivingReportUtil.DrivingReportFolder, true);
            }
            DrivingReportUtil.CreateDrivingReportFolder();
        }

        /// <summary>
        /// A negative accel or brake, the default -1, means "use score" for that item.
        /// </summary>
        private static DailyDrivingReport Day(string date, int score, int accel = -1, int brake = -1)
        {
            return new DailyDrivingReport
            {
                Date = date, TotalTime = 3600, Comment = "コメント",
                AccelScore = accel < 0 ? score : accel, BrakeScore = brake < 0 ? score : brake,
                HandleScore = score, DistanceScore = score, StableScore = score, TotalScore = score,
            };
        }

        /// <summary>
        /// Any one of the matching sentences may be chosen, so the tests check membership in this
        /// set rather than an exact string.
        /// </summary>
        private static string[] Advice(string item)
        {
            return typeof(DrivingReportConst).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.Name.StartsWith("ONE_POINT_ADVICE_" + item))
                .Select(f => (string)f.GetValue(null)).ToArray();
        }

        /// <summary>
        /// 1800 s is half an hour, so the counts become 6, 0, 12, 6 and 40 events per hour. These
        /// give 40, 100, 0, 70 and 0: the same rate of 6 scores 40 for accel but 70 for distance.
        /// The mean of the five is 210 / 5 = 42.
        /// </summary>
        [Fact]
        public void CalcDailyScore_ScoresEventsPerHourAndFloorsTheMean()
        {
            var ddr = new DailyDrivingReport { TotalTime = 1800, AccelCount = 3, BrakeCount = 0, HandleCount = 6, DistanceCount = 3, StableCount = 20 };
            DrivingReportUtil.CalcDailyScore(ddr);
            Assert.Equal(new[] { 40, 100, 0, 70, 0 }, new[] { ddr.AccelScore, ddr.BrakeScore, ddr.HandleScore, ddr.DistanceScore, ddr.StableScore });
            Assert.Equal(42, ddr.TotalScore);

            // No driving time counts as one second, so any event scores 0.
            var idle = new DailyDrivingReport { TotalTime = 0, AccelCount = 1 };
            DrivingReportUtil.CalcDailyScore(idle);
            Assert.Equal(0, idle.AccelScore);
            // A zero count still scores 100, even with no driving time.
            Assert.Equal(100, idle.BrakeScore);
        }

        /// <summary>
        /// With nothing stored, GetLastDate returns 2011/01/01 and GetLastFileName returns an empty
        /// string. Each month has its own DrivingReport_yyyyMM.xml file. Writing a date again
        /// replaces that day and keeps its place in the list. The last date is the write timestamp,
        /// not the report date. An unknown day, or a month with no file, gives a report with an
        /// empty Date rather than null.
        /// </summary>
        [Fact]
        public void WriteDrivingReportXML_StoresDaysInTheMonthFileAndReadsThemBack()
        {
            Assert.Equal(new DateTime(2011, 1, 1), DrivingReportUtil.GetLastDate());
            Assert.Equal(string.Empty, DrivingReportUtil.GetLastFileName());

            DrivingReportUtil.WriteDrivingReportXML(Day("2024/02/10", 70), new DateTime(2024, 2, 10, 8, 0, 0));
            DrivingReportUtil.WriteDrivingReportXML(Day("2024/03/05", 80), new DateTime(2024, 3, 5, 9, 0, 0));
            DrivingReportUtil.WriteDrivingReportXML(Day("2024/03/02", 60), new DateTime(2024, 3, 6, 9, 0, 0));
            var update = Day("2024/03/05", 90);
            update.Comment = "更新";
            DrivingReportUtil.WriteDrivingReportXML(update, new DateTime(2024, 3, 7, 10, 30, 0));

            string path = Path.Combine(DrivingReportUtil.DrivingReportFolder, "DrivingReport_202403.xml");
            string text = Encoding.GetEncoding("Shift_JIS").GetString(File.ReadAllBytes(path));
            Assert.Contains("encoding=\"Shift_JIS\"", text);
            Assert.Contains("更新", text);

            Assert.Equal("DrivingReport_202403.xml", DrivingReportUtil.GetLastFileName());
            Assert.Equal(new DateTime(2024, 3, 7, 10, 30, 0), DrivingReportUtil.GetLastDate());

            var day = DrivingReportUtil.GetDailyDrivingReportXML("2024/03/05");
            Assert.Equal(90, day.TotalScore);
            Assert.Equal("更新", day.Comment);
            Assert.Equal(3600, day.TotalTime);
            Assert.Equal("2024/03/05", DrivingReportUtil.GetLatestDailyDrivingReportXML().Date);
            Assert.True(string.IsNullOrEmpty(DrivingReportUtil.GetDailyDrivingReportXML("2024/03/04").Date));
            Assert.True(string.IsNullOrEmpty(DrivingReportUtil.GetDailyDrivingReportXML("2023/12/01").Date));

            var month = DrivingReportUtil.ReadDrivingReportXML("DrivingReport_202403.xml");
            Assert.Equal("2024/03/07 10:30:00", month.LastDate);
            Assert.Equal(new[] { "2024/03/05", "2024/03/02" }, month.MonthlyDrivingReport.Select(d => d.Date).ToArray());
        }

        /// <summary>
        /// All five days are written with the same timestamp; only the dates differ.
        /// </summary>
        private static void StoreFiveDays(int score, int brake = -1)
        {
            // Four days in February and one in March, so the search walks back over a month.
            foreach (string date in new[] { "2024/02/26", "2024/02/27", "2024/02/28", "2024/02/29", "2024/03/01" })
            {
                DrivingReportUtil.WriteDrivingReportXML(Day(date, score, -1, brake), new DateTime(2024, 3, 1));
            }
        }

        [Fact]
        public void MakeComment_RisingTrendNamesTheMostImprovedItem()
        {
            // Against a history of 60, accel rises by 40 and every other item by 20, so accel is
            // named as most improved.
            StoreFiveDays(60);
            var today = Day("2024/03/10", 84, 100, 80);
            today.HandleScore = today.DistanceScore = today.StableScore = 80;

            DrivingReportUtil.MakeComment(today, 1);

            // Parts of the comment are joined by a literal backslash and n, never by a real line
            // break.
            Assert.Contains("アクセル操作技術が向上しています。\\nさらなる向上のために、", today.Comment);
            Assert.DoesNotContain("\n", today.Comment);
            Assert.DoesNotContain("\r", today.Comment);
        }

        [Fact]
        public void MakeComment_FallingTrendNamesTheWorstDropAndAdvisesOnIt()
        {
            // Against a history of 90, brake falls by 50, more than any other item. The comment
            // then has three parts: the opening, the drop and one brake advice.
            StoreFiveDays(90);
            var today = Day("2024/03/10", 80, 90, 40);

            DrivingReportUtil.MakeComment(today, 1);

            string[] lines = today.Comment.Split(new[] { "\\n" }, StringSplitOptions.None);
            Assert.Equal(3, lines.Length);
            Assert.Equal("ブレーキ操作技術が低下しています。", lines[1]);
            Assert.Contains(lines[2], Advice("BRAKE"));
        }

        [Fact]
        public void MakeComment_SteadyScoreAdvisesOnTheWeakestItemWithoutATrend()
        {
            // Brake stays at 50 and the others at 80, so nothing is named as a trend, and the
            // advice in the second part is for the weakest item, brake.
            StoreFiveDays(80, 50);
            var today = Day("2024/03/10", 80, 80, 50);

            DrivingReportUtil.MakeComment(today, 1);

            Assert.DoesNotContain("向上しています", today.Comment);
            Assert.DoesNotContain("低下しています", today.Comment);
            Assert.Contains(today.Comment.Split(new[] { "\\n" }, StringSplitOptions.None)[1], Advice("BRAKE"));
        }

        [Fact]
        public void MakeComment_TopScoreGetsOnlyItsOpeningSentence()
        {
            // A total of 97 gets just one opening sentence from the S group, with no separator and
            // no further parts.
            StoreFiveDays(80);
            var today = Day("2024/03/10", 97);

            DrivingReportUtil.MakeComment(today, 1);

            Assert.DoesNotContain("\\n", today.Comment);
            Assert.Contains(today.Comment, typeof(DrivingReportConst).GetFields()
                .Where(f => f.Name.StartsWith("TOTAL_SCORE_COMMENT_S_")).Select(f => (string)f.GetValue(null)));
        }
    }
}
