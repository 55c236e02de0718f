/*
 * Stores daily driving scores in monthly XML files under a per-application local data folder,
 * derives per-item and total scores from event counts and driving time, and builds a feedback
 * comment for each day. Monthly file names carry six digits after the prefix. Files created by
 * WriteDrivingReportXML have a driving_report root with a last_date attribute and one data element
 * per day, keyed by a date attribute in "yyyy/MM/dd" form. Scores must be set by CalcDailyScore
 * before MakeComment, which reads them and up to five earlier stored days and then replaces the
 * report's Comment. The XML readers catch their own exceptions and hand back an empty object, so
 * an empty Date marks a day that was not found. One shared Random instance drives every random
 * choice.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

using DataLibrary.DrivingReport.Types;

namespace DataLibrary.DrivingReport
{
    /// <summary>
    /// Holds only static members, so the class is used through its type name and never needs an
    /// instance.
    /// </summary>
    public abstract class DrivingReportUtil
    {
        /// <summary>
        /// Shared generator behind GetRandom. It is created once with the default time-based seed,
        /// so the sequence differs between runs and no seed argument can reproduce it.
        /// </summary>
        private static Random random = new Random();

        /// <summary>
        /// Prints three ten-bucket histograms of 30 draws each to the console and touches no stored
        /// data. The first bucket comes from the first value of a new Random seeded with 1 to 30.
        /// The second comes from the shared generator. The third buckets a 0-99 draw by its tens
        /// digit, so a draw of 47 counts in bucket 4.
        /// </summary>
        public static void test()
        {
            int[] counter = new int[10];
            int[] counter2 = new int[10];
            int[] counter3 = new int[10];

            // Running i from 1 through 30 gives exactly 30 samples per histogram, and each seeded
            // Random is used for one draw only.
            for (int i = 1; i < 31; i++)
            {
                Random rand = new Random(i);
                counter[rand.Next(0, 10)]++;
                counter2[GetRandom(0, 10)]++;
                counter3[GetRandom(0, 100) / 10]++;
            }

            Console.WriteLine(string.Format("type1:[0]={0}, [1]={1}, [2]={2}, [3]={3}, [4]={4}, [5]={5}, [6]={6}, [7]={7}, [8]={8}, [9]={9}", counter[0], counter[1], counter[2], counter[3], counter[4], counter[5], counter[6], counter[7], counter[8], counter[9]));
            Console.WriteLine(string.Format("type2:[0]={0}, [1]={1}, [2]={2}, [3]={3}, [4]={4}, [5]={5}, [6]={6}, [7]={7}, [8]={8}, [9]={9}", counter2[0], counter2[1], counter2[2], counter2[3], counter2[4], counter2[5], counter2[6], counter2[7], counter2[8], counter2[9]));
            Console.WriteLine(string.Format("type3:[0]={0}, [1]={1}, [2]={2}, [3]={3}, [4]={4}, [5]={5}, [6]={6}, [7]={7}, [8]={8}, [9]={9}", counter3[0], counter3[1], counter3[2], counter3[3], counter3[4], counter3[5], counter3[6], counter3[7], counter3[8], counter3[9]));
            Console.WriteLine();
        }

        /// <summary>
        /// Thin wrapper over the shared generator. min is inclusive and max is exclusive, so
        /// GetRandom(1, 11) yields 1 to 10 and GetRandom(0, n) yields a valid index into an n-item
        /// list.
        /// </summary>
        private static int GetRandom(int min, int max)
        {
            return random.Next(min, max);
        }

        /// <summary>
        /// Rebuilt on every access from the local application data folder, the entry assembly's
        /// name and a DrivingReport subfolder, joined with a backslash. Every file method in this
        /// class resolves names against this path.
        /// </summary>
        public static string DrivingReportFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Assembly.GetEntryAssembly().GetName().Name + "\\DrivingReport"); }
        }

        /// <summary>
        /// Callers can check this before any other file method, because Directory.GetFiles and
        /// DirectoryInfo.GetFiles throw when the folder does not exist.
        /// </summary>
        public static bool DrivingReportFolderExists()
        {
            return Directory.Exists(DrivingReportFolder);
        }

        /// <summary>
        /// Directory.CreateDirectory also creates missing parent folders and does nothing if the
        /// folder already exists, so calling it again is harmless.
        /// </summary>
        public static void CreateDrivingReportFolder()
        {
            Directory.CreateDirectory(DrivingReportFolder);
        }

        /// <summary>
        /// Returns the last_date stored in the newest monthly file. A fixed starting timestamp is
        /// returned instead when the folder has no files, or has no file whose name matches the
        /// monthly pattern.
        /// </summary>
        public static DateTime GetLastDate()
        {
            DateTime lastDate = new DateTime(2011, 1, 1, 0, 0, 0);
            // Any file counts toward this length, not only report files. A folder holding only
            // other files therefore gets past this test and is caught by the empty-name check
            // below.
            if (Directory.GetFiles(DrivingReportFolder).Length > 0)
            {
                string lastFileName = GetLastFileName();
                // GetLastFileName returns an empty string when no name in the folder has six
                // digits in the expected place.
                if (!lastFileName.Equals(string.Empty))
                {
                    DrivingReportLastDate drld = GetLastDateFromXML(lastFileName);
                    // The format must stay identical to the one WriteDrivingReportXML uses for
                    // last_date. Both calls use the current culture, whose date separator stands
                    // in for each '/' in the pattern.
                    lastDate = DateTime.ParseExact(drld.LastDate, "yyyy/MM/dd HH:mm:ss", null);
                }
            }

            return lastDate;
        }

        /// <summary>
        /// Finds the newest monthly file by turning the six digits in each name into a number and
        /// taking the largest. Year digits come before month digits, so a January file outranks the
        /// preceding December file. Returns an empty string when no file qualifies.
        /// </summary>
        public static string GetLastFileName()
        {
            string ret = string.Empty;
            DirectoryInfo dir = new DirectoryInfo(DrivingReportFolder);
            // The "??????" wildcard accepts any six characters, so the regex then keeps only names
            // with six digits before ".xml". DefaultIfEmpty(0) stops Max from throwing on an empty
            // sequence.
            int nLastFileYYYYMM = dir.GetFiles("DrivingReport_??????.xml")
                .Select(fi => Regex.Match(fi.Name, @"(?i)_(\d{6})\.xml$"))
                .Where(m => m.Success)
                .Select(m => int.Parse(m.Groups[1].Value))
                .DefaultIfEmpty(0)
                .Max();
            // Zero is the DefaultIfEmpty marker, meaning no name had the six-digit form.
            if (nLastFileYYYYMM > 0)
            {
                // The name is rebuilt from the prefix constant rather than taken from the matched
                // file. It names the scanned file only when that constant holds the same prefix as
                // the search pattern.
                ret = string.Format("{0}_{1:d6}.xml", DrivingReportConst.DRIVING_REPORT_FILE_TAG_NAME, nLastFileYYYYMM);
            }

            return ret;
        }

        /// <summary>
        /// Maps a date string to its monthly file by removing slashes and keeping the first six
        /// characters. For example, "1234/56/78" becomes "12345678" and then "123456". Input
        /// shorter than six characters after removing slashes makes Substring throw.
        /// </summary>
        public static string GetFileName(string date)
        {
            return string.Format("{0}_{1:d6}.xml", DrivingReportConst.DRIVING_REPORT_FILE_TAG_NAME, date.Replace("/", string.Empty).Substring(0, 6));
        }

        /// <summary>
        /// Deserializes the whole file as a DrivingReportLastDate. A missing file, bad XML or a
        /// type mismatch is caught, and the freshly constructed default object is returned
        /// unchanged.
        /// </summary>
        public static DrivingReportLastDate GetLastDateFromXML(string fileName)
        {
            DrivingReportLastDate drld = new DrivingReportLastDate();
            try
            {
                // FileMode.Open throws when the file is missing, and that exception lands in the
                // empty catch below.
                using (FileStream fs = new FileStream(Path.Combine(DrivingReportFolder, fileName), FileMode.Open))
                {
                    XmlSerializer myXmlSerializer = new XmlSerializer(typeof(DrivingReportLastDate));
                    drld = (DrivingReportLastDate)myXmlSerializer.Deserialize(fs);
                }
            }
            catch
            {
            }

            return drld;
        }

        /// <summary>
        /// Uses the same pattern as GetLastDateFromXML for the full report type. Any read or
        /// deserialization failure yields a new, empty DrivingReport instead of an exception.
        /// </summary>
        public static Types.DrivingReport ReadDrivingReportXML(string fileName)
        {
            Types.DrivingReport ret = new Types.DrivingReport();
            try
            {
                using (FileStream fs = new FileStream(Path.Combine(DrivingReportFolder, fileName), FileMode.Open))
                {
                    XmlSerializer myXmlSerializer = new XmlSerializer(typeof(Types.DrivingReport));
                    ret = (Types.DrivingReport)myXmlSerializer.Deserialize(fs);
                }
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Loads the monthly file for date and copies the first data element whose date attribute
        /// equals date, character for character. The caller must therefore pass the stored
        /// zero-padded form, such as "yyyy/MM/dd". A missing file or no matching element returns a
        /// report with no Date. Date is assigned before the numbers are parsed, so a missing child
        /// element or a non-numeric value leaves a partly filled report whose Date is already set.
        /// </summary>
        public static DailyDrivingReport GetDailyDrivingReportXML(string date)
        {
            DailyDrivingReport ddr = new DailyDrivingReport();
            try
            {
                XmlDocument doc = new XmlDocument();
                string fileName = GetFileName(date);
                // A missing monthly file is not an error here; it simply leaves the report empty.
                if (File.Exists(Path.Combine(DrivingReportFolder, fileName)))
                {
                    doc.Load(Path.Combine(DrivingReportFolder, fileName));
                    // Only the first element is read when several data elements share the same
                    // date.
                    XmlNodeList xnlData = doc.SelectNodes("//data[@date='" + date + "']");
                    if (xnlData.Count > 0)
                    {
                        ddr.Date = date;
                        ddr.TotalTime = int.Parse(xnlData[0].SelectSingleNode("total_time").InnerText);
                        ddr.TotalScore = int.Parse(xnlData[0].SelectSingleNode("total_score").InnerText);
                        ddr.AccelCount = int.Parse(xnlData[0].SelectSingleNode("accel_count").InnerText);
                        ddr.BrakeCount = int.Parse(xnlData[0].SelectSingleNode("brake_count").InnerText);
                        ddr.HandleCount = int.Parse(xnlData[0].SelectSingleNode("handle_count").InnerText);
                        ddr.DistanceCount = int.Parse(xnlData[0].SelectSingleNode("distance_count").InnerText);
                        ddr.StableCount = int.Parse(xnlData[0].SelectSingleNode("stable_count").InnerText);
                        ddr.AccelScore = int.Parse(xnlData[0].SelectSingleNode("accel_score").InnerText);
                        ddr.BrakeScore = int.Parse(xnlData[0].SelectSingleNode("brake_score").InnerText);
                        ddr.HandleScore = int.Parse(xnlData[0].SelectSingleNode("handle_score").InnerText);
                        ddr.DistanceScore = int.Parse(xnlData[0].SelectSingleNode("distance_score").InnerText);
                        ddr.StableScore = int.Parse(xnlData[0].SelectSingleNode("stable_score").InnerText);
                        ddr.Comment = xnlData[0].SelectSingleNode("comment").InnerText;
                    }
                }
            }
            catch (Exception ex)
            {
            }

            return ddr;
        }

        /// <summary>
        /// Returns the report for the latest date stored in the newest monthly file. It finds that
        /// date by scanning every data element, then reloads the day through
        /// GetDailyDrivingReportXML.
        /// </summary>
        public static DailyDrivingReport GetLatestDailyDrivingReportXML()
        {
            string fileName = string.Empty;
            string date = string.Empty;
            DailyDrivingReport ddr = new DailyDrivingReport();
            try
            {
                fileName = GetLastFileName();
                // An empty name means no monthly file exists, and the empty report is returned.
                if (!string.IsNullOrEmpty(fileName))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(Path.Combine(DrivingReportFolder, fileName));
                    // The "//data" expression matches data elements anywhere in the document, not
                    // only under the root.
                    foreach (XmlElement data in doc.SelectNodes("//data"))
                    {
                        // Comparing strings ordinally works as date ordering because every stored
                        // date is fixed-width and zero-padded, with the year first. If no data
                        // element exists, date stays empty; GetFileName then throws inside
                        // GetDailyDrivingReportXML, and that method returns an empty report.
                        if (string.IsNullOrEmpty(date) || date.CompareTo(data.GetAttribute("date")) < 0)
                        {
                            date = data.GetAttribute("date");
                        }
                    }
                    // The file is loaded a second time here, because GetDailyDrivingReportXML
                    // opens it again by date.
                    ddr = GetDailyDrivingReportXML(date);
                }
            }
            catch (Exception ex)
            {
            }

            return ddr;
        }

        /// <summary>
        /// Writes one day into its monthly file and stamps the root's last_date with
        /// lastDateThisTime, whether the day is new or already stored. An existing file is loaded
        /// and changed in memory. Otherwise a new document with a declaration and a driving_report
        /// root is built. Exceptions are not caught here.
        /// </summary>
        public static void WriteDrivingReportXML(DailyDrivingReport ddr, DateTime lastDateThisTime)
        {
            string fileName = GetFileName(ddr.Date);
            XmlDocument doc = new XmlDocument();
            if (File.Exists(Path.Combine(DrivingReportFolder, fileName)))
            {
                doc.Load(Path.Combine(DrivingReportFolder, fileName));

                XmlElement elem = doc.DocumentElement;
                // last_date is rewritten on every save, so GetLastDate reflects the most recent
                // write to the newest month, whichever day it holds.
                elem.SetAttribute("last_date", lastDateThisTime.ToString("yyyy/MM/dd HH:mm:ss"));
                // The absolute path only matches data elements directly under a root named
                // driving_report. If none matches, the day is appended under whatever the root
                // element is.
                XmlNode target = doc.SelectSingleNode("/driving_report/data[@date='" + ddr.Date + "']");
                if (target != null)
                {
                    UpdDailyDrivingReport(ddr, target);
                }
                else
                {
                    InsDailyDrivingReport(ddr, doc, elem);
                }
            }
            else
            {
                // DocumentElement is still null at this point, and InsertBefore with a null
                // reference node appends. The declaration therefore becomes the first node, ahead
                // of the root that is appended next.
                XmlDeclaration docNode = doc.CreateXmlDeclaration("1.0", null, null);
                // Saving to a path writes the file in the encoding named by this declaration.
                docNode.Encoding = "Shift_JIS";
                XmlElement rootNode = doc.DocumentElement;
                doc.InsertBefore(docNode, rootNode);

                XmlElement elem = doc.CreateElement("driving_report");
                elem.SetAttribute("last_date", lastDateThisTime.ToString("yyyy/MM/dd HH:mm:ss"));
                doc.AppendChild(elem);

                InsDailyDrivingReport(ddr, doc, elem);
            }

            // Saving replaces the whole file with the in-memory document.
            doc.Save(Path.Combine(DrivingReportFolder, fileName));
        }

        /// <summary>
        /// Overwrites the text of an existing data element's children in place and leaves its date
        /// attribute untouched. All thirteen child elements must exist, and Comment must be
        /// non-null. Otherwise SelectSingleNode returns null, or ToString is called on null, and a
        /// NullReferenceException reaches the caller.
        /// </summary>
        public static void UpdDailyDrivingReport(DailyDrivingReport ddr, XmlNode data)
        {
            data.SelectSingleNode("total_time").InnerText = ddr.TotalTime.ToString();
            data.SelectSingleNode("accel_count").InnerText = ddr.AccelCount.ToString();
            data.SelectSingleNode("brake_count").InnerText = ddr.BrakeCount.ToString();
            data.SelectSingleNode("handle_count").InnerText = ddr.HandleCount.ToString();
            data.SelectSingleNode("distance_count").InnerText = ddr.DistanceCount.ToString();
            data.SelectSingleNode("stable_count").InnerText = ddr.StableCount.ToString();
            data.SelectSingleNode("accel_score").InnerText = ddr.AccelScore.ToString();
            data.SelectSingleNode("brake_score").InnerText = ddr.BrakeScore.ToString();
            data.SelectSingleNode("handle_score").InnerText = ddr.HandleScore.ToString();
            data.SelectSingleNode("distance_score").InnerText = ddr.DistanceScore.ToString();
            data.SelectSingleNode("stable_score").InnerText = ddr.StableScore.ToString();
            data.SelectSingleNode("total_score").InnerText = ddr.TotalScore.ToString();
            data.SelectSingleNode("comment").InnerText = ddr.Comment.ToString();
        }

        /// <summary>
        /// Appends a new data element carrying ddr.Date under elem, then adds the thirteen children
        /// in a fixed order with one text node each. Readers look children up by name, so this
        /// order is not relied on. Comment must be non-null for its ToString call.
        /// </summary>
        public static void InsDailyDrivingReport(DailyDrivingReport ddr, XmlDocument doc, XmlElement elem)
        {
            XmlElement data = doc.CreateElement("data");
            data.SetAttribute("date", ddr.Date);
            // Attaching the data element before its children is fine, because each child is added
            // to this same element object afterwards.
            elem.AppendChild(data);

            XmlElement totalTime = doc.CreateElement("total_time");
            data.AppendChild(totalTime);
            // An XmlNodeType.Text node created this way is a plain text node. Its value is escaped
            // when the document is saved, so characters such as '<' in the comment survive.
            XmlNode valTotalTime = doc.CreateNode(XmlNodeType.Text, "", "");
            valTotalTime.Value = ddr.TotalTime.ToString();
            totalTime.AppendChild(valTotalTime);

            XmlElement accelCount = doc.CreateElement("accel_count");
            data.AppendChild(accelCount);
            XmlNode valAccelCount = doc.CreateNode(XmlNodeType.Text, "", "");
            valAccelCount.Value = ddr.AccelCount.ToString();
            accelCount.AppendChild(valAccelCount);

            XmlElement brakeCount = doc.CreateElement("brake_count");
            data.AppendChild(brakeCount);
            XmlNode valBrakeCount = doc.CreateNode(XmlNodeType.Text, "", "");
            valBrakeCount.Value = ddr.BrakeCount.ToString();
            brakeCount.AppendChild(valBrakeCount);

            XmlElement handleCount = doc.CreateElement("handle_count");
            data.AppendChild(handleCount);
            XmlNode valHandleCount = doc.CreateNode(XmlNodeType.Text, "", "");
            valHandleCount.Value = ddr.HandleCount.ToString();
            handleCount.AppendChild(valHandleCount);

            XmlElement distanceCount = doc.CreateElement("distance_count");
            data.AppendChild(distanceCount);
            XmlNode valdistanceCount = doc.CreateNode(XmlNodeType.Text, "", "");
            valdistanceCount.Value = ddr.DistanceCount.ToString();
            distanceCount.AppendChild(valdistanceCount);

            XmlElement stableCount = doc.CreateElement("stable_count");
            data.AppendChild(stableCount);
            XmlNode valstableCount = doc.CreateNode(XmlNodeType.Text, "", "");
            valstableCount.Value = ddr.StableCount.ToString();
            stableCount.AppendChild(valstableCount);

            XmlElement accelScore = doc.CreateElement("accel_score");
            data.AppendChild(accelScore);
            XmlNode valaccelScore = doc.CreateNode(XmlNodeType.Text, "", "");
            valaccelScore.Value = ddr.AccelScore.ToString();
            accelScore.AppendChild(valaccelScore);

            XmlElement brakeScore = doc.CreateElement("brake_score");
            data.AppendChild(brakeScore);
            XmlNode valbrakeScore = doc.CreateNode(XmlNodeType.Text, "", "");
            valbrakeScore.Value = ddr.BrakeScore.ToString();
            brakeScore.AppendChild(valbrakeScore);

            XmlElement handleScore = doc.CreateElement("handle_score");
            data.AppendChild(handleScore);
            XmlNode valhandleScore = doc.CreateNode(XmlNodeType.Text, "", "");
            valhandleScore.Value = ddr.HandleScore.ToString();
            handleScore.AppendChild(valhandleScore);

            XmlElement distanceScore = doc.CreateElement("distance_score");
            data.AppendChild(distanceScore);
            XmlNode valdistanceScore = doc.CreateNode(XmlNodeType.Text, "", "");
            valdistanceScore.Value = ddr.DistanceScore.ToString();
            distanceScore.AppendChild(valdistanceScore);

            XmlElement stableScore = doc.CreateElement("stable_score");
            data.AppendChild(stableScore);
            XmlNode valstableScore = doc.CreateNode(XmlNodeType.Text, "", "");
            valstableScore.Value = ddr.StableScore.ToString();
            stableScore.AppendChild(valstableScore);

            XmlElement totalScore = doc.CreateElement("total_score");
            data.AppendChild(totalScore);
            XmlNode valtotalScore = doc.CreateNode(XmlNodeType.Text, "", "");
            valtotalScore.Value = ddr.TotalScore.ToString();
            totalScore.AppendChild(valtotalScore);

            XmlElement comment = doc.CreateElement("comment");
            data.AppendChild(comment);
            XmlNode valcomment = doc.CreateNode(XmlNodeType.Text, "", "");
            valcomment.Value = ddr.Comment.ToString();
            comment.AppendChild(valcomment);
        }

        /// <summary>
        /// Derives the five item scores from counts per 3600 units of TotalTime and sets TotalScore
        /// to their floored mean. For example, TotalTime 7200 with every count 3 gives a rate of
        /// 1.5. Accel, brake and handle score 100 - 15 = 85, while distance and stable score
        /// floor(100 - 7.5) = 92. The total is floor(439 / 5) = 87.
        /// </summary>
        public static void CalcDailyScore(DailyDrivingReport ddr)
        {
            // Accel, brake and handle lose 10 points per event per 3600 units, through GetScore.
            ddr.AccelScore = GetScore(ddr.TotalTime, ddr.AccelCount);
            ddr.BrakeScore = GetScore(ddr.TotalTime, ddr.BrakeCount);
            ddr.HandleScore = GetScore(ddr.TotalTime, ddr.HandleCount);
            // Distance and stable lose only 5 points per event per 3600 units, through GetScore2.
            ddr.DistanceScore = GetScore2(ddr.TotalTime, ddr.DistanceCount);
            ddr.StableScore = GetScore2(ddr.TotalTime, ddr.StableCount);
            ddr.TotalScore = GetAverage(ddr.AccelScore, ddr.BrakeScore, ddr.HandleScore, ddr.DistanceScore, ddr.StableScore);
        }

        /// <summary>
        /// Returns 100 minus ten times the event rate per 3600 units of totalTime, clamped to 0-100
        /// and floored. A count of 0 gives 100, and a rate of 10 or more gives 0.
        /// </summary>
        private static int GetScore(int totalTime, int count)
        {
            // A zero or negative time is treated as 1, which avoids dividing by zero. Any count
            // above zero then scores 0, since the rate per 3600 becomes very large.
            if (totalTime <= 0)
            {
                totalTime = 1;
            }

            // For example, count 2 and totalTime 1800 give 2 / 1800 * 3600 = 4 events per 3600
            // units, so GetScore returns 60 and GetScore2 returns 80.
            double val = ((double)count / totalTime) * 3600d;

            return (int)Math.Floor(Math.Min((Math.Max(100d - (val * 10d), 0d)), 100d));
        }

        /// <summary>
        /// Uses the same steps as GetScore with half the penalty, so only a rate of 20 or more per
        /// 3600 units drops the score to 0.
        /// </summary>
        private static int GetScore2(int totalTime, int count)
        {
            if (totalTime <= 0)
            {
                totalTime = 1;
            }

            double val = ((double)count / totalTime) * 3600d;

            return (int)Math.Floor(Math.Min((Math.Max(100d - (val * 5d), 0d)), 100d));
        }

        /// <summary>
        /// Floored arithmetic mean. CalcDailyScore always passes five values, so the divisor is
        /// never zero there. For example, 85, 85, 85, 92 and 92 sum to 439, and 439 / 5 = 87.8
        /// floors to 87.
        /// </summary>
        private static int GetAverage(params int[] values)
        {
            int sum = 0;
            foreach (int item in values)
            {
                sum += item;
            }

            // Scores are in 0-100, so the sum is never negative, and flooring equals dropping the
            // fraction.
            return (int)Math.Floor((double)sum / values.Length);
        }

        /// <summary>
        /// Builds the day's comment in up to three sentences. First comes an opening chosen by
        /// score band. Then, if five earlier stored days exist, a trend sentence names the item
        /// that rose or fell most against their average. Last, for totals below 95, a one-point
        /// advice about one item. ddr's scores must already be computed. The final text replaces
        /// ddr.Comment, with line breaks turned into literal "\n".
        /// </summary>
        public static void MakeComment(DailyDrivingReport ddr, int seed)
        {
            StringBuilder sb = new StringBuilder();
            // All band and threshold tests below use this total, so changing ddr.TotalScore
            // afterwards has no effect on the comment.
            int totalScore = ddr.TotalScore;

            List<DailyDrivingReport> ddrList;
            DrivingReportConst.CheckItem target;
            decimal diffScore;

            // A day with no driving time gets no opening sentence. The history scan, trend and
            // advice below still run, using its scores.
            if (ddr.TotalTime > 0)
            {
                // The shared generator draws the opening sentence, so it does not depend on seed.
                // GetRandom(1, 11) returns 1-10, one per case below.
                int ra = GetRandom(1, 11);
                // Bands are: below 70 picks a C sentence, 70-84 a B sentence, 85-94 an A sentence,
                // and 95 or more an S sentence. A total of 84 takes the B branch, and 85 takes the
                // A branch.
                if (totalScore < 70)
                {
                    switch (ra)
                    {
                        case 1: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_C_01);
                            break;
                        case 2: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_C_02);
                            break;
                        case 3: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_C_03);
                            break;
                        case 4: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_C_04);
                            break;
                        case 5: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_C_05);
                            break;
                        case 6: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_C_06);
                            break;
                        case 7: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_C_07);
                            break;
                        case 8: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_C_08);
                            break;
                        case 9: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_C_09);
                            break;
                        case 10: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_C_10);
                            break;
                    }
                } else if (totalScore < 85)
                {
                    switch (ra)
                    {
                        case 1: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_B_01);
                            break;
                        case 2: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_B_02);
                            break;
                        case 3: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_B_03);
                            break;
                        case 4: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_B_04);
                            break;
                        case 5: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_B_05);
                            break;
                        case 6: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_B_06);
                            break;
                        case 7: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_B_07);
                            break;
                        case 8: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_B_08);
                            break;
                        case 9: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_B_09);
                            break;
                        case 10: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_B_10);
                            break;
                    }
                }
                else if (totalScore < 95)
                {
                    switch (ra)
                    {
                        case 1: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_A_01);
                            break;
                        case 2: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_A_02);
                            break;
                        case 3: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_A_03);
                            break;
                        case 4: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_A_04);
                            break;
                        case 5: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_A_05);
                            break;
                        case 6: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_A_06);
                            break;
                        case 7: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_A_07);
                            break;
                        case 8: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_A_08);
                            break;
                        case 9: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_A_09);
                            break;
                        case 10: sb.AppendLine(DrivingReportConst.TOTAL_SCORE_COMMENT_A_10);
                            break;
                    }
                }
                else
                {
                    // The S branch uses Append without a line break because a total of 95 or more
                    // also skips the trend and advice sections, so nothing follows this sentence.
                    switch (ra)
                    {
                        case 1: sb.Append(DrivingReportConst.TOTAL_SCORE_COMMENT_S_01);
                            break;
                        case 2: sb.Append(DrivingReportConst.TOTAL_SCORE_COMMENT_S_02);
                            break;
                        case 3: sb.Append(DrivingReportConst.TOTAL_SCORE_COMMENT_S_03);
                            break;
                        case 4: sb.Append(DrivingReportConst.TOTAL_SCORE_COMMENT_S_04);
                            break;
                        case 5: sb.Append(DrivingReportConst.TOTAL_SCORE_COMMENT_S_05);
                            break;
                        case 6: sb.Append(DrivingReportConst.TOTAL_SCORE_COMMENT_S_06);
                            break;
                        case 7: sb.Append(DrivingReportConst.TOTAL_SCORE_COMMENT_S_07);
                            break;
                        case 8: sb.Append(DrivingReportConst.TOTAL_SCORE_COMMENT_S_08);
                            break;
                        case 9: sb.Append(DrivingReportConst.TOTAL_SCORE_COMMENT_S_09);
                            break;
                        case 10: sb.Append(DrivingReportConst.TOTAL_SCORE_COMMENT_S_10);
                            break;
                    }
                }
                // This interim value is replaced by the final assignment at the end of the method.
                ddr.Comment = sb.ToString();
            }
            else
            {
                ddr.Comment = string.Empty;
            }

            // Collects the five most recent stored days before the report's date, scanning newest
            // month first.
            DirectoryInfo dirInfo = new DirectoryInfo(DrivingReportFolder);
            // Each name found here is parsed by character position further down, so every monthly
            // file is expected to carry six digits after its 14-character prefix.
            FileInfo[] files = dirInfo.GetFiles("DrivingReport_??????.xml");
            // Negating the comparison sorts names in descending order. Names share the prefix and
            // have fixed-width year-month digits, so this puts the newest month first.
            Array.Sort(files, (f1, f2) => { return -1 * (f1.Name.CompareTo(f2.Name)); });

            ddrList = new List<DailyDrivingReport>();
            foreach (var file in files)
            {
                // Months later than the report's month compare greater and are skipped, so days
                // after the report date never enter the history.
                if (file.Name.CompareTo("DrivingReport_" + ddr.Date.Replace("/", string.Empty).Substring(0, 6) + ".xml") <= 0)
                {
                    int day;
                    // In the report's own month the scan starts the day before the report's own day
                    // and walks backwards, so the current day is left out even if already stored.
                    if (file.Name.Equals("DrivingReport_" + ddr.Date.Replace("/", string.Empty).Substring(0, 6) + ".xml"))
                    {
                        day = int.Parse(ddr.Date.Replace("/", string.Empty).Substring(6, 2)) - 1;
                        // For a report dated the first of a month the start day is 0, so its own
                        // month contributes nothing and the scan moves on to the previous month's
                        // file.
                        if (day == 0)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        // Earlier months are scanned from their last calendar day. Characters
                        // 14-17 of the name are the year and 18-19 are the month, so a February
                        // file in a leap year starts at day 29.
                        day = DateTime.DaysInMonth(int.Parse(file.Name.Substring(14, 4)), int.Parse(file.Name.Substring(18, 2)));
                    }

                    for (int i = day; i > 0; i--)
                    {
                        // The date is rebuilt as "yyyy/MM/dd" with a two-digit day so it equals
                        // the stored attribute exactly. Each call reloads the monthly file, up to
                        // 31 times per month.
                        DailyDrivingReport report = GetDailyDrivingReportXML(file.Name.Substring(14, 4) + "/" + file.Name.Substring(18, 2) + "/" + i.ToString("00"));
                        // Days with no stored entry come back without a Date and are skipped. The
                        // list therefore holds the most recent recorded days, not consecutive
                        // calendar days.
                        if (!string.IsNullOrEmpty(report.Date))
                        {
                            ddrList.Add(report);

                            // Five days is both the stop point and the minimum the trend section
                            // requires.
                            if (ddrList.Count == 5)
                            {
                                break;
                            }
                        }
                    }
                    // This repeats the five-day check so the month loop also stops once the inner
                    // day loop has filled the list.
                    if (ddrList.Count == 5)
                    {
                        break;
                    }
                }
            }

            // With fewer than five history days or a total of 95 or more, target stays None and
            // diffScore stays 0. A diffScore of 0 sends the advice section below into its
            // cumulative-score branch.
            target = DrivingReportConst.CheckItem.None;
            diffScore = new decimal(0);
            // The trend comparison needs exactly five history days and a total below 95.
            if (totalScore < 95 && ddrList.Count >= 5)
            {
                decimal avgAccelScore = 0;
                decimal avgBrakeScore = 0;
                decimal avgHandleScore = 0;
                decimal avgDistanceScore = 0;
                decimal avgStableScore = 0;
                decimal avgTotalScore = 0;

                for(int i = 0; i < ddrList.Count; i++)
                {
                    avgAccelScore += ddrList[i].AccelScore;
                    avgBrakeScore += ddrList[i].BrakeScore;
                    avgHandleScore += ddrList[i].HandleScore;
                    avgDistanceScore += ddrList[i].DistanceScore;
                    avgStableScore += ddrList[i].StableScore;
                    avgTotalScore += ddrList[i].TotalScore;
                }

                // Each average is rounded to a whole number with halves going up. For example,
                // totals 80, 82, 85, 86 and 90 average 84.6, which rounds to 85. Because scores
                // are whole numbers, every difference below is also whole.
                avgAccelScore = Math.Round(avgAccelScore / ddrList.Count, 0, MidpointRounding.AwayFromZero);
                avgBrakeScore = Math.Round(avgBrakeScore / ddrList.Count, 0, MidpointRounding.AwayFromZero);
                avgHandleScore = Math.Round(avgHandleScore / ddrList.Count, 0, MidpointRounding.AwayFromZero);
                avgDistanceScore = Math.Round(avgDistanceScore / ddrList.Count, 0, MidpointRounding.AwayFromZero);
                avgStableScore = Math.Round(avgStableScore / ddrList.Count, 0, MidpointRounding.AwayFromZero);
                avgTotalScore = Math.Round(avgTotalScore / ddrList.Count, 0, MidpointRounding.AwayFromZero);

                // Each item's difference is today's score minus its rounded five-day average. A
                // positive value means the item improved.
                Dictionary<DrivingReportConst.CheckItem, decimal> diffScoreList = new Dictionary<DrivingReportConst.CheckItem, decimal>();
                diffScoreList[DrivingReportConst.CheckItem.Accel] = ddr.AccelScore - avgAccelScore;
                diffScoreList[DrivingReportConst.CheckItem.Brake] = ddr.BrakeScore - avgBrakeScore;
                diffScoreList[DrivingReportConst.CheckItem.Handle] = ddr.HandleScore - avgHandleScore;
                diffScoreList[DrivingReportConst.CheckItem.Distance] = ddr.DistanceScore - avgDistanceScore;
                diffScoreList[DrivingReportConst.CheckItem.Stable] = ddr.StableScore - avgStableScore;

                // For example, a total of 78 against an average of 85 gives -7, which selects the
                // worsened branch. A value from -5 to 5 adds no trend sentence.
                diffScore = totalScore - avgTotalScore;

                // On improvement, the differences are sorted from largest to smallest. Every item
                // tied for the largest becomes a candidate. For example, Accel +10, Brake +10 and
                // Handle +4 yield Accel and Brake, and one of them is chosen.
                if (diffScore > 5)
                {
                    List<KeyValuePair<DrivingReportConst.CheckItem, decimal>> diffSortList = sortByScore(diffScoreList);

                    List<DrivingReportConst.CheckItem> targetItemList = new List<DrivingReportConst.CheckItem>();
                    // Starting from the smallest decimal lets the first item always pass.
                    // Afterwards, items pass only while they equal the value before them in a list
                    // sorted largest first.
                    decimal compareScore = decimal.MinValue;

                    foreach (var item in diffSortList)
                    {
                        if (compareScore <= item.Value)
                        {
                            targetItemList.Add(item.Key);
                            compareScore = item.Value;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // The candidate list always holds at least the first item, so target is never
                    // None after this call.
                    target = choiceRandomTarget(targetItemList, seed);

                    switch (target)
                    {
                        case DrivingReportConst.CheckItem.Accel:
                            sb.AppendLine(DrivingReportConst.UP_DOWN_COMMENT_ACCEL_A);
                            break;
                        case DrivingReportConst.CheckItem.Brake:
                            sb.AppendLine(DrivingReportConst.UP_DOWN_COMMENT_BRAKE_A);
                            break;
                        case DrivingReportConst.CheckItem.Handle:
                            sb.AppendLine(DrivingReportConst.UP_DOWN_COMMENT_HANDLE_A);
                            break;
                        case DrivingReportConst.CheckItem.Distance:
                            sb.AppendLine(DrivingReportConst.UP_DOWN_COMMENT_DISTANCE_A);
                            break;
                        case DrivingReportConst.CheckItem.Stable:
                            sb.AppendLine(DrivingReportConst.UP_DOWN_COMMENT_STABLE_A);
                            break;
                    }
                }
                else if (diffScore < -5)
                {
                    List<KeyValuePair<DrivingReportConst.CheckItem, decimal>> diffSortList = sortByScore(diffScoreList);
                    // Reversing the descending list puts the smallest difference first.
                    diffSortList.Reverse();

                    List<DrivingReportConst.CheckItem> targetItemList = new List<DrivingReportConst.CheckItem>();
                    // With the ascending list, the largest decimal lets the first item pass, and
                    // later items pass only while they equal the smallest value.
                    decimal compareScore = decimal.MaxValue;

                    foreach (var item in diffSortList)
                    {
                        if (compareScore >= item.Value)
                        {
                            targetItemList.Add(item.Key);
                            compareScore = item.Value;
                        }
                        else
                        {
                            break;
                        }
                    }

                    target = choiceRandomTarget(targetItemList, seed);

                    switch (target)
                    {
                        case DrivingReportConst.CheckItem.Accel:
                            sb.AppendLine(DrivingReportConst.UP_DOWN_COMMENT_ACCEL_B);
                            break;
                        case DrivingReportConst.CheckItem.Brake:
                            sb.AppendLine(DrivingReportConst.UP_DOWN_COMMENT_BRAKE_B);
                            break;
                        case DrivingReportConst.CheckItem.Handle:
                            sb.AppendLine(DrivingReportConst.UP_DOWN_COMMENT_HANDLE_B);
                            break;
                        case DrivingReportConst.CheckItem.Distance:
                            sb.AppendLine(DrivingReportConst.UP_DOWN_COMMENT_DISTANCE_B);
                            break;
                        case DrivingReportConst.CheckItem.Stable:
                            sb.AppendLine(DrivingReportConst.UP_DOWN_COMMENT_STABLE_B);
                            break;
                    }
                }
            }

            // Advice runs for every total below 95. Each path gives target a real item before this
            // point, so exactly one advice string is appended.
            if (totalScore < 95)
            {
                decimal sumAccelScore = 0;
                decimal sumBrakeScore = 0;
                decimal sumHandleScore = 0;
                decimal sumDistanceScore = 0;
                decimal sumStableScore = 0;

                // When the day did not drop by more than 5, which includes having too little
                // history, the advice target is chosen again. The choice goes to the item with the
                // lowest sum of today's score plus whatever history was found, even if that is
                // fewer than five days or none. On a larger drop, the item from the worsened
                // branch is kept.
                if (diffScore >= -5)
                {
                    for (int i = 0; i < ddrList.Count; i++)
                    {
                        sumAccelScore += ddrList[i].AccelScore;
                        sumBrakeScore += ddrList[i].BrakeScore;
                        sumHandleScore += ddrList[i].HandleScore;
                        sumDistanceScore += ddrList[i].DistanceScore;
                        sumStableScore += ddrList[i].StableScore;
                    }

                    // For example, Accel 70 today plus 400 in history gives 470, and Brake 90 plus
                    // 450 gives 540. Accel then has the lowest sum and becomes the target.
                    Dictionary<DrivingReportConst.CheckItem, decimal> scoreList = new Dictionary<DrivingReportConst.CheckItem, decimal>();
                    scoreList[DrivingReportConst.CheckItem.Accel] = ddr.AccelScore + sumAccelScore;
                    scoreList[DrivingReportConst.CheckItem.Brake] = ddr.BrakeScore + sumBrakeScore;
                    scoreList[DrivingReportConst.CheckItem.Handle] = ddr.HandleScore + sumHandleScore;
                    scoreList[DrivingReportConst.CheckItem.Distance] = ddr.DistanceScore + sumDistanceScore;
                    scoreList[DrivingReportConst.CheckItem.Stable] = ddr.StableScore + sumStableScore;

                    List<KeyValuePair<DrivingReportConst.CheckItem, decimal>> scoreSortList = sortByScore(scoreList);
                    // The ascending order puts the lowest sum first, and the loop below keeps
                    // every item tied with it.
                    scoreSortList.Reverse();

                    List<DrivingReportConst.CheckItem> targetItemList = new List<DrivingReportConst.CheckItem>();
                    decimal compareScore = decimal.MaxValue;

                    foreach (var item in scoreSortList)
                    {
                        if (compareScore >= item.Value)
                        {
                            targetItemList.Add(item.Key);
                            compareScore = item.Value;
                        }
                        else
                        {
                            break;
                        }
                    }

                    // After an improvement, this replaces the praised item. The advice can
                    // therefore address a different item than the trend sentence did.
                    target = choiceRandomTarget(targetItemList, seed);
                }

                // This is a separate draw from 1 to 10, independent of the opening sentence's
                // draw, that picks one of the ten advice strings for the target item.
                int idx2 = GetRandom(1, 11);
                switch (target)
                {
                    // Advice is the last piece of the comment, so it is appended without a
                    // trailing line break.
                    case DrivingReportConst.CheckItem.Accel: switch (idx2)
                                                             {
                                                                 case 1: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_ACCEL_1);
                                                                     break;
                                                                 case 2: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_ACCEL_2);
                                                                     break;
                                                                 case 3: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_ACCEL_3);
                                                                     break;
                                                                 case 4: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_ACCEL_4);
                                                                     break;
                                                                 case 5: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_ACCEL_5);
                                                                     break;
                                                                 case 6: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_ACCEL_6);
                                                                     break;
                                                                 case 7: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_ACCEL_7);
                                                                     break;
                                                                 case 8: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_ACCEL_8);
                                                                     break;
                                                                 case 9: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_ACCEL_9);
                                                                     break;
                                                                 case 10: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_ACCEL_10); 
                                                                     break;
                                                             }
                        break;
                    case DrivingReportConst.CheckItem.Brake: switch (idx2)
                                                             {
                                                                 case 1: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_BRAKE_1);
                                                                     break;
                                                                 case 2: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_BRAKE_2);
                                                                     break;
                                                                 case 3: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_BRAKE_3);
                                                                     break;
                                                                 case 4: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_BRAKE_4);
                                                                     break;
                                                                 case 5: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_BRAKE_5);
                                                                     break;
                                                                 case 6: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_BRAKE_6); 
                                                                     break;
                                                                 case 7: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_BRAKE_7);
                                                                     break;
                                                                 case 8: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_BRAKE_8);
                                                                     break;
                                                                 case 9: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_BRAKE_9);
                                                                     break;
                                                                 case 10: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_BRAKE_10);
                                                                     break;
                                                             }
                        break;
                    case DrivingReportConst.CheckItem.Handle: switch (idx2)
                                                              {
                                                                  case 1: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_HANDLE_1);
                                                                      break;
                                                                  case 2: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_HANDLE_2);
                                                                      break;
                                                                  case 3: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_HANDLE_3);
                                                                      break;
                                                                  case 4: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_HANDLE_4);
                                                                      break;
                                                                  case 5: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_HANDLE_5);
                                                                      break;
                                                                  case 6: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_HANDLE_6);
                                                                      break;
                                                                  case 7: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_HANDLE_7);
                                                                      break;
                                                                  case 8: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_HANDLE_8); 
                                                                      break;
                                                                  case 9: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_HANDLE_9); 
                                                                      break;
                                                                  case 10: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_HANDLE_10);
                                                                      break;
                                                              }
                        break;
                    case DrivingReportConst.CheckItem.Distance: switch (idx2)
                                                                {
                                                                    case 1: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_DISTANCE_1);
                                                                        break;
                                                                    case 2: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_DISTANCE_2);
                                                                        break;
                                                                    case 3: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_DISTANCE_3);
                                                                        break;
                                                                    case 4: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_DISTANCE_4);
                                                                        break;
                                                                    case 5: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_DISTANCE_5);
                                                                        break;
                                                                    case 6: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_DISTANCE_6);
                                                                        break;
                                                                    case 7: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_DISTANCE_7);
                                                                        break;
                                                                    case 8: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_DISTANCE_8);
                                                                        break;
                                                                    case 9: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_DISTANCE_9);
                                                                        break;
                                                                    case 10: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_DISTANCE_10);
                                                                        break;
                                                                }
                        break;
                    case DrivingReportConst.CheckItem.Stable: switch (idx2)
                                                              {
                                                                  case 1: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_STABLE_1);
                                                                      break;
                                                                  case 2: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_STABLE_2);
                                                                      break;
                                                                  case 3: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_STABLE_3);
                                                                      break;
                                                                  case 4: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_STABLE_4);
                                                                      break;
                                                                  case 5: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_STABLE_5);
                                                                      break;
                                                                  case 6: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_STABLE_6);
                                                                      break;
                                                                  case 7: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_STABLE_7);
                                                                      break;
                                                                  case 8: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_STABLE_8);
                                                                      break;
                                                                  case 9: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_STABLE_9);
                                                                      break;
                                                                  case 10: sb.Append(DrivingReportConst.ONE_POINT_ADVICE_STABLE_10);
                                                                      break;
                                                              }
                        break;
                }
            }
            // Converts the line ends written by AppendLine into the literal two-character
            // "\n" so each comment stays a single line in the XML text.
            ddr.Comment = sb.ToString().Replace(Environment.NewLine, "\\n");
        }

        /// <summary>
        /// Copies the dictionary's pairs into a new list and sorts them by value, largest first.
        /// The dictionary itself is left as it was. The comparison truncates values to int, which
        /// matches the whole-number differences and sums passed in here.
        /// </summary>
        private static List<KeyValuePair<DrivingReportConst.CheckItem, decimal>> sortByScore(Dictionary<DrivingReportConst.CheckItem, decimal> score)
        {
            List<KeyValuePair<DrivingReportConst.CheckItem, decimal>> result = new List<KeyValuePair<DrivingReportConst.CheckItem, decimal>>(score);

            // Subtracting the first value from the second orders larger values first. For example,
            // pairs valued 85 and 92 sort as 92, then 85.
            result.Sort(((kvp1, kvp2) => { return (int)kvp2.Value - (int)kvp1.Value; }));

            return result;
        }

        /// <summary>
        /// Returns None for an empty list and the only item for a one-item list. With several tied
        /// items, each has an equal chance of being picked.
        /// </summary>
        private static DrivingReportConst.CheckItem choiceRandomTarget(List<DrivingReportConst.CheckItem> targetItemList, int seed)
        {
            DrivingReportConst.CheckItem target = DrivingReportConst.CheckItem.None;
            if (targetItemList.Count == 1)
            {
                target = targetItemList[0];
            }
            else if (targetItemList.Count > 1)
            {
                // The shared generator makes the choice, so the seed argument has no effect on it.
                int idx = GetRandom(0, targetItemList.Count);
                target = targetItemList[idx];
            }

            return target;
        }
    }
}
