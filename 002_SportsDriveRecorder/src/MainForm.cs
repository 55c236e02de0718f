using System;
using System.Collections.Generic;
using System.IO;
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
            string dirPath = sdCardPath;
            if (dirPath == null)
            {
                if (folderBrowserDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                dirPath = folderBrowserDialog.SelectedPath;
            }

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
            string settingPath = FileUtil.CombinePath(dirPath, CommonConst.FILE_NAME_SETINF);
            if (File.Exists(settingPath))
            {
                SettingSimplexInfo settingInfo = new SettingSimplexInfo();
                settingInfo.Load_SETINF(settingPath);
                dlg = new ConfigDialog(settingInfo.FileInfo);
                dlg.SettingInfo = settingInfo;
            }
            else
            {
                dlg = new ConfigDialog();
            }
            dlg.DefaultDirPath = dirPath;
            return dlg;
        }

        /// <summary>
        /// 運転情報ファイル（32バイトの行の並び）を開く
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>開けたときtrue</returns>
        internal bool OpenDriveRecordFile(string path)
        {
            List<DriveInfoSrc> list = new List<DriveInfoSrc>();
            try
            {
                byte[] data = File.ReadAllBytes(path);
                if (data.Length == 0 || data.Length % ROW_BYTE_COUNT != 0)
                {
                    throw new InvalidDataException(path + "は運転情報ファイルではありません。");
                }
                for (int i = 0; i < data.Length / ROW_BYTE_COUNT; i++)
                {
                    byte[] row = new byte[ROW_BYTE_COUNT];
                    Array.Copy(data, i * ROW_BYTE_COUNT, row, 0, ROW_BYTE_COUNT);
                    list.Add(new DriveInfoSrc(i, row, Path.GetFileName(path), null));
                }
            }
            catch (Exception ex)
            {
                Loggers logger = new Loggers();
                logger.Warn(string.Format("{0} 警告内容:{1}", Loggers.GetMethodName(), ex.Message));
                logger.Debug(ex);
                MessageBox.Show(this, "運転情報ファイルを読込めません。", "警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            driveInfoList = list;
            sdCardPath = Path.GetDirectoryName(Path.GetFullPath(path));
            this.Text = "SportsDriveRecorder - " + Path.GetFileName(path);
            trbRow.Maximum = driveInfoList.Count - 1;
            trbRow.Value = 0;
            trbRow.Enabled = true;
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
            if (index >= driveInfoList.Count)
            {
                return;
            }
            DriveInfoSrc row = driveInfoList[index];
            VideoFrame frame = new VideoFrame();
            frame.Rpm = row.GetEngineSpeed();
            frame.GPS = (row.GetStatus() & DriveInfoSrc_Status.GPS) != 0;
            meter.SetContents(frame, true);
            lblRow.Text = string.Format("{0}/{1}  {2:yyyy/MM/dd HH:mm:ss}  {3} rpm", index + 1, driveInfoList.Count, row.Time, frame.Rpm);
        }
    }
}
