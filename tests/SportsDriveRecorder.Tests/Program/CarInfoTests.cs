/*
 * Checks the car number and car group settings: each is loaded from a header-form file built with
 * the SettingSimplexInfoTests helpers, then edited, saved and reloaded. A round trip must keep
 * Equals and GetHashCode equal, and any later edit must break equality. A saved file always has
 * the fixed FILE_SIZE_SETTING_WRITE length. The camera values written by CarNumInfo must read back
 * the same through SettingSimplexInfo.
 */
using System;
using System.IO;
using SportsDriveRecorder.Const;
using SportsDriveRecorder.Types;
using SportsDriveRecorder.Util;
using Xunit;

namespace SportsDriveRecorder.Tests.Program
{
    public class CarInfoTests
    {
        [Fact]
        public void CarNumInfo_LoadsTheHeaderFormAndRoundTripsThroughSave()
        {
            string dir = Ui.TempDir();
            string device = Path.Combine(dir, "CARNUM");
            File.WriteAllBytes(device, SettingSimplexInfoTests.HeaderFile(
                SettingSimplexInfoTests.Item(0x00, 0x01, 0x01, 0x00),
                SettingSimplexInfoTests.Item(0x01, 0x03, 0x12, 0x34, 0x56, 0x78),
                SettingSimplexInfoTests.Item(0x01, 0x55, (byte)'a', (byte)'b', (byte)'c', 0x00, 0xFF)));
            var info = new CarNumInfo();
            info.Load_CARNUM(device);
            // The item gives four bytes but CarNum is five long; the byte not supplied reads 0xFF.
            Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78, 0xFF }, info.CarNum);
            // The password ends at the 0x00, so the 0xFF after it is not part of it.
            Assert.Equal("abc", info.GetWifiPassword());

            // This password is exactly 20 characters, the longest accepted; the 21-character one
            // below throws IndexOutOfRangeException.
            info.SetWifiPassword("password-of-20-chars");
            info.SetCamHeight(1500f);
            info.SetCamYaw(-1.25f);
            string path = Path.Combine(dir, CommonConst.FILE_NAME_CARNUM);
            info.Save(path);

            // The saved length is fixed no matter how much the items hold.
            Assert.Equal(CommonConst.FILE_SIZE_SETTING_WRITE, new FileInfo(path).Length);
            var loaded = new CarNumInfo(info.FileInfo);
            loaded.Load(path);
            Assert.True(info.Equals(loaded));
            Assert.Equal(info.GetHashCode(), loaded.GetHashCode());
            Assert.Equal("password-of-20-chars", loaded.GetWifiPassword());

            // The camera values are written big-endian under the group codes the settings read.
            var settings = new SettingSimplexInfo();
            settings.Load(path);
            Assert.Equal(1500f, settings.GetCamHeight());
            Assert.Equal(-1.25f, settings.GetCamYaw());

            // A shorter password fully replaces the longer one, with no leftover characters.
            loaded.SetWifiPassword("short");
            Assert.Equal("short", loaded.GetWifiPassword());
            Assert.False(info.Equals(loaded));
            Assert.Throws<IndexOutOfRangeException>(() => loaded.SetWifiPassword("password-of-21-chars!"));
        }

        [Fact]
        public void CarGroupInfo_LoadsTheHeaderFormAndRoundTripsThroughSave()
        {
            // A new CarGroupInfo takes its file version from the Lorrato constants in AppUtil, 1
            // and 0.
            Assert.Equal(new byte[] { AppUtil.FileVersionMajorLorrato, AppUtil.FileVersionMinorLorrato }, new CarGroupInfo().FileInfo);

            string dir = Ui.TempDir();
            string device = Path.Combine(dir, "CARGROUP");
            byte[] bad = SettingSimplexInfoTests.Item(0x00, 0x01, 0x09, 0x09);
            // Inverting byte 7 spoils the first item. After loading, FileInfo is null while the
            // second item still fills CarManage, so one bad item does not stop the rest.
            bad[7] ^= 0xFF;
            File.WriteAllBytes(device, SettingSimplexInfoTests.HeaderFile(bad, SettingSimplexInfoTests.Item(0x01, 0x08, 1, 2, 3, 4, 5)));
            var info = new CarGroupInfo();
            info.Load_CARGROUP(device);
            Assert.Null(info.FileInfo);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, info.CarManage);

            // FileInfo is set again before saving, because the load left it null.
            info.FileInfo = new byte[] { 0x01, 0x00 };
            string path = Path.Combine(dir, CommonConst.FILE_NAME_CARGROUP);
            info.Save(path);
            Assert.Equal(CommonConst.FILE_SIZE_SETTING_WRITE, new FileInfo(path).Length);
            var loaded = new CarGroupInfo(info.FileInfo);
            loaded.Load(path);
            Assert.True(info.Equals(loaded));
            Assert.Equal(info.GetHashCode(), loaded.GetHashCode());
            // Changing a single byte of CarManage is enough to make Equals false.
            loaded.CarManage = new byte[] { 1, 2, 3, 4, 6 };
            Assert.False(info.Equals(loaded));
        }
    }
}
