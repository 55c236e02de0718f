/*
 * Checks SettingSimplexInfo's file reading and writing, its setters, Marge and checkRange. Item
 * builds an 8-byte record of two group bytes, value bytes padded with 0xFF and an XOR checksum,
 * and HeaderFile puts items behind a 24-byte header whose byte 8 is the item count, the form
 * Load_SETINF reads. The save test writes with Save, reads back with Load into an object with the
 * same header bytes, and compares both whole objects and each value. MainFormTests reuses Item and
 * HeaderFile to build a device file.
 */
using System;
using System.IO;
using System.Linq;
using SportsDriveRecorder.Const;
using SportsDriveRecorder.Types;
using Xunit;

namespace SportsDriveRecorder.Tests.Program
{
    public class SettingSimplexInfoTests
    {
        /// <summary>An 8-byte record: group code, value, 0xFF filler and the XOR checksum.</summary>
        internal static byte[] Item(byte group1, byte group2, params byte[] value)
        {
            // Value bytes start at byte 2; the checksum XORs bytes 0 to 6, so Item(0x03, 0x01,
            // 0x02) gets 0x00, as 0x03^0x01^0x02 is 0 and the four 0xFF bytes cancel.
            byte[] item = Enumerable.Repeat((byte)0xFF, 8).ToArray();
            item[0] = group1;
            item[1] = group2;
            Array.Copy(value, 0, item, 2, value.Length);
            item[7] = (byte)item.Take(7).Aggregate(0, (a, b) => a ^ b);
            return item;
        }

        /// <summary>The device's header form: the item count at byte 8, the items from byte 24.</summary>
        internal static byte[] HeaderFile(params byte[][] items)
        {
            byte[] header = new byte[24];
            // The count is one byte, so a header holds at most 255 items.
            header[8] = (byte)items.Length;
            return header.Concat(items.SelectMany(i => i)).ToArray();
        }

        private static byte[] Float(float value)
        {
            // BitConverter gives the machine's byte order, little-endian on the usual platforms;
            // reversing it gives the big-endian order the loader is expected to read.
            return BitConverter.GetBytes(value).Reverse().ToArray();
        }

        [Fact]
        public void Load_SETINF_ReadsTheCountedItemsAndSkipsAFailedChecksum()
        {
            byte[] badChecksum = Item(0x03, 0x06, 0x02);
            // Flipping one bit fails the checksum; this is the ninth counted item, and the item
            // appended after the header's count of 9 is not read either, so the last asserts
            // expect nulls.
            badChecksum[7] ^= 0x01;
            byte[] file = HeaderFile(
                Item(0x00, 0x01, 0x01, 0x00),
                Item(0x03, 0x01, 0x02),
                Item(0x08, 0x01, 0x00, 0x45),
                Item(0x08, 0x12, 0x01, 0x15),
                Item(0x10, 0x06, 0x02),
                Item(0x08, 0x14, 0x00, 0x00),
                Item(0x01, 0x59, Float(1500f)),
                Item(0x01, 0x61, Float(-1.25f)),
                badChecksum)
                .Concat(Item(0x03, 0x07, 0x01)).ToArray();
            string path = Path.Combine(Ui.TempDir(), "SETINF");
            File.WriteAllBytes(path, file);

            var info = new SettingSimplexInfo();
            info.Load_SETINF(path);

            // The 0x00 0x01 item gives FileInfo; values are read as BCD with a leading sign byte,
            // so 0x00 0x45 is 45 and 0x01 0x15 is -15.
            Assert.Equal(new byte[] { 0x01, 0x00 }, info.FileInfo);
            Assert.Equal(2, info.GetBuzzAction());
            Assert.Equal(45, info.GetGTrgLevel());
            info.GetModAngle(out bool? isAuto, out int? angle);
            Assert.Equal(false, isAuto);
            Assert.Equal(-15, angle);
            Assert.Equal(2, info.GetRecSound());
            Assert.Equal(0, info.GetSurveillanceLevel());
            Assert.Equal(1500f, info.GetCamHeight());
            Assert.Equal(-1.25f, info.GetCamYaw());
            Assert.Null(info.GetCamRoll());
            Assert.Null(info.GetBuzzOperation());
            Assert.Null(info.GetBuzzNoCard());
        }

        [Fact]
        public void Save_PadsTheFileAndLoadsBackEqualUntilAValueChanges()
        {
            // The constructor's bytes become FileInfo, which Save writes and the second object
            // takes over before Load.
            var info = new SettingSimplexInfo(new byte[] { 0x01, 0x02 });
            info.SetQualityMode(0);
            info.SetBuzzAction(1);
            info.SetBuzzOperation(2);
            info.SetBuzzNoCard(0);
            info.SetGTrgLevel(45);
            info.SetGTrgCross(10);
            info.SetGuidanceLevel(270);
            info.SetSurveillanceLevel(true, 30);
            info.SetBuzzSurveillance(1);
            info.SetPowerOff(60);
            info.SetRecSound(1);
            info.SetModAngle(true, 0);
            string path = Path.Combine(Ui.TempDir(), CommonConst.FILE_NAME_SETTING_WRITE);

            info.Save(path);
            info.Save(path); // over the read-only file of the first save

            // The file is padded to FILE_SIZE_SETTING_WRITE whatever values are set.
            Assert.Equal(CommonConst.FILE_SIZE_SETTING_WRITE, new FileInfo(path).Length);
            var loaded = new SettingSimplexInfo(info.FileInfo);
            loaded.Load(path);
            Assert.True(info.Equals(loaded));
            Assert.Equal(new int?[] { 0, 1, 2, 0, 45, 10, 270, 30, 1, 60 }, new[] {
                loaded.GetQualityMode(), loaded.GetBuzzAction(), loaded.GetBuzzOperation(), loaded.GetBuzzNoCard(),
                loaded.GetGTrgLevel(), loaded.GetGTrgCross(), loaded.GetGuidanceLevel(), loaded.GetSurveillanceLevel(),
                loaded.GetBuzzSurveillance(), loaded.GetPowerOff() });
            Assert.Equal(1, loaded.GetRecSound());
            loaded.GetModAngle(out bool? isAuto, out int? angle);
            Assert.Equal(true, isAuto);

            // One changed value is enough to make the otherwise equal objects differ.
            loaded.SetRecSound(2);
            Assert.False(info.Equals(loaded));
        }

        [Fact]
        public void Setters_StoreBcdTheSignedModAngleAndTheTimeInUtc()
        {
            var info = new SettingSimplexInfo();
            info.SetSurveillanceLevel(false, 30);
            // Off stores level 0 whatever level is passed.
            Assert.Equal(0, info.GetSurveillanceLevel());
            info.SetModAngle(false, 7);
            // 0x00 is the positive sign byte and 0x07 the BCD value.
            Assert.Equal(new byte[] { 0x00, 0x07 }, info.ModAngle);

            var local = new DateTime(2031, 12, 31, 23, 59, 0, DateTimeKind.Local);
            DateTime utc = local.ToUniversalTime();
            info.SetDateTime(local);
            // Each UTC field is expected in BCD, e.g. 59 minutes is 5*16+9 = 0x59, with a
            // two-digit year; the expectation is computed from the UTC value because the day and
            // year shift with the machine's time zone.
            Assert.Equal(new[] { utc.Year % 100, utc.Month, utc.Day, utc.Hour, utc.Minute }.Select(v => (byte)(v / 10 * 16 + v % 10)).ToArray(), info.Datetime);
            info.SetDateTimeNone();
            Assert.Equal(Enumerable.Repeat((byte)0xFF, 5).ToArray(), info.Datetime);
        }

        [Fact]
        public void Marge_FillsOnlyTheMissingValues()
        {
            var info = new SettingSimplexInfo();
            info.SetBuzzAction(2);
            var other = new SettingSimplexInfo();
            other.SetBuzzAction(0);
            other.SetGTrgLevel(50);
            other.SetRecSound(1);

            // info keeps its own buzzer action 2 and takes only the level and rec sound it lacked.
            info.Marge(other);

            Assert.Equal(2, info.GetBuzzAction());
            Assert.Equal(50, info.GetGTrgLevel());
            Assert.Equal(1, info.GetRecSound());
        }

        [Fact]
        public void CheckRange_IncludesBothBoundsUnlessTold()
        {
            // Bounds are inclusive by default for ints and decimals alike, so 5 passes for 5 to 10
            // and 0.70 for 0.30 to 0.70.
            Assert.True(SettingSimplexInfo.checkRange(5, 5, 10));
            Assert.True(SettingSimplexInfo.checkRange(0.70M, 0.30M, 0.70M));
            Assert.False(SettingSimplexInfo.checkRange(11, 5, 10));
            // Passing false makes both bounds exclusive: 5 fails for 5 to 10 while 6 passes.
            Assert.False(SettingSimplexInfo.checkRange(5, 5, 10, false));
            Assert.True(SettingSimplexInfo.checkRange(6, 5, 10, false));
        }
    }
}
