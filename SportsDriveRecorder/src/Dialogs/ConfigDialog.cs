/*
 * Drives a three-tab settings dialog that shows a device settings file and writes it back. On Load
 * the lookup tables behind the combo boxes are filled once, InitControl puts every control at its
 * default, and then each value read from SettingInfo replaces its default only when it can be read
 * and passes the range check. Each G-sensor value is shown twice, as a two-decimal NumericUpDown
 * and an integer TrackBar, and paired ValueChanged handlers keep the two in step. OK builds new
 * setting, car-number and car-group objects from the controls and the two-byte fileInfo, saves all
 * three under DefaultDirPath, then reloads each and compares it with what was written.
 * dispCarTypeInfo filters a CSV of car types down to the rows that match fileInfo and the camera
 * parameters from SettingInfo.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SportsDriveRecorder.Const;
using SportsDriveRecorder.Controls;
using SportsDriveRecorder.Util;
using SportsDriveRecorder.Types;
using System.Text.RegularExpressions;
using DataLibrary.Util;
using System.Linq;

namespace SportsDriveRecorder.Dialogs
{
    public partial class ConfigDialog : CustomDialog
    {
        /// <summary>
        /// Directory that btnOk_Click combines with the three CommonConst file names to get its
        /// save paths; it must be set before OK is pressed.
        /// </summary>
        private string defaultDirPath = null;
        /// <summary>
        /// Settings used to fill the controls in ConfigDialog_Load and to supply camera parameters
        /// in dispCarTypeInfo; when it is null, Load keeps the InitControl defaults and
        /// dispCarTypeInfo stops with an error message.
        /// </summary>
        private SettingSimplexInfo settingInfo;
        private CarGroupInfo carGroupInfo;
        private CarNumInfo carNumInfo;

        public string DefaultDirPath
        {
            get { return defaultDirPath; }
            set { defaultDirPath = value; }
        }

        public SettingSimplexInfo SettingInfo
        {
            get { return settingInfo; }
            set { settingInfo = value; }
        }
        public CarGroupInfo CarGroupInfo
        {
            get { return carGroupInfo; }
            set { carGroupInfo = value; }
        }
        public CarNumInfo CarNumInfo
        {
            get { return carNumInfo; }
            set { carNumInfo = value; }
        }

        /// <summary>
        /// Default and preset G thresholds used by InitControl, by the Normal/High buttons and by
        /// the catch fallbacks in Load. The High presets are smaller than the Normal ones because a
        /// lower threshold makes the sensor trip more easily.
        /// </summary>
        private readonly decimal SENSOR_DTL_NORMAL = 0.50M;
        private readonly decimal SENSOR_DTL_CRS = 0.10M;
        private readonly decimal SENSOR_DTL_HIGH = 0.45M;
        private readonly decimal SENSOR_DTLGUIDE_NORMAL = 0.40M;
        private readonly decimal SENSOR_DTLGUIDE_HIGH = 0.30M;
        private readonly decimal SENSOR_SURVEIL_NORMAL = 0.40M;
        private readonly decimal SENSOR_SURVEIL_HIGH = 0.30M;
        private readonly string WIFI_INIT_PASSWORD = string.Empty;
        /// <summary>
        /// Starts true and is cleared in the finally of ConfigDialog_Load, so it ends false even
        /// when an exception escapes the load.
        /// </summary>
        private bool isLoading = true;
        private string strPrePassWord = string.Empty;
        System.Text.RegularExpressions.Regex regexPassWord = new System.Text.RegularExpressions.Regex(@"[!#$%\'()\*\+,-\./0-9:;=?@A-Z\[\]\^_`a-z\{\|\}~]{8,19}");
        /// <summary>
        /// Two-byte identifier. It is passed to every SettingSimplexInfo, CarNumInfo and CarGroupInfo
        /// built on save, and compared in dispCarTypeInfo with the first CSV column. The
        /// parameterless constructor leaves it as a new two-byte array.
        /// </summary>
        private byte[] fileInfo = new byte[2];

        public ConfigDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the caller's array itself, not a copy, so later changes the caller makes to it
        /// show up in every object built on save.
        /// </summary>
        public ConfigDialog(byte[] fileInfo)
        {
            this.fileInfo = fileInfo;
            InitializeComponent();
        }

        /// <summary>
        /// Fills the combo box sources, applies defaults, then overlays the values from settingInfo
        /// one field at a time. Each field has its own try, so one unreadable value only resets
        /// that field and the others still load.
        /// </summary>
        private void ConfigDialog_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The Rows.Count guards stop a repeated Load from adding the same choices twice.
                // Ids come from the private enums, so High is 0 and Standard is 1. The combos bind
                // ValueMember to Id, which lets SelectedValue be set and read as these ints.
                if (tblQuality.Rows.Count == 0)
                {
                    tblQuality.Rows.Add((int)QualityModeValue.High, "高画質");
                    tblQuality.Rows.Add((int)QualityModeValue.Standard, "標準");
                }

                if (tblBuzzerAction.Rows.Count == 0)
                {
                    // Each buzzer table gets the same three rows: Small 0, Big 1, Mute 2.
                    tblBuzzerAction.Rows.Add((int)BuzzerValue.Small, "小");
                    tblBuzzerAction.Rows.Add((int)BuzzerValue.Big, "大");
                    tblBuzzerAction.Rows.Add((int)BuzzerValue.Mute, "消音");
                }

                if (tblBuzzerOperation.Rows.Count == 0)
                {
                    tblBuzzerOperation.Rows.Add((int)BuzzerValue.Small, "小");
                    tblBuzzerOperation.Rows.Add((int)BuzzerValue.Big, "大");
                    tblBuzzerOperation.Rows.Add((int)BuzzerValue.Mute, "消音");
                }

                if (tblBuzzerNoCard.Rows.Count == 0)
                {
                    tblBuzzerNoCard.Rows.Add((int)BuzzerValue.Small, "小");
                    tblBuzzerNoCard.Rows.Add((int)BuzzerValue.Big, "大");
                    tblBuzzerNoCard.Rows.Add((int)BuzzerValue.Mute, "消音");
                }

                // Runs without the confirmation prompt, so every control holds a known default
                // before any file value is applied. A value that is missing or out of range leaves
                // that default in place.
                InitControl(false);

                if (settingInfo != null)
                {
                    try
                    {
                        try
                        {
                            int? qualityMode = settingInfo.GetQualityMode();
                            // The bounds passed are High and Standard, so a stored Long mode is
                            // not among the accepted values, and Standard from InitControl stays
                            // selected.
                            if (qualityMode.HasValue && SettingSimplexInfo.checkRange(qualityMode.Value, (int)QualityModeValue.High, (int)QualityModeValue.Standard))
                            {
                                cmbQuality.SelectedValue = qualityMode.Value;
                            }
                        }
                        catch
                        {
                            cmbQuality.SelectedValue = (int)QualityModeValue.Standard;
                        }

                        try
                        {
                            int? buzzAction = settingInfo.GetBuzzAction();
                            if (buzzAction.HasValue && SettingSimplexInfo.checkRange(buzzAction.Value, (int)BuzzerValue.Small, (int)BuzzerValue.Mute))
                            {
                                cmbBuzzerAction.SelectedValue = buzzAction.Value;
                            }
                        }
                        catch
                        {
                            cmbBuzzerAction.SelectedValue = (int)BuzzerValue.Big;
                        }

                        try
                        {
                            int? buzzOperation = settingInfo.GetBuzzOperation();
                            if (buzzOperation.HasValue && SettingSimplexInfo.checkRange(buzzOperation.Value, (int)BuzzerValue.Small, (int)BuzzerValue.Mute))
                            {
                                cmbBuzzerOperation.SelectedValue = buzzOperation.Value;
                            }
                        }
                        catch
                        {
                            cmbBuzzerOperation.SelectedValue = (int)BuzzerValue.Big;
                        }

                        try
                        {
                            int? buzzNoCard = settingInfo.GetBuzzNoCard();
                            if (buzzNoCard.HasValue && SettingSimplexInfo.checkRange(buzzNoCard.Value, (int)BuzzerValue.Small, (int)BuzzerValue.Mute))
                            {
                                cmbBuzzerNoCard.SelectedValue = buzzNoCard.Value;
                            }
                        }
                        catch
                        {
                            cmbBuzzerNoCard.SelectedValue = (int)BuzzerValue.Big;
                        }

                        try
                        {
                            int? gtrgLevel = settingInfo.GetGTrgLevel();
                            if (gtrgLevel != null)
                            {
                                // Stored levels are integer hundredths of a G, so 45 becomes 0.45.
                                // The result is checked against the up-down's own Minimum and
                                // Maximum because assigning an out-of-range Value to a
                                // NumericUpDown throws.
                                decimal gDtlSns = gtrgLevel.Value / 100.0M;
                                if (SettingSimplexInfo.checkRange(gDtlSns, nmrDtlSns.Minimum, nmrDtlSns.Maximum))
                                {
                                    nmrDtlSns.Value = gDtlSns;
                                }
                            }
                        }
                        catch
                        {
                            // The fallback assignment also drives trcDtlSns through
                            // nmrDtlSns_ValueChanged, so the track bar follows.
                            nmrDtlSns.Value = SENSOR_DTL_NORMAL;
                        }

                        try
                        {
                            int? gTrgCross = settingInfo.GetGTrgCross();
                            if (gTrgCross != null)
                            {
                                decimal gDtlCrs = gTrgCross.Value / 100.0M;
                                if (SettingSimplexInfo.checkRange(gDtlCrs, nmrDtlCrs.Minimum, nmrDtlCrs.Maximum))
                                {
                                    nmrDtlCrs.Value = gDtlCrs;
                                }
                            }
                        }
                        catch
                        {
                            nmrDtlCrs.Value = SENSOR_DTL_CRS;
                        }

                        try
                        {
                            int? gGuidanceLevel = settingInfo.GetGuidanceLevel();
                            if (gGuidanceLevel != null)
                            {
                                decimal gDtlGuideSns = gGuidanceLevel.Value / 100.0M;
                                if (SettingSimplexInfo.checkRange(gDtlGuideSns, nmrDtlGuideSns.Minimum, nmrDtlGuideSns.Maximum))
                                {
                                    nmrDtlGuideSns.Value = gDtlGuideSns;
                                }
                            }
                        }
                        catch
                        {
                            nmrDtlGuideSns.Value = SENSOR_DTLGUIDE_NORMAL;
                        }

                        try
                        {
                            int? gSurveillanceLevel = settingInfo.GetSurveillanceLevel();
                            if (gSurveillanceLevel != null)
                            {
                                // A stored 0 means parking recording is off. It fails the range
                                // check because the lowest allowed level is 0.20, so it reaches
                                // the second branch, which selects Do Not and resets the level to
                                // the normal value. A non-zero value outside the range leaves the
                                // InitControl state, which is Do Not.
                                decimal gDtlSurveilSns = gSurveillanceLevel.Value / 100.0M;
                                if (SettingSimplexInfo.checkRange(gDtlSurveilSns, nmrDtlSurveilSns.Minimum, nmrDtlSurveilSns.Maximum))
                                {
                                    rdoSurveillanceDo.Checked = true;
                                    nmrDtlSurveilSns.Value = gDtlSurveilSns;
                                }
                                if(gDtlSurveilSns == 0M)
                                {
                                    rdoSurveillanceDoNot.Checked = true;
                                    nmrDtlSurveilSns.Value = SENSOR_SURVEIL_NORMAL;
                                }
                            }
                        }
                        catch
                        {
                            rdoSurveillanceDo.Checked = true;
                            nmrDtlSurveilSns.Value = SENSOR_SURVEIL_NORMAL;
                        }

                        try
                        {
                            int? buzzSurveillance = settingInfo.GetBuzzSurveillance();
                            if (buzzSurveillance != null && SettingSimplexInfo.checkRange(buzzSurveillance.Value, (int)YesNoValue.No, (int)YesNoValue.Yes))
                            {
                                // Any in-range value other than Yes (1) selects Do Not, so No (0)
                                // turns the notification off.
                                if(buzzSurveillance.Value.Equals((int)YesNoValue.Yes))
                                {
                                    rdoRecordingNoticeDo.Checked = true;
                                }
                                else
                                {
                                    rdoRecordingNoticeDoNot.Checked = true;
                                }
                            }
                        }
                        catch
                        {
                            rdoRecordingNoticeDo.Checked = true;
                        }

                        try
                        {
                            int? powerOff = settingInfo.GetPowerOff();
                            // Only 0, 30 and 60 select a radio button. Any other value in the 0–60
                            // range, such as 45, leaves the InitControl default of Do Not.
                            if (powerOff != null && SettingSimplexInfo.checkRange(powerOff.Value, 0, 60))
                            {
                                if (powerOff.Value.Equals(0))
                                {
                                    rdoAlwaysRecordingDoNot.Checked = true;
                                }
                                else if (powerOff.Value.Equals(30))
                                {
                                    rdoAlwaysRecording30.Checked = true;
                                }
                                else if (powerOff.Value.Equals(60))
                                {
                                    rdoAlwaysRecording60.Checked = true;
                                }
                            }
                        }
                        catch
                        {
                            rdoAlwaysRecordingDoNot.Checked = true;
                        }
                    }
                    catch (Exception exp)
                    {
                        // Every statement in the outer try sits inside a per-field try that
                        // catches everything, so this handler only sees exceptions thrown from
                        // within those per-field catch blocks.
                        Loggers logger = new Loggers();
                        logger.Warn($"{Loggers.GetMethodName()} 警告内容:{exp.Message}");
                        logger.Debug(exp);
                        MessageBox.Show(this, "設定ファイルを読込めません。", "警告",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                    }
                }
            } finally
            {
                isLoading = false;
            }
        }

        /// <summary>
        /// The ordinal values are used both as combo row ids and as the integers passed to and from
        /// SettingSimplexInfo, so reordering the members changes what is read and written.
        /// </summary>
        private enum BuzzerValue
        {
            Small,
            Big,
            Mute
        };

        private enum QualityModeValue
        {
            High,
            Standard,
            Long
        };

        private enum YesNoValue
        {
            No,
            Yes
        };

        private enum NoticeValue
        {
            Low,
            Standard,
            High,
            None
        };

        /// <summary>
        /// Assigning nmrDtlSns.Value fires nmrDtlSns_ValueChanged, which moves the track bar to
        /// match.
        /// </summary>
        private void btnDtlSnsNormal_Click(object sender, System.EventArgs e)
        {
            nmrDtlSns.Value = SENSOR_DTL_NORMAL;
        }

        private void btnDtlSnsHigh_Click(object sender, System.EventArgs e)
        {
            nmrDtlSns.Value = SENSOR_DTL_HIGH;
        }

        /// <summary>
        /// The track bar runs reversed so that its right end, labelled high, gives the smallest G
        /// threshold. add is 30 + 70 = 100, so position 30 gives 0.70, 50 gives 0.50 and 70 gives
        /// 0.30.
        /// </summary>
        private void trcDtlSns_ValueChanged(object sender, System.EventArgs e)
        {
            decimal add = trcDtlSns.Minimum + trcDtlSns.Maximum;
            nmrDtlSns.Value = (add - trcDtlSns.Value) / 100.0M;
        }

        /// <summary>
        /// This is the inverse of trcDtlSns_ValueChanged. With the up-down range 0.30 to 0.70, add
        /// is 1.00, so 0.45 gives (1.00 − 0.45) × 100 = 55. Setting the track bar fires its
        /// handler, which writes back the same value; because an unchanged Value raises no further
        /// ValueChanged, the round trip stops there.
        /// </summary>
        private void nmrDtlSns_ValueChanged(object sender, System.EventArgs e)
        {
            decimal add = nmrDtlSns.Minimum + nmrDtlSns.Maximum;
            trcDtlSns.Value = decimal.ToInt32((add - nmrDtlSns.Value) * 100);
        }

        /// <summary>
        /// The cross-axis pair is not reversed: position 10 gives 0.10 and position 50 gives 0.50.
        /// </summary>
        private void trcDtlCross_ValueChanged(object sender, System.EventArgs e)
        {
            nmrDtlCrs.Value = trcDtlCrs.Value / 100.0M;
        }

        private void nmrDtlCrs_ValueChanged(object sender, System.EventArgs e)
        {
            // ToInt32 truncates toward zero. With two decimal places, Value × 100 is already
            // whole, so nothing is lost.
            trcDtlCrs.Value = decimal.ToInt32(nmrDtlCrs.Value * 100);
        }

        private void btnDtlGuideSnsNormal_Click(object sender, System.EventArgs e)
        {
            nmrDtlGuideSns.Value = SENSOR_DTLGUIDE_NORMAL;
        }

        private void btnDtlGuideSnsHigh_Click(object sender, System.EventArgs e)
        {
            nmrDtlGuideSns.Value = SENSOR_DTLGUIDE_HIGH;
        }

        private void trcDtlGuideSns_ValueChanged(object sender, System.EventArgs e)
        {
            // The track bar is reversed like trcDtlSns. add is 10 + 300 = 310, so position 270
            // gives 0.40 and position 280 gives 0.30.
            decimal add = trcDtlGuideSns.Minimum + trcDtlGuideSns.Maximum;
            nmrDtlGuideSns.Value = (add - trcDtlGuideSns.Value) / 100.0M;
        }

        private void nmrDtlGuideSns_ValueChanged(object sender, System.EventArgs e)
        {
            decimal add = nmrDtlGuideSns.Minimum + nmrDtlGuideSns.Maximum;
            trcDtlGuideSns.Value = decimal.ToInt32((add - nmrDtlGuideSns.Value) * 100);
        }

        private void btnDtlSurveilSnsNormal_Click(object sender, System.EventArgs e)
        {
            nmrDtlSurveilSns.Value = SENSOR_SURVEIL_NORMAL;
        }

        private void btnDtlSurveilSnsHigh_Click(object sender, System.EventArgs e)
        {
            nmrDtlSurveilSns.Value = SENSOR_SURVEIL_HIGH;
        }

        private void trcDtlSurveilSns_ValueChanged(object sender, System.EventArgs e)
        {
            // add is 20 + 60 = 80, so position 40 gives 0.40 and position 45 gives 0.35, the same
            // reversed mapping as the other sensitivity bars.
            decimal add = trcDtlSurveilSns.Minimum + trcDtlSurveilSns.Maximum;
            nmrDtlSurveilSns.Value = (add - trcDtlSurveilSns.Value) / 100.0M;
        }

        private void nmrDtlSurveilSns_ValueChanged(object sender, System.EventArgs e)
        {
            decimal add = nmrDtlSurveilSns.Minimum + nmrDtlSurveilSns.Maximum;
            trcDtlSurveilSns.Value = decimal.ToInt32((add - nmrDtlSurveilSns.Value) * 100);
        }

        private void rdoSurveillance_CheckedChanged(object sender, System.EventArgs e)
        {
            // This handler is wired only to rdoSurveillanceDo. Because the two radios share a
            // group box, checking either one changes rdoSurveillanceDo.Checked and fires it, which
            // enables the sensitivity group only while recording is on.
            this.grpDtlSurveillanceSns.Enabled = rdoSurveillanceDo.Checked;
        }

        private void btnInitialize_Click(object sender, System.EventArgs e)
        {
            // Passing true makes InitControl ask for confirmation before it resets anything.
            InitControl(true);
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Asks for confirmation, then builds new objects from the current control values rather
        /// than editing settingInfo. The dialog closes with OK only after all three files have been
        /// saved and each has read back equal.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show(this, "設定ファイルを書き込みます。よろしいですか？", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1).Equals(DialogResult.OK))
            {
                string settingParamPath = FileUtil.CombinePath(defaultDirPath, CommonConst.FILE_NAME_SETTING_WRITE);
                string carGroupParamPath = FileUtil.CombinePath(defaultDirPath, CommonConst.FILE_NAME_CARGROUP);
                string carNumParamPath = FileUtil.CombinePath(defaultDirPath, CommonConst.FILE_NAME_CARNUM);

                // All three objects are created from fileInfo. The car-number and car-group
                // objects get no values set here, so they are saved exactly as their constructors
                // leave them.
                SettingSimplexInfo writeSetting = new SettingSimplexInfo(fileInfo);
                CarNumInfo writeCarNumInfo = new CarNumInfo(fileInfo);
                CarGroupInfo writeCarGroupInfo = new CarGroupInfo(fileInfo);
                //録画の設定
                writeSetting.SetQualityMode((int)cmbQuality.SelectedValue);
                //ブザー音色の設定
                writeSetting.SetBuzzAction((int)cmbBuzzerAction.SelectedValue);
                // Each SelectedValue unboxes as int because the Id columns are typed int.
                writeSetting.SetBuzzOperation((int)cmbBuzzerOperation.SelectedValue);
                writeSetting.SetBuzzNoCard((int)cmbBuzzerNoCard.SelectedValue);

                //詳細画面_衝撃感度
                writeSetting.SetGTrgLevel(decimal.ToInt32(nmrDtlSns.Value * 100));
                //詳細画面_取付補正
                writeSetting.SetGTrgCross(decimal.ToInt32(nmrDtlCrs.Value * 100));
                //詳細画面_急加減速・急ハンドル感度
                writeSetting.SetGuidanceLevel(decimal.ToInt32(nmrDtlGuideSns.Value * 100));
                //詳細画面_駐車時感度
                writeSetting.SetSurveillanceLevel(rdoSurveillanceDo.Checked, decimal.ToInt32(nmrDtlSurveilSns.Value * 100));
                // Level is written in hundredths, for example 0.40 becomes 40, together with the
                // on/off choice. Load reads a stored 0 back as off.
                if (rdoRecordingNoticeDo.Checked)
                {
                    //駐車時録画の通知
                    writeSetting.SetBuzzSurveillance((int)YesNoValue.Yes);
                }
                else
                {
                    writeSetting.SetBuzzSurveillance((int)YesNoValue.No);
                }
                //駐車時の常時録画
                if (rdoAlwaysRecordingDoNot.Checked)
                {
                    writeSetting.SetPowerOff(0);
                }
                else if (rdoAlwaysRecording30.Checked)
                {
                    writeSetting.SetPowerOff(30);
                }
                else if (rdoAlwaysRecording60.Checked)
                {
                    writeSetting.SetPowerOff(60);
                }

                try
                {
                    // All three files are written before any of them is verified, so a mismatch
                    // found in the settings file still leaves the car-number and car-group files
                    // on disk.
                    writeSetting.Save(settingParamPath);
                    writeCarNumInfo.Save(carNumParamPath);
                    writeCarGroupInfo.Save(carGroupParamPath);


                    // Reloading into a new instance built with the same FileInfo and comparing
                    // with Equals checks that the file on disk holds what was meant to be written.
                    SettingSimplexInfo verifySetting = new SettingSimplexInfo(writeSetting.FileInfo);
                    verifySetting.Load(settingParamPath);
                    if (!writeSetting.Equals(verifySetting))
                    {
                        try
                        {
                            // This local System.IO.FileInfo hides the byte[] field of the same
                            // name inside this block. A failed delete is ignored so the warning is
                            // still shown.
                            FileInfo fileInfo = new FileInfo(settingParamPath);
                            fileInfo.Delete();
                        }
                        catch { }

                        MessageBox.Show(this, "設定ファイルを書き込めません。", "警告",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                        // Returning here leaves DialogResult unchanged, so the dialog stays open
                        // and the user can try again.
                        return;
                    }

                    CarNumInfo verifyCarNumInfo = new CarNumInfo(writeCarNumInfo.FileInfo);
                    verifyCarNumInfo.Load(carNumParamPath);
                    if (!writeCarNumInfo.Equals(verifyCarNumInfo))
                    {
                        try
                        {
                            FileInfo fileInfo = new FileInfo(carNumParamPath);
                            fileInfo.Delete();
                        }
                        catch { }

                        MessageBox.Show(this, "設定ファイルを書き込めません。", "警告",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                        return;
                    }

                    CarGroupInfo verifyCarGroupInfo = new CarGroupInfo(writeCarGroupInfo.FileInfo);
                    verifyCarGroupInfo.Load(carGroupParamPath);
                    if (!writeCarGroupInfo.Equals(verifyCarGroupInfo))
                    {
                        try
                        {
                            FileInfo fileInfo = new FileInfo(carGroupParamPath);
                            fileInfo.Delete();
                        }
                        catch { }

                        MessageBox.Show(this, "設定ファイルを書き込めません。", "警告",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                        return;
                    }


                    MessageBox.Show(this, "設定ファイルを書き込みました。", "情報",
                        MessageBoxButtons.OK, MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);
                    // Setting DialogResult closes a dialog shown with ShowDialog and returns OK to
                    // the caller.
                    this.DialogResult = DialogResult.OK;
                }
                catch (Exception exp)
                {
                    // Covers failures from any Save or Load call. The user is warned and the
                    // dialog stays open, while files already written stay on disk.
                    Loggers logger = new Loggers();
                    logger.Warn($"{Loggers.GetMethodName()} 警告内容:{exp.Message}");
                    logger.Debug(exp);
                    MessageBox.Show(this, "設定ファイルを書き込めません。", "警告",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Shared by all four up-downs. When the user clears the box, the text is rebuilt from the
        /// last accepted Value in two-decimal form, for example 0.45, so the field is not left
        /// blank.
        /// </summary>
        private void nmr_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender is NumericUpDown)
            {
                NumericUpDown nmr = (NumericUpDown)sender;
                if (string.IsNullOrEmpty(nmr.Text))
                {
                    nmr.Text = nmr.Value.ToString("0.00");
                }
            }
        }

        /// <summary>
        /// Resets every control to its default. IsBtnClick is true only from btnInitialize_Click,
        /// and in that case answering No returns with nothing changed.
        /// </summary>
        private void InitControl(bool IsBtnClick)
        {
            if (IsBtnClick)
            {
                if (MessageBox.Show("全ての項目を初期設定に戻します。よろしいですか？", "初期設定に戻す",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information).Equals(DialogResult.No))
                {
                    return;
                }
            }

            // 基本設定
            cmbQuality.SelectedValue = (int)QualityModeValue.Standard;

            cmbBuzzerAction.SelectedValue = (int)BuzzerValue.Big;

            cmbBuzzerOperation.SelectedValue = (int)BuzzerValue.Big;
            cmbBuzzerNoCard.SelectedValue = (int)BuzzerValue.Big;

            // These assignments fire the ValueChanged handlers, so each track bar moves to match
            // its up-down.
            nmrDtlSns.Value = SENSOR_DTL_NORMAL;
            nmrDtlCrs.Value = SENSOR_DTL_CRS;
            nmrDtlGuideSns.Value = SENSOR_DTLGUIDE_NORMAL;

            // Clearing Do and checking Do Not fires rdoSurveillance_CheckedChanged, which disables
            // the parking sensitivity group.
            rdoSurveillanceDo.Checked = false;
            rdoSurveillanceDoNot.Checked = true;
            nmrDtlSurveilSns.Value = SENSOR_SURVEIL_NORMAL;

            rdoRecordingNoticeDo.Checked = true;
            rdoRecordingNoticeDoNot.Checked = false;
            rdoAlwaysRecordingDoNot.Checked = true;
            rdoAlwaysRecording30.Checked = false;
            rdoAlwaysRecording60.Checked = false;
        }

        /// <summary>
        /// Rebuilds tblCarTypeInfo from cardata.csv in the startup folder. It keeps only the rows
        /// whose id matches fileInfo and whose five camera values match the ones in settingInfo
        /// after both have been truncated the same way. A missing file, null or unreadable
        /// settings, a short line or a parse failure each show an error and end the rebuild.
        /// </summary>
        private void dispCarTypeInfo()
        {
            // Counts lines from 1 so the warnings and the outer catch log can name the line that
            // failed.
            int lineNum = 0;
            try
            {
                tblCarTypeInfo.Rows.Clear();
                string carDataPath = Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "cardata.csv";

                if (System.IO.File.Exists(carDataPath) == false)
                {
                    (new Loggers()).Warn($"{Loggers.GetMethodName()} 警告内容:{carDataPath}が存在しません。");
                    dispCarTypeInfoErrMsg(true, "cardata.csvが読み取れないため車種が表示できません。");
                    return;
                }


                // Scale factor for cutting angles to CAR_PARAM_ANGLE_DIGITS decimals. With calc =
                // 100, 1.237 becomes 1.23 and −1.237 becomes −1.23, because Truncate rounds toward
                // zero.
                int calc = (int)Math.Pow(10, CommonConst.CAR_PARAM_ANGLE_DIGITS);
                // These stay 0 when a setting is missing or outside its range, so such a value
                // only matches CSV rows whose column also truncates to 0.
                decimal cam_height = 0.0M;
                decimal cam_position = 0.0M;
                decimal cam_yaw = 0.0M;
                decimal cam_pitch = 0.0M;
                decimal cam_roll = 0.0M;
                if (settingInfo != null)
                {
                    try
                    {
                        float? valueCamHeight = settingInfo.GetCamHeight();
                        if (valueCamHeight != null)
                        {
                            decimal param_cam_height = Convert.ToDecimal(valueCamHeight.Value);
                            if (SettingSimplexInfo.checkRange(param_cam_height, 1000, 3000))
                            {
                                // Height and position are compared as whole numbers, so 1500.8 and
                                // 1500.2 both become 1500.
                                cam_height = Math.Truncate(param_cam_height);
                            }
                        }

                        float? valueCamPosition = settingInfo.GetCamPosition();
                        if (valueCamPosition != null)
                        {
                            decimal param_cam_position = Convert.ToDecimal(valueCamPosition.Value);
                            if (SettingSimplexInfo.checkRange(param_cam_position, -300, 300))
                            {
                                cam_position = Math.Truncate(param_cam_position);
                            }
                        }

                        float? valueCamYaw = settingInfo.GetCamYaw();
                        if (valueCamYaw != null)
                        {
                            decimal param_cam_yaw = Convert.ToDecimal(valueCamYaw.Value);
                            if (SettingSimplexInfo.checkRange(param_cam_yaw, -35, 35))
                            {
                                cam_yaw = Math.Truncate(param_cam_yaw * calc) / calc;
                            }
                        }

                        float? valueCamPitch = settingInfo.GetCamPitch();
                        if (valueCamPitch != null)
                        {
                            decimal param_cam_pitch = Convert.ToDecimal(valueCamPitch.Value);
                            if (SettingSimplexInfo.checkRange(param_cam_pitch, -20, 20))
                            {
                                cam_pitch = Math.Truncate(param_cam_pitch * calc) / calc;
                            }
                        }

                        float? valueCamRoll = settingInfo.GetCamRoll();
                        if (valueCamRoll != null)
                        {
                            decimal param_cam_roll = Convert.ToDecimal(valueCamRoll.Value);
                            if (SettingSimplexInfo.checkRange(param_cam_roll, -5, 5))
                            {
                                cam_roll = Math.Truncate(param_cam_roll * calc) / calc;
                            }
                        }
                    }
                    catch(Exception e)
                    {
                        Loggers logger = new Loggers();
                        logger.Warn($"{Loggers.GetMethodName()} 警告内容:{e.Message}");
                        logger.Debug(e);
                        dispCarTypeInfoErrMsg(true, "設定ファイルを読込めないため車種が表示できません。");
                        return;
                    }
                }
                else
                {
                    (new Loggers()).Warn($"{Loggers.GetMethodName()} 警告内容:設定ファイルを読込めないため車種が表示できません。");
                    dispCarTypeInfoErrMsg(true, "設定ファイルを読込めないため車種が表示できません。");
                    return;
                }

                using (StreamReader reader = new StreamReader(carDataPath, System.Text.Encoding.UTF8))
                {
                    while (reader.Peek() >= 0)
                    {
                        lineNum++;

                        // Splits on every comma with no quote handling. A line needs at least ten
                        // fields: fields 0 to 3 are id, name, LO and note, and fields 5 to 9 are
                        // the camera values.
                        string[] str = reader.ReadLine().Split(',');
                        if (str.Length < 10)
                        {
                            (new Loggers()).Warn($"{Loggers.GetMethodName()} 警告内容:{carDataPath}の{lineNum}行目の項目数が不足しています。");
                            dispCarTypeInfoErrMsg(true, "cardata.csvが読み取れないため車種が表示できません。");
                            return;
                        }

                        // decimal.Parse throws on bad text. That is caught by the outer handler,
                        // which logs lineNum and shows the CSV error.
                        decimal param_cam_height = decimal.Parse(str[5]);
                        decimal param_cam_position = decimal.Parse(str[6]);
                        decimal param_cam_yaw = decimal.Parse(str[7]);
                        decimal param_cam_pitch = decimal.Parse(str[8]);
                        decimal param_cam_roll = decimal.Parse(str[9]);

                        // The CSV values are truncated exactly as the settings values were above,
                        // so equal inputs compare equal.
                        param_cam_height = Math.Truncate(param_cam_height);
                        param_cam_position = Math.Truncate(param_cam_position);
                        param_cam_yaw = Math.Truncate(param_cam_yaw * calc) / calc;
                        param_cam_pitch = Math.Truncate(param_cam_pitch * calc) / calc;
                        param_cam_roll = Math.Truncate(param_cam_roll * calc) / calc;

                        string str2 = str[0];
                        // An id shorter than four characters that does not already begin with 0
                        // gets one leading 0, so A01 becomes 0A01 before it is converted to bytes.
                        if (str2.Length < 4)
                        {
                            if (!str2.StartsWith("0"))
                            {
                                str2 = "0" + str2;
                            }
                        }

                        // SequenceEqual compares the bytes one by one, so the id must match
                        // fileInfo in both length and content, and all five camera values must
                        // match too.
                        if (fileInfo.SequenceEqual(DataUtility.hexToByte(str2))
                            && param_cam_height == cam_height
                            && param_cam_position == cam_position
                            && param_cam_yaw == cam_yaw
                            && param_cam_pitch == cam_pitch
                            && param_cam_roll == cam_roll
                            )
                        {
                            DataRow dataRow = tblCarTypeInfo.NewRow();
                            dataRow[colCarTypeName] = str[1];
                            dataRow[colLO] = str[2];
                            dataRow[colNote] = str[3];
                            tblCarTypeInfo.Rows.Add(dataRow);
                        }
                    }
                }

                // Reached only after the whole file has been read, so the call that clears the
                // error runs only when no line failed.
                dispCarTypeInfoErrMsg(false, string.Empty);
            }
            catch (Exception err)
            {
                (new Loggers()).Warn($"{Loggers.GetMethodName()} cardatacsv {lineNum}行目 警告内容：{err.Message}");
                dispCarTypeInfoErrMsg(true, "cardata.csvが読み取れないため車種が表示できません。");
            }
        }

        private void dispCarTypeInfoErrMsg(bool isError, string msg)
        {
        }
    }
}
