/*
 * Builds 32-byte drive record rows by hand and checks how DriveInfoSrc decodes them. Row fills a
 * row with 0xFF, puts the two type bytes at 0 and 1, a big-endian time at 2 to 5 and the status at
 * 31. Put then overwrites chosen fields. The tests cover the type mapping, the nine-hour time
 * shift and the Tokyo-datum conversion, each chosen by a row flag or by a per-file version
 * condition. They also cover speed clamping, the data fields at byte 22, pass-event pike numbers,
 * the ten-sample series of sampling rows and the sort order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataLibrary.MemoryCard.Types;
using DataLibrary.Setting.Types;
using Xunit;

namespace SportsDriveRecorder.Tests.DataLibrary
{
    public class DriveInfoSrcTests
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1);

        /// <summary>A 32-byte row, all FF but the type, a time of 1,700,000,000 s and the status.</summary>
        internal static byte[] Row(byte type1, byte type2 = 0, byte status = 0, uint time = 1700000000)
        {
            byte[] row = Enumerable.Repeat((byte)0xFF, 32).ToArray();
            row[0] = type1;
            row[1] = type2;
            // The time is written most significant byte first: the default 1,700,000,000 is
            // 0x6553F100, giving bytes 65 53 F1 00.
            row[2] = (byte)(time >> 24); row[3] = (byte)(time >> 16); row[4] = (byte)(time >> 8); row[5] = (byte)time;
            row[31] = status;
            return row;
        }

        private static void Put(byte[] row, int at, params byte[] bytes)
        {
            Array.Copy(bytes, 0, row, at, bytes.Length);
        }

        [Fact]
        public void Row_DecodesTimePositionSpeedsAndGValues()
        {
            // A status of 0x04 is expected to decode as GPS.
            byte[] row = Row(0x81, 0, 0x04);
            // Positions are sign and magnitude: the top bit marks the value negative and 0x000064
            // gives 100, so the result is -100, not a large two's-complement negative.
            Put(row, 6, 0x80, 0x00, 0x64);          // longitude -100
            Put(row, 9, 0x12, 0x34, 0x56);          // latitude 0x123456
            // 0x03E8 is 1000, read as 100.0, so speed is stored in tenths.
            Put(row, 12, 0x03, 0xE8);               // speed 100.0
            Put(row, 14, 0x0B, 0xB8);               // 3000 rpm
            // G values are 16-bit two's complement in hundredths: 0xFF6A is -150, giving -1.50,
            // and 0x0096 is 150, giving 1.50.
            Put(row, 16, 0xFF, 0x6A, 0x00, 0x96, 0x00, 0x00); // G -1.50, 1.50, 0
            var info = new DriveInfoSrc(7, row, "v1.bin", null);

            Assert.Equal(7, info.LineNumber);
            Assert.Equal(DriveInfoType.SamplingSpeed, info.Type);
            Assert.Equal(Epoch.AddSeconds(1700000000), info.Time);
            Assert.Equal(-100, info.LongitudeWGS84_100msec);
            Assert.Equal(0x123456, info.LatitudeWGS84_100msec);
            Assert.Equal(100.0f, info.GetSpeed());
            Assert.Equal(3000, info.GetEngineSpeed());
            Assert.Equal(new[] { -1.5, 1.5, 0.0 }, new[] { info.GetGx(), info.GetGy(), info.GetGz() });
            Assert.Equal(DriveInfoSrc_Status.GPS, info.GetStatus());

            // Changing the source array after construction leaves the result unchanged, so the
            // constructor must keep its own copy of the row.
            row[12] = 0x55; // the decoded row is a copy
            Assert.Equal(100.0f, info.GetSpeed());
        }

        /// <summary>
        /// The type depends on both bytes: 0x14 gives Type14 with 0x00 and Type15 with 0x02, and
        /// any pair not mapped gives None.
        /// </summary>
        [Theory]
        [InlineData(0x01, 0x00, DriveInfoType.PassEvent)]
        [InlineData(0x14, 0x00, DriveInfoType.Type14)]
        [InlineData(0x14, 0x02, DriveInfoType.Type15)]
        [InlineData(0x83, 0x00, DriveInfoType.SamplingEngineSpeed)]
        [InlineData(0x84, 0x00, DriveInfoType.SamplingGy)]
        [InlineData(0x85, 0x00, DriveInfoType.SamplingGx)]
        [InlineData(0x63, 0x12, DriveInfoType.None)]
        [InlineData(0x1A, 0x05, DriveInfoType.None)]
        public void Type_MapsTheCodesItNamesAndNoneForOthers(byte type1, byte type2, DriveInfoType expected)
        {
            Assert.Equal(expected, new DriveInfoSrc(0, Row(type1, type2), "v1.bin", null).Type);
        }

        /// <summary>
        /// Nine hours are added when status bit 0x10 is set, whatever the condition says. Without
        /// the bit, they are added only when the condition maps the file name to 0; a 1 or a name
        /// with no entry leaves the raw time.
        /// </summary>
        [Fact]
        public void Time_AddsNineHoursByTheRowFlagOrTheVersionCondition()
        {
            var condition = new VersionCondtionInfo();
            condition.TimeCondition["jst.bin"] = 0;
            condition.TimeCondition["utc.bin"] = 1;
            DateTime raw = Epoch.AddSeconds(1700000000);

            Assert.Equal(raw.AddHours(9), new DriveInfoSrc(0, Row(0x81, 0, 0x10), "utc.bin", condition).Time);
            Assert.Equal(raw.AddHours(9), new DriveInfoSrc(0, Row(0x81), "jst.bin", condition).Time);
            Assert.Equal(raw, new DriveInfoSrc(0, Row(0x81), "utc.bin", condition).Time);
            Assert.Equal(raw, new DriveInfoSrc(0, Row(0x81), "other.bin", condition).Time);
        }

        [Fact]
        public void Position_ConvertsTokyoDatumToWgs84ByTheRowFlagOrTheVersionCondition()
        {
            // Tokyo datum 139.77 E, 35.68 N in 1/36000 degree.
            byte[] tokyo = Row(0x81);
            Put(tokyo, 6, 0x4C, 0xC7, 0x28);  // 5031720
            Put(tokyo, 9, 0x13, 0x99, 0x80);  // 1284480
            var condition = new VersionCondtionInfo();
            condition.GeodeticCondition["tokyo.bin"] = 0;

            // With no flag and no condition, the raw coordinate comes back unchanged.
            var raw = new DriveInfoSrc(0, tokyo, "tokyo.bin", null);
            Assert.Equal(5031720, raw.LongitudeWGS84_100msec);

            // Status bit 0x20 asks for the datum conversion on its own; the next object gets it
            // from a GeodeticCondition entry of 0 instead.
            tokyo[31] = 0x20;
            var flagged = new DriveInfoSrc(0, tokyo, "any.bin", null);
            tokyo[31] = 0x00;
            var byVersion = new DriveInfoSrc(0, tokyo, "tokyo.bin", condition);

            foreach (var info in new[] { flagged, byVersion })
            {
                // About 11.6 seconds of arc west and north: 116 units each way.
                Assert.InRange(info.LongitudeWGS84_100msec.Value - 5031720, -118, -114);
                Assert.InRange(info.LatitudeWGS84_100msec.Value - 1284480, 114, 118);
            }

            // A longitude of FFFFFF means no data and decodes as null. The latitude then stays
            // unconverted even though the flag is set.
            Put(tokyo, 6, 0xFF, 0xFF, 0xFF);
            tokyo[31] = 0x20;
            var unset = new DriveInfoSrc(0, tokyo, "any.bin", null);
            Assert.Null(unset.LongitudeWGS84_100msec);
            Assert.Equal(1284480, unset.LatitudeWGS84_100msec);
        }

        /// <summary>
        /// An all-0xFF field reads as the upper limit (180.0 km/h and 10000 rpm) from the clamping
        /// getters, while GetSpeedBinary_NoDataToNull returns null for it.
        /// </summary>
        [Fact]
        public void Speeds_TreatFFFFAsNoDataAndClampToTheirRanges()
        {
            byte[] row = Row(0x81);
            var noData = new DriveInfoSrc(0, row, "v1.bin", null);
            Assert.Equal(180.0f, noData.GetSpeed());
            Assert.Equal(10000, noData.GetEngineSpeed());
            Assert.Null(DriveInfoSrc.GetSpeedBinary_NoDataToNull(row, 12));

            // 0x0800 is 2048, clamped to 1800 (180.0 in tenths), and 0x3000 is 12288, clamped to
            // 10000 rpm.
            Put(row, 12, 0x08, 0x00, 0x30, 0x00);
            Assert.Equal(1800, DriveInfoSrc.GetSpeedBinary(row, 12));
            Assert.Equal(10000, DriveInfoSrc.GetEngineSpeedBinary(row, 14));
            // A value with the top bit set, such as 0x9000, clamps to 0.
            Put(row, 12, 0x90, 0x00, 0x90, 0x00);
            Assert.Equal(0, DriveInfoSrc.GetSpeedBinary(row, 12));
            Assert.Equal(0, DriveInfoSrc.GetEngineSpeedBinary(row, 14));
        }

        /// <summary>
        /// The data fields start at byte 22. BCD1 prints the first byte's hex digits ("25") and
        /// BCD4 prints four bytes ("250001E2", even though E2 is not a decimal digit). Uint reads
        /// the same four bytes big-endian, TotalMileage divides them by 10, and GValue divides the
        /// first two bytes (0x2500 = 9472) by 100.
        /// </summary>
        [Fact]
        public void DataFields_DecodeBcdNumbersMileageAndGValue()
        {
            byte[] row = Row(0x81);
            Put(row, 22, 0x25, 0x00, 0x01, 0xE2, 0x40, 0xFF);
            var info = new DriveInfoSrc(0, row, "v1.bin", null);
            Assert.Equal("25", info.GetData_BCD1());
            Assert.Equal("250001E2", info.GetData_BCD4());
            Assert.Equal(0x250001E2u, info.GetData_Uint());
            Assert.Equal(0x250001E2 / 10.0, info.GetData_TotalMileage());
            Assert.Equal(0x2500 / 100.0, info.GetData_GValue());

            // With the top bit of the first byte set, TotalMileage becomes null.
            Put(row, 22, 0x80, 0x00, 0x00, 0x00);
            Assert.Null(new DriveInfoSrc(0, row, "v1.bin", null).GetData_TotalMileage());
        }

        /// <summary>
        /// The asserts treat each six-byte group as twelve hex digits: the first three are dropped,
        /// the next three give the company as hex (0xBCD, 0x102), and the last six give line and
        /// pike as decimal digits (123/456, 987/654).
        /// </summary>
        [Fact]
        public void PassEvent_DecodesCompanyLineAndPikeOfEntranceAndExit()
        {
            byte[] row = Row(0x01);
            Put(row, 16, 0x00, 0xAB, 0xCD, 0x12, 0x34, 0x56);
            Put(row, 22, 0x00, 0x01, 0x02, 0x98, 0x76, 0x54);
            var info = new DriveInfoSrc(0, row, "v1.bin", null);
            Assert.Equal(0x0BCD, info.GetEntrancePike_CompanyId());
            Assert.Equal(123, info.GetEntrancePike_LineNo());
            Assert.Equal(456, info.GetEntrancePike_PikeNo());
            Assert.Equal(0x0102, info.GetExitPike_CompanyId());
            Assert.Equal(987, info.GetExitPike_LineNo());
            Assert.Equal(654, info.GetExitPike_PikeNo());
        }

        /// <summary>
        /// Puts the sample bytes from offset 12 on and returns the decoded series keyed by time
        /// offset.
        /// </summary>
        private static Dictionary<float, double?> Sampling(byte type1, params byte[] samples)
        {
            byte[] row = Row(type1);
            Put(row, 12, samples);
            return new DriveInfoSrc(0, row, "v1.bin", null).GetSampling();
        }

        /// <summary>
        /// Speed and engine samples are half a second apart, from -4.5 on, and an 0xFFFF sample is
        /// null. G samples are a second apart, from -9.0 on, and have no null: 0xFFFF reads as
        /// -0.01. A non-sampling type such as 0x14 gives an empty series.
        /// </summary>
        [Fact]
        public void GetSampling_ReadsTenSamplesForEachSamplingType()
        {
            var speed = Sampling(0x81, 0x03, 0xE8);
            Assert.Equal(10, speed.Count);
            Assert.Equal(100.0, speed[-4.5f]);
            Assert.Null(speed[-4.0f]);

            var engine = Sampling(0x83, 0x0B, 0xB8);
            Assert.Equal(3000.0, engine[-4.5f]);
            Assert.Null(engine[-4.0f]);

            Assert.Equal(-1.5, Sampling(0x84, 0xFF, 0x6A)[-9.0f]);
            Assert.Equal(1.5, Sampling(0x85, 0x00, 0x96)[-9.0f]);
            Assert.Equal(-0.01, Sampling(0x85)[-8.0f]);
            Assert.Empty(Sampling(0x14));
        }

        [Fact]
        public void Ordering_IsByTimeThenLineNumber()
        {
            var rows = new List<DriveInfoSrc>
            {
                new DriveInfoSrc(3, Row(0x81, 0, 0, 20), "v1.bin", null),
                new DriveInfoSrc(2, Row(0x81, 0, 0, 10), "v1.bin", null),
                new DriveInfoSrc(1, Row(0x81, 0, 0, 20), "v1.bin", null),
            };
            var sorted = rows.ToList();
            sorted.Sort();
            Assert.Equal(new[] { 2, 1, 3 }, sorted.Select(r => r.LineNumber).ToArray());
            rows.Sort(DriveInfoSrc.CompareDateTime);
            Assert.Equal(new[] { 2, 1, 3 }, rows.Select(r => r.LineNumber).ToArray());
        }
    }
}
