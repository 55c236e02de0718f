/*
 * Loads the saved editing, my-folder and map-marker settings into the dialog's controls, lets the
 * user change them, and writes them back to Properties.Settings.Default only when OK passes the
 * folder check. AppConfigDialog_Load maps each setting to a control, btnOk_Click maps the same
 * controls back and saves, and InitControl resets only the controls. Nothing reaches the settings
 * store until OK succeeds. Cancel closes the dialog without writing anything.
 */
using System;
using System.Security.AccessControl;
using System.Windows.Forms;

using DataLibrary.Util;
using SportsDriveRecorder.Const;
using WebMapControl;

namespace SportsDriveRecorder.Dialogs {
    public partial class AppConfigDialog : CustomDialog {
        public AppConfigDialog() {
            InitializeComponent();
        }

        /// <summary>
        /// ダイアログロード時の処理
        /// </summary>
        private void AppConfigDialog_Load(object sender, EventArgs e) {
            // Each checkbox pairs with one setting, and btnOk_Click writes the same pairs back, so
            // a new option must be added here, in btnOk_Click and in InitControl.
            chkCapDate.Checked = Properties.Settings.Default.expDlgDatetimeCapture;
            chkCapSpeed.Checked = Properties.Settings.Default.expDlgSpeedCapture;
            chkCapAcceleration.Checked = Properties.Settings.Default.expDlgAccelerationCapture;
            chkCapLocation.Checked = Properties.Settings.Default.expDlgPointCapture;

            chkCutDate.Checked = Properties.Settings.Default.expDlgDatetimeCut;
            chkCutSpeed.Checked = Properties.Settings.Default.expDlgSpeedCut;
            chkCutAcceleration.Checked = Properties.Settings.Default.expDlgAccelerationCut;
            chkCutLocation.Checked = Properties.Settings.Default.expDlgPointCut;

            txtMyfolder.Text = Properties.Settings.Default.pathMyFolderDisp;

            // The stored marker is an int compared against MapCarMarkerType values. An unmatched
            // value checks no radio button, and btnOk_Click then leaves mapCarMarker as it was.
            switch (Properties.Settings.Default.mapCarMarker) {
                case (int)MapCarMarkerType.Default:
                    rdbCarDefalt.Checked = true;
                    break;
                case (int)MapCarMarkerType.Type1:
                    rdbCarType1.Checked = true;
                    break;
                case (int)MapCarMarkerType.Type2:
                    rdbCarType2.Checked = true;
                    break;
                case (int)MapCarMarkerType.Type3:
                    rdbCarType3.Checked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 初期化ボタン押下時の処理
        /// </summary>
        private void btnInitialize_Click(object sender, EventArgs e) {
            InitControl();
        }

        /// <summary>
        /// キャンセルボタン押下時の処理
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// OKボタン押下時の処理
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            try {

                // 存在チェック
                if (!System.IO.Directory.Exists(txtMyfolder.Text)) {
                    MessageBox.Show(this, "「" + txtMyfolder.Text + "」は有効なマイフォルダ保存先ではありません。", "警告",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }

                Properties.Settings.Default.expDlgDatetimeCapture = chkCapDate.Checked;
                Properties.Settings.Default.expDlgSpeedCapture = chkCapSpeed.Checked;
                Properties.Settings.Default.expDlgAccelerationCapture = chkCapAcceleration.Checked;
                Properties.Settings.Default.expDlgPointCapture = chkCapLocation.Checked;

                Properties.Settings.Default.expDlgDatetimeCut = chkCutDate.Checked;
                Properties.Settings.Default.expDlgSpeedCut = chkCutSpeed.Checked;
                Properties.Settings.Default.expDlgAccelerationCut = chkCutAcceleration.Checked;
                Properties.Settings.Default.expDlgPointCut = chkCutLocation.Checked;

                Properties.Settings.Default.pathMyFolderDisp = txtMyfolder.Text;
                // Path.Combine adds no separator after a bare drive such as "D:", so the result
                // would be drive-relative ("D:" followed directly by the subfolder name).
                // Appending a backslash first roots it: "D:" becomes "D:\" plus
                // CommonConst.APP_TITLE_UNDER. pathMyFolderDisp keeps the folder the user picked,
                // and pathMyFolder stores that subfolder under it.
                if (Properties.Settings.Default.pathMyFolderDisp.EndsWith(":")) {
                    Properties.Settings.Default.pathMyFolder = System.IO.Path.Combine(Properties.Settings.Default.pathMyFolderDisp + @"\", CommonConst.APP_TITLE_UNDER);
                } else {
                    Properties.Settings.Default.pathMyFolder = System.IO.Path.Combine(Properties.Settings.Default.pathMyFolderDisp, CommonConst.APP_TITLE_UNDER);
                }

                // With no else branch, a state where no radio button is checked keeps the previous
                // marker value.
                if (rdbCarDefalt.Checked) {
                    Properties.Settings.Default.mapCarMarker = (int)MapCarMarkerType.Default;
                } else if (rdbCarType1.Checked) {
                    Properties.Settings.Default.mapCarMarker = (int)MapCarMarkerType.Type1;
                } else if (rdbCarType2.Checked) {
                    Properties.Settings.Default.mapCarMarker = (int)MapCarMarkerType.Type2;
                } else if (rdbCarType3.Checked) {
                    Properties.Settings.Default.mapCarMarker = (int)MapCarMarkerType.Type3;
                }

                // All assignments above are already in memory, so if Save throws, the running app
                // sees the new values even though they were not written to disk.
                Properties.Settings.Default.Save();

                MessageBox.Show(this, "アプリ設定を変更しました。", "情報",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                // Assigning DialogResult closes the modal dialog. The warning paths never assign
                // it, so the user can correct the input and retry.
                DialogResult = DialogResult.OK;
            } catch (Exception ex) {
                // Any exception in the try block lands here, whether from the folder check or from
                // Save. The method name and message are logged as a warning and the full exception
                // at debug level.
                Loggers log = new Loggers();
                log.Warn(string.Format("{0} 警告内容:{1}", Loggers.GetMethodName(), ex.Message));
                log.Debug(ex);

                MessageBox.Show(this, "設定ファイルを書き込めません。", "警告",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// マイフォルダ参照ボタン押下時の処理
        /// </summary>
        private void btnMyfolder_Click(object sender, EventArgs e) {
            // The browser opens at the current folder only when the text names an existing
            // directory. Cancelling the browser leaves the text as it was.
            if (System.IO.Directory.Exists(txtMyfolder.Text)) {
                this.folderBrowserDialog.SelectedPath = txtMyfolder.Text;
            } else {
                this.folderBrowserDialog.SelectedPath = string.Empty;
            }
            if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK) {
                txtMyfolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Resets controls only: every checkbox off, the folder set to CommonConst.DIR_PATH_BACKUP
        /// and the default marker selected. The values persist only after OK, which still requires
        /// that folder to exist.
        /// </summary>
        private void InitControl() {
            chkCapDate.Checked = false;
            chkCapSpeed.Checked = false;
            chkCapAcceleration.Checked = false;
            chkCapLocation.Checked = false;

            chkCutDate.Checked = false;
            chkCutSpeed.Checked = false;
            chkCutAcceleration.Checked = false;
            chkCutLocation.Checked = false;

            txtMyfolder.Text = CommonConst.DIR_PATH_BACKUP;

            rdbCarDefalt.Checked = true;
        }
    }
}
