/*
 * Opens MainForm and checks how a drive record file reaches the RPM meter, how the device settings
 * dialog is built from a folder, and how clips are registered into and removed from the save-to
 * folder. Drive files are made of rows from DriveInfoSrcTests.Row with the engine speed patched
 * in, and the meter's state is read from its private fields through Ui.Get. The settings-dialog
 * and folder tests reuse the file builders of SettingSimplexInfoTests and MyfolderManagerTests, so
 * a change to those file layouts affects these tests too.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataLibrary.MemoryCard.Types;
using SportsDriveRecorder.Const;
using SportsDriveRecorder.Controls;
using SportsDriveRecorder.Tests.DataLibrary;
using SportsDriveRecorder.Types;
using Xunit;
using AppSettings = SportsDriveRecorder.Properties.Settings;

namespace SportsDriveRecorder.Tests.Program
{
    public class MainFormTests
    {
        /// <summary>
        /// Writes rpm big-endian into bytes 14 and 15: 2500 is 0x09C4, stored as 0x09 then 0xC4.
        /// </summary>
        private static byte[] RowWithRpm(int rpm, byte status)
        {
            byte[] row = DriveInfoSrcTests.Row(0x81, 0, status);
            row[14] = (byte)(rpm >> 8);
            row[15] = (byte)rpm;
            return row;
        }

        [Fact]
        public void OpenAndSlider_HandTheMeterTheRowsEngineSpeedAndGps()
        {
            string dir = Ui.TempDir();
            string file = Path.Combine(dir, "drive.bin");
            // Three rows give a slider from 0 to 2; the third has status 0x00, which the meter
            // shows as GPS off, and the others 0x04, shown as on.
            File.WriteAllBytes(file, RowWithRpm(1000, 0x04).Concat(RowWithRpm(2500, 0x04)).Concat(RowWithRpm(7000, 0x00)).ToArray());

            using (var form = new MainForm())
            {
                form.Show();
                Assert.True(form.OpenDriveRecordFile(file));
                var meter = Ui.Get<SRpmMeterAnalog>(form, "meter");
                var slider = Ui.Get<TrackBar>(form, "trbRow");
                Assert.Equal(2, slider.Maximum);
                // Opening shows row 0 at once, before the slider is moved.
                Assert.Equal(1000.0, Ui.Get<double>(meter, "realRpm"));

                slider.Value = 2;
                Assert.Equal(7000.0, Ui.Get<double>(meter, "realRpm"));
                Assert.False(Ui.Get<bool>(meter, "isGpsOn"));
                slider.Value = 1;
                Assert.Equal(2500.0, Ui.Get<double>(meter, "realRpm"));
                Assert.True(Ui.Get<bool>(meter, "isGpsOn"));

                // A file that is not a sequence of 32-byte rows is refused and changes nothing.
                string bad = Path.Combine(dir, "bad.bin");
                // 33 bytes is one row plus one byte, so the length is not a whole number of rows.
                File.WriteAllBytes(bad, new byte[33]);
                var captions = Ui.Answering(() => Assert.False(form.OpenDriveRecordFile(bad)));
                Assert.Equal(new[] { "警告" }, captions);
                // The slider keeps its maximum and the meter keeps row 1's value, so the refused
                // file leaves the loaded one in place.
                Assert.Equal(2, slider.Maximum);
                Assert.Equal(2500.0, Ui.Get<double>(meter, "realRpm"));
            }
        }

        [Fact]
        public void CreateConfigDialog_ReadsTheDevicesSettingsFileWhenTheFolderHasOne()
        {
            string dir = Ui.TempDir();
            using (var dlg = MainForm.CreateConfigDialog(dir))
            {
                // With no settings file in the folder the dialog has no SettingInfo but still
                // takes the folder as its default path.
                Assert.Null(dlg.SettingInfo);
                Assert.Equal(dir, dlg.DefaultDirPath);
            }

            // Two items: the 0x00 0x01 item, whose value 0x02 0x05 becomes FileInfo, and the 0x03
            // 0x01 item with value 2, read as the buzzer action.
            File.WriteAllBytes(Path.Combine(dir, CommonConst.FILE_NAME_SETINF),
                SettingSimplexInfoTests.HeaderFile(SettingSimplexInfoTests.Item(0x00, 0x01, 0x02, 0x05), SettingSimplexInfoTests.Item(0x03, 0x01, 0x02)));
            using (var dlg = MainForm.CreateConfigDialog(dir))
            {
                Assert.Equal(2, dlg.SettingInfo.GetBuzzAction());
                Assert.Equal(new byte[] { 0x02, 0x05 }, dlg.SettingInfo.FileInfo);
                // The dialog's own fileInfo field is expected to match, so a later save writes the
                // same header bytes.
                Assert.Equal(new byte[] { 0x02, 0x05 }, Ui.Get<byte[]>(dlg, "fileInfo"));
            }
        }

        [Fact]
        public void MyfolderRegistAndDelete_WriteAndRemoveTheChaptersEntriesAndMp4()
        {
            string sd = Ui.TempDir(), saveTo = Ui.TempDir();
            // Two chapters are registered on the card, but only the one at 100 seconds gets a
            // movie file here.
            MyfolderManagerTests.WriteFiles(sd, (100, "20240301100000"), (200, "20240301110000"));
            string mp4 = Path.Combine(sd, "20240301_100000.mp4");
            File.WriteAllText(mp4, "movie");
            AppSettings.Default.pathMyFolderDisp = saveTo;
            AppSettings.Default.pathMyFolder = Path.Combine(saveTo, CommonConst.APP_TITLE_UNDER);
            string myFolder = AppSettings.Default.pathMyFolder;
            // The copy is expected under MYFOLDER_MOVE_PATH inside the save-to folder, keeping its
            // file name.
            string copied = Path.Combine(myFolder, CommonConst.MYFOLDER_MOVE_PATH, "20240301_100000.mp4");

            using (var form = new MainForm())
            {
                form.Show();
                // The mp4 named 20240301_100000 is expected to select the record named
                // 20240301100000 and register it in both management files.
                Assert.Equal(new[] { "情報" }, Ui.Answering(() => form.RegistMyfolder(new[] { mp4 })));
                Assert.Equal(new[] { "20240301100000" }, MyfolderManagerTests.Names(myFolder, CommonConst.FILE_NAME_VREC, 64, 80));
                Assert.Equal(new[] { "20240301100000" }, MyfolderManagerTests.Names(myFolder, CommonConst.FILE_NAME_PRCT, 512, 512));
                Assert.Equal("movie", File.ReadAllText(copied));

                Assert.Equal(new[] { "情報" }, Ui.Answering(() => form.DeleteMyfolder(new[] { copied })));
                // Names returns null only for a missing file, so removing the last entry is
                // expected to delete both management files.
                Assert.Null(MyfolderManagerTests.Names(myFolder, CommonConst.FILE_NAME_VREC, 64, 80));
                Assert.Null(MyfolderManagerTests.Names(myFolder, CommonConst.FILE_NAME_PRCT, 512, 512));
                Assert.False(File.Exists(copied));

                // A save-to folder that does not exist is refused, and nothing is written.
                AppSettings.Default.pathMyFolderDisp = Path.Combine(saveTo, "missing");
                AppSettings.Default.pathMyFolder = Path.Combine(saveTo, "missing", CommonConst.APP_TITLE_UNDER);
                Assert.Equal(new[] { "警告" }, Ui.Answering(() => form.RegistMyfolder(new[] { mp4 })));
                // The refused save-to folder is not created as a side effect.
                Assert.False(Directory.Exists(AppSettings.Default.pathMyFolderDisp));
            }
        }
    }
}
