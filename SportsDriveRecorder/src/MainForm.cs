/*
 * Main window that reads a drive-record file of fixed 32-byte rows and shows one row at a time on
 * an RPM meter, with a slider to choose the row. A file is read completely into a local list, and
 * driveInfoList, sdCardPath, the caption and the slider change only after the read succeeds.
 * sdCardPath, the folder of the last opened file, is the starting folder for the device-settings
 * dialog and for mp4 registration. The my-folder menus build one ChapterData per chosen mp4 and
 * pass them to MyfolderManager. Failures are logged and shown through ShowWarning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DataLibrary.MemoryCard.Types;
using DataLibrary.Pictures.Types;
using DataLibrary.Util;
using SportsDriveRecorder.Const;
using SportsDriveRecorder.Dialogs;
using SportsDriveRecorder.Types;
using SportsDriveRecorder.Util;

namespace SportsDriveRecorder
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// 運転情報1行のバイト数
        /// </summary>
        private const int ROW_BYTE_COUNT = 32;

        /// <summary>
        /// 開いた運転情報
        /// </summary>
        private List<DriveInfoSrc> driveInfoList = new List<DriveInfoSrc>();

        /// <summary>
        /// SDカードのフォルダ（開いたファイルのフォルダ）
        /// </summary>
        private string sdCardPath = null;

        public MainForm()
        {
            // The designer code leaves the slider disabled with Maximum 0 until a file is opened.
            InitializeComponent();
        }

        /// <summary>
        /// 開くメニュー押下時の処理
        /// </summary>
        private void mnuOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                OpenDriveRecordFile(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// 終了メニュー押下時の処理
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// アプリ設定メニュー押下時の処理
        /// </summary>
        private void mnuAppConfig_Click(object sender, EventArgs e)
        {
            using (AppConfigDialog dlg = new AppConfigDialog())
            {
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// 本体設定メニュー押下時の処理
        /// </summary>
        private void mnuConfig_Click(object sender, EventArgs e)
        {
            // Before any file has been opened, sdCardPath is null, so the user must pick a folder;
            // cancelling ends the command.
            string dirPath = sdCardPath;
            if (dirPath == null)
            {
                if (folderBrowserDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                dirPath = folderBrowserDialog.SelectedPath;
            }

            // The dialog is disposed once its modal run returns.
            using (ConfigDialog dlg = CreateConfigDialog(dirPath))
            {
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// 本体設定ダイアログを作成する（設定情報ファイルがあれば読み込んで渡す）
        /// </summary>
        /// <param name="dirPath">SDカードのフォルダ</param>
        /// <returns>本体設定ダイアログ</returns>
        internal static ConfigDialog CreateConfigDialog(string dirPath)
        {
            ConfigDialog dlg;
            // A settings file is looked for in the folder as it is given; whether it exists
            // decides which constructor is used.
            string settingPath = FileUtil.CombinePath(dirPath, CommonConst.FILE_NAME_SETINF);
            if (File.Exists(settingPath))
            {
                SettingSimplexInfo settingInfo = new SettingSimplexInfo();
                settingInfo.Load_SETINF(settingPath);
                // The loaded file information goes to the constructor, and the loaded object goes
                // to SettingInfo.
                dlg = new ConfigDialog(settingInfo.FileInfo);
                dlg.SettingInfo = settingInfo;
            }
            else
            {
                dlg = new ConfigDialog();
            }
            // DefaultDirPath is set on both paths, so the dialog always knows the folder it came
            // from.
            dlg.DefaultDirPath = dirPath;
            return dlg;
        }

        /// <summary>
        /// マイフォルダに登録メニュー押下時の処理
        /// </summary>
        private void mnuMyfolderRegist_Click(object sender, EventArgs e)
        {
            // Clearing FileName stops the last selection from appearing again in the shared
            // dialog.
            openMp4FileDialog.FileName = string.Empty;
            // A null sdCardPath becomes an empty string, which leaves the dialog to pick its own
            // start folder.
            openMp4FileDialog.InitialDirectory = sdCardPath ?? string.Empty;
            if (openMp4FileDialog.ShowDialog(this) == DialogResult.OK)
            {
                RegistMyfolder(openMp4FileDialog.FileNames);
            }
        }

        /// <summary>
        /// マイフォルダから削除メニュー押下時の処理
        /// </summary>
        private void mnuMyfolderDelete_Click(object sender, EventArgs e)
        {
            openMp4FileDialog.FileName = string.Empty;
            // Deletion starts in the createMp4 folder under the saved my-folder path.
            openMp4FileDialog.InitialDirectory = FileUtil.CombinePath(Properties.Settings.Default.pathMyFolder, CommonConst.MYFOLDER_MOVE_PATH);
            if (openMp4FileDialog.ShowDialog(this) == DialogResult.OK)
            {
                DeleteMyfolder(openMp4FileDialog.FileNames);
            }
        }

        /// <summary>
        /// SDカードのmp4ファイルをマイフォルダに登録する（移動保護ファイルを作成し、createMp4にコピー）
        /// </summary>
        /// <param name="mp4Files">登録するmp4ファイルのパス</param>
        internal void RegistMyfolder(string[] mp4Files)
        {
            // The check is made against pathMyFolderDisp, while the steps below use pathMyFolder.
            if (!CheckMyfolder())
            {
                return;
            }
            try
            {
                List<ChapterData> chapterList = mp4Files.Select(f => new ChapterData { PathMp4 = f }).ToList();
                // The source folder comes from the first file; an OK from the dialog means at
                // least one file was chosen.
                string openFileSource = Path.GetDirectoryName(mp4Files[0]);
                string createMp4Path = FileUtil.CombinePath(Properties.Settings.Default.pathMyFolder, CommonConst.MYFOLDER_MOVE_PATH);
                // The copy target is created when it is missing.
                Directory.CreateDirectory(createMp4Path);

                MyfolderManager manager = new MyfolderManager(Properties.Settings.Default.pathMyFolder, chapterList, null);
                // Both SDK files are written from the source folder before any mp4 is copied. Any
                // exception stops the remaining steps, and steps already done are not undone here.
                manager.SaveMoveFile(openFileSource);
                manager.SavePrctFile(openFileSource);
                foreach (ChapterData chp in chapterList)
                {
                    manager.CopyMoveFile(chp, createMp4Path);
                }
            }
            catch (Exception ex)
            {
                // GetMethodName is called from this method, so the logged name is RegistMyfolder.
                ShowWarning(Loggers.GetMethodName(), ex, "マイフォルダに登録できません。");
                // Returning here skips the success message.
                return;
            }
            MessageBox.Show(this, "マイフォルダに登録しました。", "情報",
                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// マイフォルダからmp4ファイルを削除する（移動保護ファイルの情報とcreateMp4のファイル）
        /// </summary>
        /// <param name="mp4Files">削除するmp4ファイルのパス</param>
        internal void DeleteMyfolder(string[] mp4Files)
        {
            if (!CheckMyfolder())
            {
                return;
            }
            try
            {
                List<ChapterData> chapterList = mp4Files.Select(f => new ChapterData { PathMp4 = f }).ToList();
                // The manager is given the folder of the first selected file, as in registration.
                string openFileSource = Path.GetDirectoryName(mp4Files[0]);

                MyfolderManager manager = new MyfolderManager(Properties.Settings.Default.pathMyFolder, chapterList, null);
                // The order is the move file, then the protect file, then the mp4 files; an
                // exception leaves any later step undone.
                manager.DeleteMoveFile(openFileSource);
                manager.DeletePrctFile(openFileSource);
                manager.DeleteMP4File();
            }
            catch (Exception ex)
            {
                ShowWarning(Loggers.GetMethodName(), ex, "マイフォルダから削除できません。");
                return;
            }
            MessageBox.Show(this, "マイフォルダから削除しました。", "情報",
                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// アプリ設定のマイフォルダ保存先があるか確認する（ないときは警告する）
        /// </summary>
        /// <returns>あるときtrue</returns>
        private bool CheckMyfolder()
        {
            // Only existence is checked, so any existing folder passes.
            if (Directory.Exists(Properties.Settings.Default.pathMyFolderDisp))
            {
                return true;
            }
            MessageBox.Show(this, "「" + Properties.Settings.Default.pathMyFolderDisp + "」は有効なマイフォルダ保存先ではありません。", "警告",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            return false;
        }

        /// <summary>
        /// 例外をログに書き、警告を表示する
        /// </summary>
        /// <param name="methodName">例外が起きたメソッド名</param>
        /// <param name="ex">例外</param>
        /// <param name="message">警告内容</param>
        private void ShowWarning(string methodName, Exception ex, string message)
        {
            Loggers logger = new Loggers();
            // The warning line carries only the method name and the exception message; the full
            // exception is written next as DEBUG.
            logger.Warn(string.Format("{0} 警告内容:{1}", methodName, ex.Message));
            logger.Debug(ex);
            MessageBox.Show(this, message, "警告",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 運転情報ファイル（32バイトの行の並び）を開く
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>開けたときtrue</returns>
        internal bool OpenDriveRecordFile(string path)
        {
            // Rows are built into a local list, so a failed read leaves the file already shown
            // untouched.
            List<DriveInfoSrc> list = new List<DriveInfoSrc>();
            try
            {
                byte[] data = File.ReadAllBytes(path);
                // The file must be non-empty and a whole number of rows long: 96 bytes gives 3
                // rows, while 100 bytes is rejected.
                if (data.Length == 0 || data.Length % ROW_BYTE_COUNT != 0)
                {
                    throw new InvalidDataException(path + "は運転情報ファイルではありません。");
                }
                for (int i = 0; i < data.Length / ROW_BYTE_COUNT; i++)
                {
                    // Each row is copied into its own array, so no row shares storage with the
                    // file buffer.
                    byte[] row = new byte[ROW_BYTE_COUNT];
                    Array.Copy(data, i * ROW_BYTE_COUNT, row, 0, ROW_BYTE_COUNT);
                    // Each row gets its zero-based index and the file name without its folder.
                    list.Add(new DriveInfoSrc(i, row, Path.GetFileName(path), null));
                }
            }
            catch (Exception ex)
            {
                ShowWarning(Loggers.GetMethodName(), ex, "運転情報ファイルを読込めません。");
                return false;
            }

            driveInfoList = list;
            // GetFullPath makes a relative path give an absolute folder.
            sdCardPath = Path.GetDirectoryName(Path.GetFullPath(path));
            this.Text = CommonConst.APP_TITLE_UNDER + " - " + Path.GetFileName(path);
            // The list is replaced before Maximum changes, so a ValueChanged raised while Value is
            // clamped reads the new rows. With 3 rows the range is 0 to 2.
            trbRow.Maximum = driveInfoList.Count - 1;
            trbRow.Value = 0;
            trbRow.Enabled = true;
            // Setting Value to 0 raises no event when it is already 0, so the first row is shown
            // explicitly.
            ShowRow(0);
            return true;
        }

        /// <summary>
        /// スライダー移動時の処理
        /// </summary>
        private void trbRow_ValueChanged(object sender, EventArgs e)
        {
            ShowRow(trbRow.Value);
        }

        /// <summary>
        /// 指定行の運転情報をメーターに表示する
        /// </summary>
        /// <param name="index">行</param>
        private void ShowRow(int index)
        {
            // An empty list, before any file is opened, shows nothing.
            if (index >= driveInfoList.Count)
            {
                return;
            }
            DriveInfoSrc row = driveInfoList[index];
            VideoFrame frame = new VideoFrame();
            frame.Rpm = row.GetEngineSpeed();
            // GPS is on when the GPS bit of the row status is set.
            frame.GPS = (row.GetStatus() & DriveInfoSrc_Status.GPS) != 0;
            meter.SetContents(frame, true);
            // The counter starts at 1: row index 0 of 3 shows "1/3".
            lblRow.Text = string.Format("{0}/{1}  {2:yyyy/MM/dd HH:mm:ss}  {3} rpm", index + 1, driveInfoList.Count, row.Time, frame.Rpm);
        }
    }
}
