/*
 * Checks how MyfolderManager copies entries into, and removes them from, two management files: a
 * movie list with a 64-byte header and 80-byte records, and a protect list whose header and
 * records are 512 bytes each. WriteFiles builds both files in a folder from (seconds, name) pairs
 * and Names reads back the names of the leading registered records, so each test writes its
 * folders, runs the manager and compares names and file lengths. The manager is given either a
 * list of chapters, taken from mp4 paths, or a single protect entry whose time selects the
 * records, and the tests expect the movie list to be handled before the protect list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SportsDriveRecorder.Const;
using SportsDriveRecorder.Types;
using Xunit;

namespace SportsDriveRecorder.Tests.Program
{
    public class MyfolderManagerTests
    {
        /// <summary>
        /// Record times are seconds since this date; the time lists the manager returns are
        /// compared to these times formatted with ToString.
        /// </summary>
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1);

        /// <summary>A registered record: state 0x01, the time in seconds, the name, 0xFF after it.</summary>
        private static byte[] Record(int size, uint seconds, string name)
        {
            // State 0x01 marks a registered record and bytes 1 to 4 hold the seconds big-endian,
            // so 200 becomes 00 00 00 C8; the name starts at byte 5.
            byte[] rec = Enumerable.Repeat((byte)0xFF, size).ToArray();
            rec[0] = 0x01;
            rec[1] = (byte)(seconds >> 24); rec[2] = (byte)(seconds >> 16); rec[3] = (byte)(seconds >> 8); rec[4] = (byte)seconds;
            Encoding.ASCII.GetBytes(name).CopyTo(rec, 5);
            return rec;
        }

        /// <summary>Writes VREC_MOV_MNG (64-byte header, 80-byte records) and MOV_PRCT (512 and 512).</summary>
        internal static void WriteFiles(string dir, params (uint seconds, string name)[] entries)
        {
            // The movie list ends with two empty 80-byte records, 160 bytes of 0xFF; the protect
            // list ends right after its entries.
            File.WriteAllBytes(Path.Combine(dir, CommonConst.FILE_NAME_VREC), Enumerable.Repeat((byte)0x01, 64)
                .Concat(entries.SelectMany(e => Record(80, e.seconds, e.name))).Concat(Enumerable.Repeat((byte)0xFF, 160)).ToArray());
            File.WriteAllBytes(Path.Combine(dir, CommonConst.FILE_NAME_PRCT), Enumerable.Repeat((byte)0x01, 512)
                .Concat(entries.SelectMany(e => Record(512, e.seconds, e.name))).ToArray());
        }

        /// <summary>The names of the registered records of a file, or null when there is no file.</summary>
        internal static string[] Names(string dir, string file, int header, int size)
        {
            string path = Path.Combine(dir, file);
            if (!File.Exists(path))
            {
                return null;
            }
            byte[] data = File.ReadAllBytes(path);
            var names = new List<string>();
            // Reading stops at the first record whose state byte is not 0x01 or that would run
            // past the end, so only the leading run of registered records is listed and 0xFF
            // padding ends it.
            for (int i = header; i + size <= data.Length && data[i] == 0x01; i += size)
            {
                // Names are parsed by MoveProtectInfo, the program's own record reader, rather
                // than by hand.
                names.Add(new MoveProtectInfo(data.Skip(i).Take(size).ToArray()).FileName);
            }
            return names.ToArray();
        }

        private static List<ChapterData> Chapters(string dir, params string[] mp4Names)
        {
            // Only the mp4 path is set on each chapter.
            return mp4Names.Select(n => new ChapterData { PathMp4 = Path.Combine(dir, n) }).ToList();
        }

        private static MoveProtectInfo Event(uint seconds)
        {
            // The name is fixed; in the event tests the records are told apart by their seconds.
            return new MoveProtectInfo(Record(512, seconds, "EVENT"));
        }

        [Fact]
        public void RegisterChapters_KeepsTheMyFoldersOtherEntriesAndAddsTheSourcesMatchingOnes()
        {
            string myFolder = Ui.TempDir(), source = Ui.TempDir();
            WriteFiles(myFolder, (100, "20240301100000"), (200, "20240301110000"));
            WriteFiles(source, (200, "20240301110000"), (300, "20240301120000"), (400, "20240301130000"));
            // The source holds 200, 300 and 400; the chapters name 110000 and 120000, the records
            // at 200 and 300, so 400 is left out and 200, already in myFolder, is expected once.
            var manager = new MyfolderManager(myFolder, Chapters(source, "20240301_110000_M.mp4", "20240301_120000.mp4"), null);

            manager.SaveMoveFile(source);
            List<string> added = manager.SavePrctFile(source);

            // Both files are written at a fixed size: 40064 is the 64-byte header plus 500 records
            // of 80, and 256000 is 500 blocks of 512, the header and 499 records.
            Assert.Equal(40064, new FileInfo(Path.Combine(myFolder, CommonConst.FILE_NAME_VREC)).Length);
            Assert.Equal(256000, new FileInfo(Path.Combine(myFolder, CommonConst.FILE_NAME_PRCT)).Length);
            var expected = new[] { "20240301100000", "20240301110000", "20240301120000" };
            Assert.Equal(expected, Names(myFolder, CommonConst.FILE_NAME_VREC, 64, 80));
            Assert.Equal(expected, Names(myFolder, CommonConst.FILE_NAME_PRCT, 512, 512));
            // The added times include 200 even though myFolder already had that entry.
            Assert.Equal(new[] { Epoch.AddSeconds(200).ToString(), Epoch.AddSeconds(300).ToString() }, added);
        }

        [Fact]
        public void RegisterEvent_TakesTheSourcesProtectEntriesOfTheEventsTime()
        {
            string myFolder = Ui.TempDir(), source = Ui.TempDir();
            WriteFiles(myFolder, (100, "A"), (500, "OLD"));
            WriteFiles(source, (500, "B"), (500, "C"), (600, "D"));
            // No chapters are given, so the event at 500 alone selects records: OLD at 500 is
            // replaced by B and C from the source, A at 100 stays and D at 600 is not taken.
            var manager = new MyfolderManager(myFolder, Chapters(source), Event(500));

            manager.SavePrctFile(source);

            Assert.Equal(new[] { "A", "B", "C" }, Names(myFolder, CommonConst.FILE_NAME_PRCT, 512, 512));
        }

        [Fact]
        public void DeleteEvent_RemovesOnlyTheEventsEntries()
        {
            string myFolder = Ui.TempDir();
            WriteFiles(myFolder, (100, "A"), (500, "B"), (600, "C"));
            var manager = new MyfolderManager(myFolder, Chapters(myFolder), Event(500));

            manager.DeleteMoveFile(myFolder);
            // Both entries at 500 go; the returned list holds the times of the kept entries, 100
            // and 600.
            List<string> kept = manager.DeletePrctFile(myFolder);

            Assert.Equal(new[] { "A", "C" }, Names(myFolder, CommonConst.FILE_NAME_VREC, 64, 80));
            Assert.Equal(new[] { "A", "C" }, Names(myFolder, CommonConst.FILE_NAME_PRCT, 512, 512));
            Assert.Equal(new[] { Epoch.AddSeconds(100).ToString(), Epoch.AddSeconds(600).ToString() }, kept);
        }

        [Fact]
        public void DeleteChapters_KeepsTheOtherChaptersEntriesAndFiles()
        {
            string myFolder = Ui.TempDir();
            // Movies live under MYFOLDER_MOVE_PATH and the chapter points there, so the delete
            // calls take that subfolder while the management files stay in myFolder.
            string createMp4 = Path.Combine(myFolder, CommonConst.MYFOLDER_MOVE_PATH);
            Directory.CreateDirectory(createMp4);
            WriteFiles(myFolder, (100, "20240301100000"), (200, "20240301110000"));
            File.WriteAllText(Path.Combine(createMp4, "20240301_100000.mp4"), "movie");
            File.WriteAllText(Path.Combine(createMp4, "20240301_110000_M.mp4"), "other");
            var manager = new MyfolderManager(myFolder, Chapters(createMp4, "20240301_100000.mp4"), null);

            manager.DeleteMoveFile(createMp4);
            manager.DeletePrctFile(createMp4);

            // DeleteMP4File returns the paths it removed; the other chapter's _M file and its
            // entries remain.
            Assert.Equal(new[] { Path.Combine(createMp4, "20240301_100000.mp4") }, manager.DeleteMP4File());
            Assert.Equal(new[] { "20240301110000" }, Names(myFolder, CommonConst.FILE_NAME_VREC, 64, 80));
            Assert.Equal(new[] { "20240301110000" }, Names(myFolder, CommonConst.FILE_NAME_PRCT, 512, 512));
            Assert.Equal(new[] { "20240301_110000_M.mp4" }, Directory.GetFiles(createMp4).Select(Path.GetFileName));
        }
    }
}
