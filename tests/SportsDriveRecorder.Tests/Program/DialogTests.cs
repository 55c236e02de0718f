/*
 * Drives the application-settings dialog and the device settings dialog through their private
 * designer fields, checking what they show, what their buttons do and what they write. The
 * application-settings save test starts the program itself twice in separate AppDomains over one
 * folder: the first run changes values through the dialog and saves them, and the second reads
 * them back, so saving is checked across a real restart. Message boxes are answered by
 * Ui.Answering, whose returned captions show which boxes appeared and in what order. The device
 * dialog tests build ConfigDialog directly and inspect the files it writes in a temporary folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SportsDriveRecorder.Const;
using SportsDriveRecorder.Dialogs;
using SportsDriveRecorder.Types;
using Xunit;
using AppSettings = SportsDriveRecorder.Properties.Settings;

namespace SportsDriveRecorder.Tests.Program
{
    /// <summary>
    /// The save test runs inside fresh domains so that the values it checks come from what was
    /// stored, not from the in-memory settings object the dialog changed.
    /// </summary>
    public class AppConfigDialogTests
    {
        /// <summary>
        /// Starts the program in a domain of its own, under its own .config, runs the action once
        /// the main window waits for input, then ends the program.
        /// </summary>
        private static void InProgram(string folder, CrossAppDomainDelegate action)
        {
            string exe = typeof(MainForm).Assembly.Location;
            // ApplicationBase is the executable's folder, so the program and its dependencies
            // resolve from there inside the new domain.
            AppDomain domain = AppDomain.CreateDomain("program", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(exe) });
            try
            {
                // The folder and the action cross into the domain as named data, which
                // RunActionWhenIdle and the actions read back with GetData.
                domain.SetData("folder", folder);
                domain.SetData("action", action);
                // DoCallBack only hooks Application.Idle inside the domain, so it must come before
                // ExecuteAssembly, which runs the program's entry point and returns once the
                // action has called Application.Exit.
                domain.DoCallBack(RunActionWhenIdle);
                domain.ExecuteAssembly(exe);
                // An exception in the action is caught in the other domain and comes back as text;
                // null means no exception, and otherwise the text becomes the assertion message.
                string failure = (string)domain.GetData("failure");
                Assert.True(failure == null, failure);
            }
            finally
            {
                // Unloading discards the program's static state, settings included, so the next
                // InProgram call starts from what was saved to disk.
                AppDomain.Unload(domain);
            }
        }

        private static void RunActionWhenIdle()
        {
            // Declared before it is assigned so the lambda can refer to itself and unsubscribe.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // Unsubscribing first keeps the action from running again on later idle events,
                // including those raised while the action's own dialogs are open.
                Application.Idle -= idle;
                try
                {
                    ((CrossAppDomainDelegate)AppDomain.CurrentDomain.GetData("action"))();
                }
                catch (Exception ex)
                {
                    AppDomain.CurrentDomain.SetData("failure", ex.ToString());
                }
                // Exit runs whether the action passed or failed, ending the message loop so that
                // ExecuteAssembly returns.
                Application.Exit();
            };
            Application.Idle += idle;
        }

        [Fact]
        public void Ok_RefusesAMissingFolderThenSavesEverySettingForTheNextStart()
        {
            // Both starts share this folder: the first saves it as the settings folder, the second
            // checks the paths derived from it.
            string folder = Ui.TempDir();
            InProgram(folder, SaveThroughTheDialog);
            InProgram(folder, ReadAtTheNextStart);
        }

        private static void SaveThroughTheDialog()
        {
            string folder = (string)AppDomain.CurrentDomain.GetData("folder");
            // Values that differ from the defaults are set before the dialog opens, so the checks
            // below show that it loads its controls from the settings.
            AppSettings.Default.expDlgSpeedCut = true;
            AppSettings.Default.mapCarMarker = 2;
            AppSettings.Default.pathMyFolderDisp = folder;

            using (var dlg = new AppConfigDialog())
            {
                dlg.Show();
                Assert.True(Ui.Get<CheckBox>(dlg, "chkCutSpeed").Checked);
                Assert.True(Ui.Get<RadioButton>(dlg, "rdbCarType2").Checked);
                Assert.Equal(folder, Ui.Get<TextBox>(dlg, "txtMyfolder").Text);
                Assert.Equal(32, Ui.Get<PictureBox>(dlg, "pctCarType3GPS").BackgroundImage.Width);

                // The reset changes only the controls; the later check on pathMyFolderDisp shows
                // the stored setting stays untouched until OK succeeds.
                Ui.Click(dlg, "btnInitialize");
                Assert.False(Ui.Get<CheckBox>(dlg, "chkCutSpeed").Checked);
                Assert.True(Ui.Get<RadioButton>(dlg, "rdbCarDefalt").Checked);
                Assert.Equal(CommonConst.DIR_PATH_BACKUP, Ui.Get<TextBox>(dlg, "txtMyfolder").Text);

                // A folder that was never created is expected to raise one 警告 box and leave the
                // dialog open with DialogResult None.
                Ui.Get<TextBox>(dlg, "txtMyfolder").Text = Path.Combine(folder, "missing");
                Assert.Equal(new[] { "警告" }, Ui.Answering(() => Ui.Click(dlg, "btnOk")));
                Assert.Equal(DialogResult.None, dlg.DialogResult);
                Assert.Equal(folder, AppSettings.Default.pathMyFolderDisp);

                Ui.Get<TextBox>(dlg, "txtMyfolder").Text = folder;
                Ui.Get<CheckBox>(dlg, "chkCapLocation").Checked = true;
                Ui.Get<RadioButton>(dlg, "rdbCarType3").Checked = true;
                // With an existing folder, OK shows one 情報 box and closes; location capture on,
                // car type 3 and speed cut off from the reset are what ReadAtTheNextStart expects.
                Assert.Equal(new[] { "情報" }, Ui.Answering(() => Ui.Click(dlg, "btnOk")));
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
        }

        private static void ReadAtTheNextStart()
        {
            // The next start of the program reads the user settings that the first one saved.
            string folder = (string)AppDomain.CurrentDomain.GetData("folder");
            var next = AppSettings.Default;
            // pathMyFolder is set by no control; it is expected to be the chosen folder joined
            // with APP_TITLE_UNDER, while pathMyFolderDisp keeps the folder as chosen.
            Assert.Equal(Path.Combine(folder, CommonConst.APP_TITLE_UNDER), next.pathMyFolder);
            Assert.Equal(folder, next.pathMyFolderDisp);
            Assert.True(next.expDlgPointCapture);
            Assert.False(next.expDlgSpeedCut);
            Assert.Equal(3, next.mapCarMarker);
        }

        [Fact]
        public void Cancel_ClosesWithoutSaving()
        {
            // Reload drops unsaved in-memory values, such as those other tests in this process
            // set, so before holds the stored value.
            AppSettings.Default.Reload();
            bool before = AppSettings.Default.expDlgDatetimeCut;
            using (var dlg = new AppConfigDialog())
            {
                dlg.Show();
                Ui.Get<CheckBox>(dlg, "chkCutDate").Checked = !before;
                Ui.Click(dlg, "btnCancel");
                Assert.Equal(DialogResult.Cancel, dlg.DialogResult);
            }
            // A new Settings instance reads the stored values rather than Default's in-memory
            // ones, so this shows that Cancel saved nothing.
            Assert.Equal(before, new AppSettings().expDlgDatetimeCut);
        }
    }

    public class ConfigDialogTests
    {
        private static ConfigDialog Open(string dir, SettingSimplexInfo info)
        {
            // Every dialog gets the header bytes 0x01 0x00, which the OK test reads back as
            // FileInfo of the written file.
            var dlg = new ConfigDialog(new byte[] { 0x01, 0x00 }) { DefaultDirPath = dir, SettingInfo = info };
            dlg.Show();
            return dlg;
        }

        [Fact]
        public void Load_ShowsTheStoredValuesAndDefaultsForMissingOrOutOfRangeOnes()
        {
            var info = new SettingSimplexInfo();
            info.SetQualityMode(0);
            info.SetBuzzAction(2);
            // Level 45 is shown as 0.45, while cross 90 is expected to fall outside the accepted
            // range and show the default 0.10.
            info.SetGTrgLevel(45);
            info.SetGTrgCross(90);
            // Surveillance off stores level 0, shown as the DoNot radio with the default 0.40
            // sensitivity.
            info.SetSurveillanceLevel(false, 0);
            info.SetPowerOff(30);

            using (var dlg = Open(Ui.TempDir(), info))
            {
                Assert.Equal(0, Ui.Get<ComboBox>(dlg, "cmbQuality").SelectedValue);
                Assert.Equal(2, Ui.Get<ComboBox>(dlg, "cmbBuzzerAction").SelectedValue);
                // No buzzer operation was set, so its combo shows the default value 1.
                Assert.Equal(1, Ui.Get<ComboBox>(dlg, "cmbBuzzerOperation").SelectedValue);
                Assert.Equal(0.45M, Ui.Get<NumericUpDown>(dlg, "nmrDtlSns").Value);
                Assert.Equal(0.10M, Ui.Get<NumericUpDown>(dlg, "nmrDtlCrs").Value);
                Assert.True(Ui.Get<RadioButton>(dlg, "rdoSurveillanceDoNot").Checked);
                Assert.Equal(0.40M, Ui.Get<NumericUpDown>(dlg, "nmrDtlSurveilSns").Value);
                Assert.True(Ui.Get<RadioButton>(dlg, "rdoAlwaysRecording30").Checked);
            }

            // A quality mode with no row in the combo box keeps the default too.
            info.SetQualityMode(2);
            using (var dlg = Open(Ui.TempDir(), info))
            {
                Assert.Equal(1, Ui.Get<ComboBox>(dlg, "cmbQuality").SelectedValue);
            }
        }

        [Fact]
        public void PresetsSlidersAndNumbers_StayInStep()
        {
            using (var dlg = Open(Ui.TempDir(), null))
            {
                // The preset moves the slider and the slider drives the number: slider 55 pairs
                // with 0.45 and, after the reset, 50 with 0.50, so the two run in opposite
                // directions.
                Ui.Click(dlg, "btnDtlSnsHigh");
                Assert.Equal(55, Ui.Get<TrackBar>(dlg, "trcDtlSns").Value);
                // Setting Value raises the control's change event even without a message loop, so
                // the dialog's handlers must update the partner control for these checks to hold.
                Ui.Get<TrackBar>(dlg, "trcDtlSurveilSns").Value = 50;
                Assert.Equal(0.30M, Ui.Get<NumericUpDown>(dlg, "nmrDtlSurveilSns").Value);
                Ui.Get<NumericUpDown>(dlg, "nmrDtlCrs").Value = 0.25M;
                Assert.Equal(25, Ui.Get<TrackBar>(dlg, "trcDtlCrs").Value);
                // The guidance pair uses another scale: 280 on the slider shows 0.30.
                Ui.Get<TrackBar>(dlg, "trcDtlGuideSns").Value = 280;
                Assert.Equal(0.30M, Ui.Get<NumericUpDown>(dlg, "nmrDtlGuideSns").Value);

                // 初期設定に戻す asks first: No keeps the values, Yes resets them.
                Assert.Equal(new[] { "初期設定に戻す" }, Ui.Answering(() => Ui.Click(dlg, "btnInitialize"), DialogResult.No));
                Assert.Equal(0.45M, Ui.Get<NumericUpDown>(dlg, "nmrDtlSns").Value);
                Ui.Answering(() => Ui.Click(dlg, "btnInitialize"), DialogResult.Yes);
                // Yes resets to 0.50, and the slider follows back to 50.
                Assert.Equal(0.50M, Ui.Get<NumericUpDown>(dlg, "nmrDtlSns").Value);
                Assert.Equal(50, Ui.Get<TrackBar>(dlg, "trcDtlSns").Value);
            }
        }

        [Fact]
        public void Ok_AsksThenWritesAndVerifiesTheThreeFiles()
        {
            string dir = Ui.TempDir();
            using (var dlg = Open(dir, null))
            {
                // Cancelling the confirmation must write nothing, so the folder stays empty.
                Ui.Answering(() => Ui.Click(dlg, "btnOk"), DialogResult.Cancel);
                Assert.Empty(Directory.GetFiles(dir));

                Ui.Get<RadioButton>(dlg, "rdoSurveillanceDo").Checked = true;
                Ui.Get<RadioButton>(dlg, "rdoAlwaysRecording60").Checked = true;
                // OK on the confirmation is followed by an information box, and the dialog closes
                // with OK.
                Assert.Equal(new[] { "確認", "情報" }, Ui.Answering(() => Ui.Click(dlg, "btnOk"), DialogResult.OK));
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }

            foreach (string name in new[] { CommonConst.FILE_NAME_SETTING_WRITE, CommonConst.FILE_NAME_CARNUM, CommonConst.FILE_NAME_CARGROUP })
            {
                // All three files are expected at FILE_SIZE_SETTING_WRITE bytes.
                Assert.Equal(CommonConst.FILE_SIZE_SETTING_WRITE, new FileInfo(Path.Combine(dir, name)).Length);
            }
            var written = new SettingSimplexInfo();
            written.Load(Path.Combine(dir, CommonConst.FILE_NAME_SETTING_WRITE));
            // The file keeps the constructor's header bytes; quality 1, level 50 and surveillance
            // 40 are the dialog's defaults, and power off 60 comes from the radio set above.
            Assert.Equal(new byte[] { 0x01, 0x00 }, written.FileInfo);
            Assert.Equal(1, written.GetQualityMode());
            Assert.Equal(50, written.GetGTrgLevel());
            Assert.Equal(40, written.GetSurveillanceLevel());
            Assert.Equal(60, written.GetPowerOff());
        }

        [Fact]
        public void Ok_ReportsAFolderThatCannotBeWritten()
        {
            using (var dlg = Open(Path.Combine(Ui.TempDir(), "missing"), null))
            {
                // The target folder does not exist, so after confirming, a 警告 box appears and the
                // dialog stays open until Cancel.
                Assert.Equal(new[] { "確認", "警告" }, Ui.Answering(() => Ui.Click(dlg, "btnOk"), DialogResult.OK));
                Assert.Equal(DialogResult.None, dlg.DialogResult);
                Ui.Click(dlg, "btnCancel");
                Assert.Equal(DialogResult.Cancel, dlg.DialogResult);
            }
        }
    }
}
