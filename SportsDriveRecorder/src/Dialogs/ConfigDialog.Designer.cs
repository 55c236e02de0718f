namespace SportsDriveRecorder.Dialogs
{
    partial class ConfigDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabCommon = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.customLabel24 = new SportsDriveRecorder.Controls.CustomLabel();
            this.cmbQuality = new System.Windows.Forms.ComboBox();
            this.dataSet = new System.Data.DataSet();
            this.tblBuzzerAction = new System.Data.DataTable();
            this.colBzrActId = new System.Data.DataColumn();
            this.colBzrActName = new System.Data.DataColumn();
            this.tblRec = new System.Data.DataTable();
            this.colRecId = new System.Data.DataColumn();
            this.colRecName = new System.Data.DataColumn();
            this.tblBuzzerOperation = new System.Data.DataTable();
            this.colBzrOpeId = new System.Data.DataColumn();
            this.colBzrOpeName = new System.Data.DataColumn();
            this.tblBuzzerNoCard = new System.Data.DataTable();
            this.colBzrCrdId = new System.Data.DataColumn();
            this.colBzrCrdName = new System.Data.DataColumn();
            this.tblGuideance = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.tblPowerOff = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.tblNoticeWobble = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.tblNoticeProtrude = new System.Data.DataTable();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.tblNoticeDistance = new System.Data.DataTable();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.tblNoticeDeparture = new System.Data.DataTable();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.tblQuality = new System.Data.DataTable();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.tblCarTypeInfo = new System.Data.DataTable();
            this.colCarTypeName = new System.Data.DataColumn();
            this.colLO = new System.Data.DataColumn();
            this.colNote = new System.Data.DataColumn();
            this.tblCheckSpeed = new System.Data.DataTable();
            this.colCheckSpeedId = new System.Data.DataColumn();
            this.colCheckSpeedName = new System.Data.DataColumn();
            this.customLabel25 = new SportsDriveRecorder.Controls.CustomLabel();
            this.grpBuzzer = new System.Windows.Forms.GroupBox();
            this.cmbBuzzerNoCard = new System.Windows.Forms.ComboBox();
            this.lblBuzzerNoCard = new SportsDriveRecorder.Controls.CustomLabel();
            this.cmbBuzzerOperation = new System.Windows.Forms.ComboBox();
            this.lblBzrCaption = new SportsDriveRecorder.Controls.CustomLabel();
            this.lblBuzzerOperation = new SportsDriveRecorder.Controls.CustomLabel();
            this.cmbBuzzerAction = new System.Windows.Forms.ComboBox();
            this.lblBuzzerAction = new SportsDriveRecorder.Controls.CustomLabel();
            this.tabSensor = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.customLabel8 = new SportsDriveRecorder.Controls.CustomLabel();
            this.customLabel9 = new SportsDriveRecorder.Controls.CustomLabel();
            this.nmrDtlGuideSns = new System.Windows.Forms.NumericUpDown();
            this.btnDtlGuideSnsHigh = new System.Windows.Forms.Button();
            this.btnDtlGuideSnsNormal = new System.Windows.Forms.Button();
            this.customLabel10 = new SportsDriveRecorder.Controls.CustomLabel();
            this.customLabel11 = new SportsDriveRecorder.Controls.CustomLabel();
            this.trcDtlGuideSns = new System.Windows.Forms.TrackBar();
            this.grpDtlCross = new System.Windows.Forms.GroupBox();
            this.lblDtlCrsHigh = new SportsDriveRecorder.Controls.CustomLabel();
            this.lblDtlCrsLow = new SportsDriveRecorder.Controls.CustomLabel();
            this.lblDtlCrsCaption = new SportsDriveRecorder.Controls.CustomLabel();
            this.lblDtlCross2 = new SportsDriveRecorder.Controls.CustomLabel();
            this.nmrDtlCrs = new System.Windows.Forms.NumericUpDown();
            this.trcDtlCrs = new System.Windows.Forms.TrackBar();
            this.grpDtlSns = new System.Windows.Forms.GroupBox();
            this.lblDtlSensor4 = new SportsDriveRecorder.Controls.CustomLabel();
            this.nmrDtlSns = new System.Windows.Forms.NumericUpDown();
            this.btnDtlSnsHigh = new System.Windows.Forms.Button();
            this.lblDtlSnsCaption = new SportsDriveRecorder.Controls.CustomLabel();
            this.btnDtlSnsNormal = new System.Windows.Forms.Button();
            this.lblDtlSnsLow = new SportsDriveRecorder.Controls.CustomLabel();
            this.lblDtlSnsHigh = new SportsDriveRecorder.Controls.CustomLabel();
            this.trcDtlSns = new System.Windows.Forms.TrackBar();
            this.tabSurveillance = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoAlwaysRecording60 = new System.Windows.Forms.RadioButton();
            this.rdoAlwaysRecordingDoNot = new System.Windows.Forms.RadioButton();
            this.rdoAlwaysRecording30 = new System.Windows.Forms.RadioButton();
            this.customLabel2 = new SportsDriveRecorder.Controls.CustomLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoRecordingNoticeDoNot = new System.Windows.Forms.RadioButton();
            this.rdoRecordingNoticeDo = new System.Windows.Forms.RadioButton();
            this.customLabel1 = new SportsDriveRecorder.Controls.CustomLabel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rdoSurveillanceDoNot = new System.Windows.Forms.RadioButton();
            this.rdoSurveillanceDo = new System.Windows.Forms.RadioButton();
            this.customLabel12 = new SportsDriveRecorder.Controls.CustomLabel();
            this.grpDtlSurveillanceSns = new System.Windows.Forms.GroupBox();
            this.customLabel13 = new SportsDriveRecorder.Controls.CustomLabel();
            this.customLabel20 = new SportsDriveRecorder.Controls.CustomLabel();
            this.nmrDtlSurveilSns = new System.Windows.Forms.NumericUpDown();
            this.btnDtlSurveilSnsHigh = new System.Windows.Forms.Button();
            this.btnDtlSurveilSnsNormal = new System.Windows.Forms.Button();
            this.customLabel21 = new SportsDriveRecorder.Controls.CustomLabel();
            this.customLabel22 = new SportsDriveRecorder.Controls.CustomLabel();
            this.trcDtlSurveilSns = new System.Windows.Forms.TrackBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnInitialize = new System.Windows.Forms.Button();
            this.pnlMain.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabCommon.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBuzzerAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblRec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBuzzerOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBuzzerNoCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblGuideance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblPowerOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblNoticeWobble)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblNoticeProtrude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblNoticeDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblNoticeDeparture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblCarTypeInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblCheckSpeed)).BeginInit();
            this.grpBuzzer.SuspendLayout();
            this.tabSensor.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrDtlGuideSns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcDtlGuideSns)).BeginInit();
            this.grpDtlCross.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrDtlCrs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcDtlCrs)).BeginInit();
            this.grpDtlSns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrDtlSns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcDtlSns)).BeginInit();
            this.tabSurveillance.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.grpDtlSurveillanceSns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrDtlSurveilSns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcDtlSurveilSns)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.btnInitialize);
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.btnOk);
            this.pnlMain.Controls.Add(this.tabControl);
            this.pnlMain.Size = new System.Drawing.Size(585, 503);
            this.pnlMain.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabCommon);
            this.tabControl.Controls.Add(this.tabSensor);
            this.tabControl.Controls.Add(this.tabSurveillance);
            this.tabControl.Location = new System.Drawing.Point(12, 7);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(561, 462);
            this.tabControl.TabIndex = 0;
            // 
            // tabCommon
            // 
            this.tabCommon.Controls.Add(this.groupBox6);
            this.tabCommon.Controls.Add(this.grpBuzzer);
            this.tabCommon.Location = new System.Drawing.Point(4, 22);
            this.tabCommon.Name = "tabCommon";
            this.tabCommon.Padding = new System.Windows.Forms.Padding(3);
            this.tabCommon.Size = new System.Drawing.Size(553, 436);
            this.tabCommon.TabIndex = 0;
            this.tabCommon.Text = "基本設定";
            this.tabCommon.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.customLabel24);
            this.groupBox6.Controls.Add(this.cmbQuality);
            this.groupBox6.Controls.Add(this.customLabel25);
            this.groupBox6.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.groupBox6.Location = new System.Drawing.Point(6, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(541, 75);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "録画設定";
            // 
            // customLabel24
            // 
            this.customLabel24.AutoSize = true;
            this.customLabel24.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.customLabel24.Location = new System.Drawing.Point(6, 18);
            this.customLabel24.Name = "customLabel24";
            this.customLabel24.Size = new System.Drawing.Size(195, 15);
            this.customLabel24.TabIndex = 0;
            this.customLabel24.Text = "本体の録画品質を設定します。";
            // 
            // cmbQuality
            // 
            this.cmbQuality.DataSource = this.tblQuality;
            this.cmbQuality.DisplayMember = "Name";
            this.cmbQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQuality.FormattingEnabled = true;
            this.cmbQuality.Location = new System.Drawing.Point(132, 41);
            this.cmbQuality.Name = "cmbQuality";
            this.cmbQuality.Size = new System.Drawing.Size(121, 23);
            this.cmbQuality.TabIndex = 1;
            this.cmbQuality.ValueMember = "Id";
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tblBuzzerAction,
            this.tblRec,
            this.tblBuzzerOperation,
            this.tblBuzzerNoCard,
            this.tblGuideance,
            this.tblPowerOff,
            this.tblNoticeWobble,
            this.tblNoticeProtrude,
            this.tblNoticeDistance,
            this.tblNoticeDeparture,
            this.tblQuality,
            this.tblCarTypeInfo,
            this.tblCheckSpeed});
            // 
            // tblBuzzerAction
            // 
            this.tblBuzzerAction.Columns.AddRange(new System.Data.DataColumn[] {
            this.colBzrActId,
            this.colBzrActName});
            this.tblBuzzerAction.TableName = "BuzzerAction";
            // 
            // colBzrActId
            // 
            this.colBzrActId.ColumnName = "Id";
            this.colBzrActId.DataType = typeof(int);
            // 
            // colBzrActName
            // 
            this.colBzrActName.ColumnName = "Name";
            // 
            // tblRec
            // 
            this.tblRec.Columns.AddRange(new System.Data.DataColumn[] {
            this.colRecId,
            this.colRecName});
            this.tblRec.TableName = "Rec";
            // 
            // colRecId
            // 
            this.colRecId.ColumnName = "Id";
            this.colRecId.DataType = typeof(int);
            // 
            // colRecName
            // 
            this.colRecName.ColumnName = "Name";
            // 
            // tblBuzzerOperation
            // 
            this.tblBuzzerOperation.Columns.AddRange(new System.Data.DataColumn[] {
            this.colBzrOpeId,
            this.colBzrOpeName});
            this.tblBuzzerOperation.TableName = "BuzzerOperation";
            // 
            // colBzrOpeId
            // 
            this.colBzrOpeId.ColumnName = "Id";
            this.colBzrOpeId.DataType = typeof(int);
            // 
            // colBzrOpeName
            // 
            this.colBzrOpeName.ColumnName = "Name";
            // 
            // tblBuzzerNoCard
            // 
            this.tblBuzzerNoCard.Columns.AddRange(new System.Data.DataColumn[] {
            this.colBzrCrdId,
            this.colBzrCrdName});
            this.tblBuzzerNoCard.TableName = "BuzzerNoCard";
            // 
            // colBzrCrdId
            // 
            this.colBzrCrdId.ColumnName = "Id";
            this.colBzrCrdId.DataType = typeof(int);
            // 
            // colBzrCrdName
            // 
            this.colBzrCrdName.ColumnName = "Name";
            // 
            // tblGuideance
            // 
            this.tblGuideance.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.tblGuideance.TableName = "Guideance";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Id";
            this.dataColumn1.DataType = typeof(int);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Name";
            // 
            // tblPowerOff
            // 
            this.tblPowerOff.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn4});
            this.tblPowerOff.TableName = "PowerOff";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Id";
            this.dataColumn3.DataType = typeof(int);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Name";
            // 
            // tblNoticeWobble
            // 
            this.tblNoticeWobble.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn6});
            this.tblNoticeWobble.TableName = "NoticeWobble";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Id";
            this.dataColumn5.DataType = typeof(int);
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Name";
            // 
            // tblNoticeProtrude
            // 
            this.tblNoticeProtrude.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn7,
            this.dataColumn8});
            this.tblNoticeProtrude.TableName = "NoticeProtrude";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "Id";
            this.dataColumn7.DataType = typeof(int);
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "Name";
            // 
            // tblNoticeDistance
            // 
            this.tblNoticeDistance.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn9,
            this.dataColumn10});
            this.tblNoticeDistance.TableName = "NoticeDistance";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Id";
            this.dataColumn9.DataType = typeof(int);
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "Name";
            // 
            // tblNoticeDeparture
            // 
            this.tblNoticeDeparture.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn11,
            this.dataColumn12});
            this.tblNoticeDeparture.TableName = "NoticeDeparture";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "Id";
            this.dataColumn11.DataType = typeof(int);
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "Name";
            // 
            // tblQuality
            // 
            this.tblQuality.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn15,
            this.dataColumn16});
            this.tblQuality.TableName = "Quality";
            // 
            // dataColumn15
            // 
            this.dataColumn15.Caption = "Id";
            this.dataColumn15.ColumnName = "Id";
            this.dataColumn15.DataType = typeof(int);
            // 
            // dataColumn16
            // 
            this.dataColumn16.Caption = "Name";
            this.dataColumn16.ColumnName = "Name";
            // 
            // tblCarTypeInfo
            // 
            this.tblCarTypeInfo.Columns.AddRange(new System.Data.DataColumn[] {
            this.colCarTypeName,
            this.colLO,
            this.colNote});
            this.tblCarTypeInfo.TableName = "CarTypeInfo";
            // 
            // colCarTypeName
            // 
            this.colCarTypeName.ColumnName = "車種名";
            // 
            // colLO
            // 
            this.colLO.ColumnName = "LO";
            // 
            // colNote
            // 
            this.colNote.ColumnName = "補足";
            // 
            // tblCheckSpeed
            // 
            this.tblCheckSpeed.Columns.AddRange(new System.Data.DataColumn[] {
            this.colCheckSpeedId,
            this.colCheckSpeedName});
            this.tblCheckSpeed.TableName = "CheckSpeed";
            // 
            // colCheckSpeedId
            // 
            this.colCheckSpeedId.ColumnName = "Id";
            this.colCheckSpeedId.DataType = typeof(int);
            // 
            // colCheckSpeedName
            // 
            this.colCheckSpeedName.ColumnName = "Name";
            // 
            // customLabel25
            // 
            this.customLabel25.AutoSize = true;
            this.customLabel25.Location = new System.Drawing.Point(7, 44);
            this.customLabel25.Name = "customLabel25";
            this.customLabel25.Size = new System.Drawing.Size(67, 15);
            this.customLabel25.TabIndex = 0;
            this.customLabel25.Text = "録画画質";
            // 
            // grpBuzzer
            // 
            this.grpBuzzer.Controls.Add(this.cmbBuzzerNoCard);
            this.grpBuzzer.Controls.Add(this.lblBuzzerNoCard);
            this.grpBuzzer.Controls.Add(this.cmbBuzzerOperation);
            this.grpBuzzer.Controls.Add(this.lblBzrCaption);
            this.grpBuzzer.Controls.Add(this.lblBuzzerOperation);
            this.grpBuzzer.Controls.Add(this.cmbBuzzerAction);
            this.grpBuzzer.Controls.Add(this.lblBuzzerAction);
            this.grpBuzzer.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.grpBuzzer.Location = new System.Drawing.Point(6, 87);
            this.grpBuzzer.Name = "grpBuzzer";
            this.grpBuzzer.Size = new System.Drawing.Size(541, 135);
            this.grpBuzzer.TabIndex = 3;
            this.grpBuzzer.TabStop = false;
            this.grpBuzzer.Text = "ブザー音量";
            // 
            // cmbBuzzerNoCard
            // 
            this.cmbBuzzerNoCard.DataSource = this.tblBuzzerNoCard;
            this.cmbBuzzerNoCard.DisplayMember = "Name";
            this.cmbBuzzerNoCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuzzerNoCard.FormattingEnabled = true;
            this.cmbBuzzerNoCard.Location = new System.Drawing.Point(132, 99);
            this.cmbBuzzerNoCard.Name = "cmbBuzzerNoCard";
            this.cmbBuzzerNoCard.Size = new System.Drawing.Size(121, 23);
            this.cmbBuzzerNoCard.TabIndex = 6;
            this.cmbBuzzerNoCard.ValueMember = "Id";
            // 
            // lblBuzzerNoCard
            // 
            this.lblBuzzerNoCard.AutoSize = true;
            this.lblBuzzerNoCard.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.lblBuzzerNoCard.Location = new System.Drawing.Point(7, 102);
            this.lblBuzzerNoCard.Name = "lblBuzzerNoCard";
            this.lblBuzzerNoCard.Size = new System.Drawing.Size(119, 15);
            this.lblBuzzerNoCard.TabIndex = 5;
            this.lblBuzzerNoCard.Text = "カード未挿入エラー";
            // 
            // cmbBuzzerOperation
            // 
            this.cmbBuzzerOperation.DataSource = this.tblBuzzerOperation;
            this.cmbBuzzerOperation.DisplayMember = "Name";
            this.cmbBuzzerOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuzzerOperation.FormattingEnabled = true;
            this.cmbBuzzerOperation.Location = new System.Drawing.Point(132, 70);
            this.cmbBuzzerOperation.Name = "cmbBuzzerOperation";
            this.cmbBuzzerOperation.Size = new System.Drawing.Size(121, 23);
            this.cmbBuzzerOperation.TabIndex = 4;
            this.cmbBuzzerOperation.ValueMember = "Id";
            // 
            // lblBzrCaption
            // 
            this.lblBzrCaption.AutoSize = true;
            this.lblBzrCaption.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.lblBzrCaption.Location = new System.Drawing.Point(6, 18);
            this.lblBzrCaption.Name = "lblBzrCaption";
            this.lblBzrCaption.Size = new System.Drawing.Size(165, 15);
            this.lblBzrCaption.TabIndex = 0;
            this.lblBzrCaption.Text = "本体の音量を設定します。";
            // 
            // lblBuzzerOperation
            // 
            this.lblBuzzerOperation.AutoSize = true;
            this.lblBuzzerOperation.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.lblBuzzerOperation.Location = new System.Drawing.Point(7, 73);
            this.lblBuzzerOperation.Name = "lblBuzzerOperation";
            this.lblBuzzerOperation.Size = new System.Drawing.Size(52, 15);
            this.lblBuzzerOperation.TabIndex = 3;
            this.lblBuzzerOperation.Text = "操作音";
            // 
            // cmbBuzzerAction
            // 
            this.cmbBuzzerAction.DataSource = this.tblBuzzerAction;
            this.cmbBuzzerAction.DisplayMember = "Name";
            this.cmbBuzzerAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuzzerAction.Location = new System.Drawing.Point(132, 41);
            this.cmbBuzzerAction.Name = "cmbBuzzerAction";
            this.cmbBuzzerAction.Size = new System.Drawing.Size(121, 23);
            this.cmbBuzzerAction.TabIndex = 2;
            this.cmbBuzzerAction.ValueMember = "Id";
            // 
            // lblBuzzerAction
            // 
            this.lblBuzzerAction.AutoSize = true;
            this.lblBuzzerAction.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.lblBuzzerAction.Location = new System.Drawing.Point(7, 44);
            this.lblBuzzerAction.Name = "lblBuzzerAction";
            this.lblBuzzerAction.Size = new System.Drawing.Size(52, 15);
            this.lblBuzzerAction.TabIndex = 1;
            this.lblBuzzerAction.Text = "動作音";
            // 
            // tabSensor
            // 
            this.tabSensor.Controls.Add(this.groupBox4);
            this.tabSensor.Controls.Add(this.grpDtlCross);
            this.tabSensor.Controls.Add(this.grpDtlSns);
            this.tabSensor.Location = new System.Drawing.Point(4, 22);
            this.tabSensor.Name = "tabSensor";
            this.tabSensor.Padding = new System.Windows.Forms.Padding(3);
            this.tabSensor.Size = new System.Drawing.Size(553, 436);
            this.tabSensor.TabIndex = 1;
            this.tabSensor.Text = "Gセンサー感度";
            this.tabSensor.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.customLabel8);
            this.groupBox4.Controls.Add(this.customLabel9);
            this.groupBox4.Controls.Add(this.nmrDtlGuideSns);
            this.groupBox4.Controls.Add(this.btnDtlGuideSnsHigh);
            this.groupBox4.Controls.Add(this.btnDtlGuideSnsNormal);
            this.groupBox4.Controls.Add(this.customLabel10);
            this.groupBox4.Controls.Add(this.customLabel11);
            this.groupBox4.Controls.Add(this.trcDtlGuideSns);
            this.groupBox4.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.groupBox4.Location = new System.Drawing.Point(6, 290);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(539, 139);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "急加減速・急ハンドル感度設定";
            // 
            // customLabel8
            // 
            this.customLabel8.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.customLabel8.Location = new System.Drawing.Point(3, 18);
            this.customLabel8.Name = "customLabel8";
            this.customLabel8.Size = new System.Drawing.Size(519, 36);
            this.customLabel8.TabIndex = 6;
            this.customLabel8.Text = "急加減速・急ハンドルのGセンサー感度を設定します。\r\n感度を高くするほど衝撃を検知しやすく、低くするほど検知しにくくなります。";
            // 
            // customLabel9
            // 
            this.customLabel9.AutoSize = true;
            this.customLabel9.Location = new System.Drawing.Point(511, 59);
            this.customLabel9.Name = "customLabel9";
            this.customLabel9.Size = new System.Drawing.Size(17, 15);
            this.customLabel9.TabIndex = 6;
            this.customLabel9.Text = "G";
            // 
            // nmrDtlGuideSns
            // 
            this.nmrDtlGuideSns.DecimalPlaces = 2;
            this.nmrDtlGuideSns.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nmrDtlGuideSns.Location = new System.Drawing.Point(437, 57);
            this.nmrDtlGuideSns.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            131072});
            this.nmrDtlGuideSns.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this.nmrDtlGuideSns.Name = "nmrDtlGuideSns";
            this.nmrDtlGuideSns.Size = new System.Drawing.Size(68, 22);
            this.nmrDtlGuideSns.TabIndex = 5;
            this.nmrDtlGuideSns.Value = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this.nmrDtlGuideSns.ValueChanged += new System.EventHandler(this.nmrDtlGuideSns_ValueChanged);
            this.nmrDtlGuideSns.Validating += new System.ComponentModel.CancelEventHandler(this.nmr_Validating);
            // 
            // btnDtlGuideSnsHigh
            // 
            this.btnDtlGuideSnsHigh.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.btnDtlGuideSnsHigh.Location = new System.Drawing.Point(9, 96);
            this.btnDtlGuideSnsHigh.Name = "btnDtlGuideSnsHigh";
            this.btnDtlGuideSnsHigh.Size = new System.Drawing.Size(103, 33);
            this.btnDtlGuideSnsHigh.TabIndex = 1;
            this.btnDtlGuideSnsHigh.Text = "高感度";
            this.btnDtlGuideSnsHigh.UseVisualStyleBackColor = true;
            this.btnDtlGuideSnsHigh.Click += new System.EventHandler(this.btnDtlGuideSnsHigh_Click);
            // 
            // btnDtlGuideSnsNormal
            // 
            this.btnDtlGuideSnsNormal.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.btnDtlGuideSnsNormal.Location = new System.Drawing.Point(9, 57);
            this.btnDtlGuideSnsNormal.Name = "btnDtlGuideSnsNormal";
            this.btnDtlGuideSnsNormal.Size = new System.Drawing.Size(103, 33);
            this.btnDtlGuideSnsNormal.TabIndex = 0;
            this.btnDtlGuideSnsNormal.Text = "標準";
            this.btnDtlGuideSnsNormal.UseVisualStyleBackColor = true;
            this.btnDtlGuideSnsNormal.Click += new System.EventHandler(this.btnDtlGuideSnsNormal_Click);
            // 
            // customLabel10
            // 
            this.customLabel10.AutoSize = true;
            this.customLabel10.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.customLabel10.Location = new System.Drawing.Point(118, 114);
            this.customLabel10.Name = "customLabel10";
            this.customLabel10.Size = new System.Drawing.Size(22, 15);
            this.customLabel10.TabIndex = 3;
            this.customLabel10.Text = "低";
            // 
            // customLabel11
            // 
            this.customLabel11.AutoSize = true;
            this.customLabel11.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.customLabel11.Location = new System.Drawing.Point(399, 114);
            this.customLabel11.Name = "customLabel11";
            this.customLabel11.Size = new System.Drawing.Size(22, 15);
            this.customLabel11.TabIndex = 4;
            this.customLabel11.Text = "高";
            // 
            // trcDtlGuideSns
            // 
            this.trcDtlGuideSns.BackColor = System.Drawing.SystemColors.Window;
            this.trcDtlGuideSns.Location = new System.Drawing.Point(118, 57);
            this.trcDtlGuideSns.Maximum = 300;
            this.trcDtlGuideSns.Minimum = 10;
            this.trcDtlGuideSns.Name = "trcDtlGuideSns";
            this.trcDtlGuideSns.Size = new System.Drawing.Size(313, 45);
            this.trcDtlGuideSns.TabIndex = 2;
            this.trcDtlGuideSns.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trcDtlGuideSns.Value = 50;
            this.trcDtlGuideSns.ValueChanged += new System.EventHandler(this.trcDtlGuideSns_ValueChanged);
            // 
            // grpDtlCross
            // 
            this.grpDtlCross.Controls.Add(this.lblDtlCrsHigh);
            this.grpDtlCross.Controls.Add(this.lblDtlCrsLow);
            this.grpDtlCross.Controls.Add(this.lblDtlCrsCaption);
            this.grpDtlCross.Controls.Add(this.lblDtlCross2);
            this.grpDtlCross.Controls.Add(this.nmrDtlCrs);
            this.grpDtlCross.Controls.Add(this.trcDtlCrs);
            this.grpDtlCross.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.grpDtlCross.Location = new System.Drawing.Point(6, 158);
            this.grpDtlCross.Name = "grpDtlCross";
            this.grpDtlCross.Size = new System.Drawing.Size(539, 126);
            this.grpDtlCross.TabIndex = 3;
            this.grpDtlCross.TabStop = false;
            this.grpDtlCross.Text = "横軸補正";
            // 
            // lblDtlCrsHigh
            // 
            this.lblDtlCrsHigh.AutoSize = true;
            this.lblDtlCrsHigh.Location = new System.Drawing.Point(393, 100);
            this.lblDtlCrsHigh.Name = "lblDtlCrsHigh";
            this.lblDtlCrsHigh.Size = new System.Drawing.Size(22, 15);
            this.lblDtlCrsHigh.TabIndex = 1;
            this.lblDtlCrsHigh.Text = "高";
            // 
            // lblDtlCrsLow
            // 
            this.lblDtlCrsLow.AutoSize = true;
            this.lblDtlCrsLow.Location = new System.Drawing.Point(6, 100);
            this.lblDtlCrsLow.Name = "lblDtlCrsLow";
            this.lblDtlCrsLow.Size = new System.Drawing.Size(22, 15);
            this.lblDtlCrsLow.TabIndex = 2;
            this.lblDtlCrsLow.Text = "低";
            // 
            // lblDtlCrsCaption
            // 
            this.lblDtlCrsCaption.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.lblDtlCrsCaption.Location = new System.Drawing.Point(3, 18);
            this.lblDtlCrsCaption.Name = "lblDtlCrsCaption";
            this.lblDtlCrsCaption.Size = new System.Drawing.Size(518, 31);
            this.lblDtlCrsCaption.TabIndex = 2;
            this.lblDtlCrsCaption.Text = "左右方向（横軸）のGセンサー感度補正を設定します。\r\n値を大きくするほど、左右方向の衝撃を検知しにくくなります。";
            // 
            // lblDtlCross2
            // 
            this.lblDtlCross2.AutoSize = true;
            this.lblDtlCross2.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.lblDtlCross2.Location = new System.Drawing.Point(511, 54);
            this.lblDtlCross2.Name = "lblDtlCross2";
            this.lblDtlCross2.Size = new System.Drawing.Size(17, 15);
            this.lblDtlCross2.TabIndex = 4;
            this.lblDtlCross2.Text = "G";
            // 
            // nmrDtlCrs
            // 
            this.nmrDtlCrs.DecimalPlaces = 2;
            this.nmrDtlCrs.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.nmrDtlCrs.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nmrDtlCrs.Location = new System.Drawing.Point(437, 52);
            this.nmrDtlCrs.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            131072});
            this.nmrDtlCrs.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this.nmrDtlCrs.Name = "nmrDtlCrs";
            this.nmrDtlCrs.Size = new System.Drawing.Size(68, 22);
            this.nmrDtlCrs.TabIndex = 3;
            this.nmrDtlCrs.Value = new decimal(new int[] {
            10,
            0,
            0,
            131072});
            this.nmrDtlCrs.ValueChanged += new System.EventHandler(this.nmrDtlCrs_ValueChanged);
            this.nmrDtlCrs.Validating += new System.ComponentModel.CancelEventHandler(this.nmr_Validating);
            // 
            // trcDtlCrs
            // 
            this.trcDtlCrs.BackColor = System.Drawing.SystemColors.Window;
            this.trcDtlCrs.Location = new System.Drawing.Point(6, 52);
            this.trcDtlCrs.Maximum = 50;
            this.trcDtlCrs.Minimum = 10;
            this.trcDtlCrs.Name = "trcDtlCrs";
            this.trcDtlCrs.Size = new System.Drawing.Size(425, 45);
            this.trcDtlCrs.TabIndex = 0;
            this.trcDtlCrs.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trcDtlCrs.Value = 10;
            this.trcDtlCrs.ValueChanged += new System.EventHandler(this.trcDtlCross_ValueChanged);
            // 
            // grpDtlSns
            // 
            this.grpDtlSns.Controls.Add(this.lblDtlSensor4);
            this.grpDtlSns.Controls.Add(this.nmrDtlSns);
            this.grpDtlSns.Controls.Add(this.btnDtlSnsHigh);
            this.grpDtlSns.Controls.Add(this.lblDtlSnsCaption);
            this.grpDtlSns.Controls.Add(this.btnDtlSnsNormal);
            this.grpDtlSns.Controls.Add(this.lblDtlSnsLow);
            this.grpDtlSns.Controls.Add(this.lblDtlSnsHigh);
            this.grpDtlSns.Controls.Add(this.trcDtlSns);
            this.grpDtlSns.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.grpDtlSns.Location = new System.Drawing.Point(6, 6);
            this.grpDtlSns.Name = "grpDtlSns";
            this.grpDtlSns.Size = new System.Drawing.Size(539, 146);
            this.grpDtlSns.TabIndex = 1;
            this.grpDtlSns.TabStop = false;
            this.grpDtlSns.Text = "Gセンサー感度";
            // 
            // lblDtlSensor4
            // 
            this.lblDtlSensor4.AutoSize = true;
            this.lblDtlSensor4.Location = new System.Drawing.Point(508, 66);
            this.lblDtlSensor4.Name = "lblDtlSensor4";
            this.lblDtlSensor4.Size = new System.Drawing.Size(17, 15);
            this.lblDtlSensor4.TabIndex = 6;
            this.lblDtlSensor4.Text = "G";
            // 
            // nmrDtlSns
            // 
            this.nmrDtlSns.DecimalPlaces = 2;
            this.nmrDtlSns.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nmrDtlSns.Location = new System.Drawing.Point(434, 64);
            this.nmrDtlSns.Maximum = new decimal(new int[] {
            70,
            0,
            0,
            131072});
            this.nmrDtlSns.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            131072});
            this.nmrDtlSns.Name = "nmrDtlSns";
            this.nmrDtlSns.Size = new System.Drawing.Size(68, 22);
            this.nmrDtlSns.TabIndex = 5;
            this.nmrDtlSns.Value = new decimal(new int[] {
            50,
            0,
            0,
            131072});
            this.nmrDtlSns.ValueChanged += new System.EventHandler(this.nmrDtlSns_ValueChanged);
            this.nmrDtlSns.Validating += new System.ComponentModel.CancelEventHandler(this.nmr_Validating);
            // 
            // btnDtlSnsHigh
            // 
            this.btnDtlSnsHigh.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.btnDtlSnsHigh.Location = new System.Drawing.Point(6, 103);
            this.btnDtlSnsHigh.Name = "btnDtlSnsHigh";
            this.btnDtlSnsHigh.Size = new System.Drawing.Size(103, 33);
            this.btnDtlSnsHigh.TabIndex = 1;
            this.btnDtlSnsHigh.Text = "高感度";
            this.btnDtlSnsHigh.UseVisualStyleBackColor = true;
            this.btnDtlSnsHigh.Click += new System.EventHandler(this.btnDtlSnsHigh_Click);
            // 
            // lblDtlSnsCaption
            // 
            this.lblDtlSnsCaption.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.lblDtlSnsCaption.Location = new System.Drawing.Point(3, 18);
            this.lblDtlSnsCaption.Name = "lblDtlSnsCaption";
            this.lblDtlSnsCaption.Size = new System.Drawing.Size(519, 43);
            this.lblDtlSnsCaption.TabIndex = 0;
            this.lblDtlSnsCaption.Text = "本体のGセンサー感度を設定します。\r\n感度を高くするほど衝撃を検知しやすく、低くするほど検知しにくくなります。";
            // 
            // btnDtlSnsNormal
            // 
            this.btnDtlSnsNormal.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.btnDtlSnsNormal.Location = new System.Drawing.Point(6, 64);
            this.btnDtlSnsNormal.Name = "btnDtlSnsNormal";
            this.btnDtlSnsNormal.Size = new System.Drawing.Size(103, 33);
            this.btnDtlSnsNormal.TabIndex = 0;
            this.btnDtlSnsNormal.Text = "標準";
            this.btnDtlSnsNormal.UseVisualStyleBackColor = true;
            this.btnDtlSnsNormal.Click += new System.EventHandler(this.btnDtlSnsNormal_Click);
            // 
            // lblDtlSnsLow
            // 
            this.lblDtlSnsLow.AutoSize = true;
            this.lblDtlSnsLow.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.lblDtlSnsLow.Location = new System.Drawing.Point(115, 121);
            this.lblDtlSnsLow.Name = "lblDtlSnsLow";
            this.lblDtlSnsLow.Size = new System.Drawing.Size(22, 15);
            this.lblDtlSnsLow.TabIndex = 3;
            this.lblDtlSnsLow.Text = "低";
            // 
            // lblDtlSnsHigh
            // 
            this.lblDtlSnsHigh.AutoSize = true;
            this.lblDtlSnsHigh.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.lblDtlSnsHigh.Location = new System.Drawing.Point(396, 121);
            this.lblDtlSnsHigh.Name = "lblDtlSnsHigh";
            this.lblDtlSnsHigh.Size = new System.Drawing.Size(22, 15);
            this.lblDtlSnsHigh.TabIndex = 4;
            this.lblDtlSnsHigh.Text = "高";
            // 
            // trcDtlSns
            // 
            this.trcDtlSns.BackColor = System.Drawing.SystemColors.Window;
            this.trcDtlSns.Location = new System.Drawing.Point(115, 64);
            this.trcDtlSns.Maximum = 70;
            this.trcDtlSns.Minimum = 30;
            this.trcDtlSns.Name = "trcDtlSns";
            this.trcDtlSns.Size = new System.Drawing.Size(313, 45);
            this.trcDtlSns.TabIndex = 2;
            this.trcDtlSns.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trcDtlSns.Value = 50;
            this.trcDtlSns.ValueChanged += new System.EventHandler(this.trcDtlSns_ValueChanged);
            // 
            // tabSurveillance
            // 
            this.tabSurveillance.Controls.Add(this.groupBox2);
            this.tabSurveillance.Controls.Add(this.groupBox1);
            this.tabSurveillance.Controls.Add(this.groupBox7);
            this.tabSurveillance.Controls.Add(this.grpDtlSurveillanceSns);
            this.tabSurveillance.Location = new System.Drawing.Point(4, 22);
            this.tabSurveillance.Name = "tabSurveillance";
            this.tabSurveillance.Size = new System.Drawing.Size(553, 436);
            this.tabSurveillance.TabIndex = 2;
            this.tabSurveillance.Text = "駐車時録画";
            this.tabSurveillance.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoAlwaysRecording60);
            this.groupBox2.Controls.Add(this.rdoAlwaysRecordingDoNot);
            this.groupBox2.Controls.Add(this.rdoAlwaysRecording30);
            this.groupBox2.Controls.Add(this.customLabel2);
            this.groupBox2.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.groupBox2.Location = new System.Drawing.Point(6, 318);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(539, 71);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "駐車時の常時録画";
            // 
            // rdoAlwaysRecording60
            // 
            this.rdoAlwaysRecording60.AutoSize = true;
            this.rdoAlwaysRecording60.Location = new System.Drawing.Point(130, 36);
            this.rdoAlwaysRecording60.Name = "rdoAlwaysRecording60";
            this.rdoAlwaysRecording60.Size = new System.Drawing.Size(56, 19);
            this.rdoAlwaysRecording60.TabIndex = 3;
            this.rdoAlwaysRecording60.Text = "60分";
            this.rdoAlwaysRecording60.UseVisualStyleBackColor = true;
            // 
            // rdoAlwaysRecordingDoNot
            // 
            this.rdoAlwaysRecordingDoNot.AutoSize = true;
            this.rdoAlwaysRecordingDoNot.Checked = true;
            this.rdoAlwaysRecordingDoNot.Location = new System.Drawing.Point(8, 36);
            this.rdoAlwaysRecordingDoNot.Name = "rdoAlwaysRecordingDoNot";
            this.rdoAlwaysRecordingDoNot.Size = new System.Drawing.Size(61, 19);
            this.rdoAlwaysRecordingDoNot.TabIndex = 2;
            this.rdoAlwaysRecordingDoNot.TabStop = true;
            this.rdoAlwaysRecordingDoNot.Text = "しない";
            this.rdoAlwaysRecordingDoNot.UseVisualStyleBackColor = true;
            // 
            // rdoAlwaysRecording30
            // 
            this.rdoAlwaysRecording30.AutoSize = true;
            this.rdoAlwaysRecording30.Location = new System.Drawing.Point(75, 36);
            this.rdoAlwaysRecording30.Name = "rdoAlwaysRecording30";
            this.rdoAlwaysRecording30.Size = new System.Drawing.Size(56, 19);
            this.rdoAlwaysRecording30.TabIndex = 1;
            this.rdoAlwaysRecording30.Text = "30分";
            this.rdoAlwaysRecording30.UseVisualStyleBackColor = true;
            // 
            // customLabel2
            // 
            this.customLabel2.AutoSize = true;
            this.customLabel2.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.customLabel2.Location = new System.Drawing.Point(5, 18);
            this.customLabel2.Name = "customLabel2";
            this.customLabel2.Size = new System.Drawing.Size(276, 15);
            this.customLabel2.TabIndex = 0;
            this.customLabel2.Text = "本体で駐車時常時録画を行うか設定します。";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoRecordingNoticeDoNot);
            this.groupBox1.Controls.Add(this.rdoRecordingNoticeDo);
            this.groupBox1.Controls.Add(this.customLabel1);
            this.groupBox1.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.groupBox1.Location = new System.Drawing.Point(6, 241);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(539, 71);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "駐車時録画の通知";
            // 
            // rdoRecordingNoticeDoNot
            // 
            this.rdoRecordingNoticeDoNot.AutoSize = true;
            this.rdoRecordingNoticeDoNot.Location = new System.Drawing.Point(63, 40);
            this.rdoRecordingNoticeDoNot.Name = "rdoRecordingNoticeDoNot";
            this.rdoRecordingNoticeDoNot.Size = new System.Drawing.Size(61, 19);
            this.rdoRecordingNoticeDoNot.TabIndex = 2;
            this.rdoRecordingNoticeDoNot.Text = "しない";
            this.rdoRecordingNoticeDoNot.UseVisualStyleBackColor = true;
            // 
            // rdoRecordingNoticeDo
            // 
            this.rdoRecordingNoticeDo.AutoSize = true;
            this.rdoRecordingNoticeDo.Checked = true;
            this.rdoRecordingNoticeDo.Location = new System.Drawing.Point(8, 40);
            this.rdoRecordingNoticeDo.Name = "rdoRecordingNoticeDo";
            this.rdoRecordingNoticeDo.Size = new System.Drawing.Size(49, 19);
            this.rdoRecordingNoticeDo.TabIndex = 1;
            this.rdoRecordingNoticeDo.TabStop = true;
            this.rdoRecordingNoticeDo.Text = "する";
            this.rdoRecordingNoticeDo.UseVisualStyleBackColor = true;
            // 
            // customLabel1
            // 
            this.customLabel1.AutoSize = true;
            this.customLabel1.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.customLabel1.Location = new System.Drawing.Point(5, 18);
            this.customLabel1.Name = "customLabel1";
            this.customLabel1.Size = new System.Drawing.Size(234, 15);
            this.customLabel1.TabIndex = 0;
            this.customLabel1.Text = "駐車時録画通知を行うか設定します。";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.rdoSurveillanceDoNot);
            this.groupBox7.Controls.Add(this.rdoSurveillanceDo);
            this.groupBox7.Controls.Add(this.customLabel12);
            this.groupBox7.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.groupBox7.Location = new System.Drawing.Point(6, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(539, 71);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "駐車時のイベント録画";
            // 
            // rdoSurveillanceDoNot
            // 
            this.rdoSurveillanceDoNot.AutoSize = true;
            this.rdoSurveillanceDoNot.Location = new System.Drawing.Point(63, 40);
            this.rdoSurveillanceDoNot.Name = "rdoSurveillanceDoNot";
            this.rdoSurveillanceDoNot.Size = new System.Drawing.Size(61, 19);
            this.rdoSurveillanceDoNot.TabIndex = 2;
            this.rdoSurveillanceDoNot.Text = "しない";
            this.rdoSurveillanceDoNot.UseVisualStyleBackColor = true;
            // 
            // rdoSurveillanceDo
            // 
            this.rdoSurveillanceDo.AutoSize = true;
            this.rdoSurveillanceDo.Checked = true;
            this.rdoSurveillanceDo.Location = new System.Drawing.Point(8, 40);
            this.rdoSurveillanceDo.Name = "rdoSurveillanceDo";
            this.rdoSurveillanceDo.Size = new System.Drawing.Size(49, 19);
            this.rdoSurveillanceDo.TabIndex = 1;
            this.rdoSurveillanceDo.TabStop = true;
            this.rdoSurveillanceDo.Text = "する";
            this.rdoSurveillanceDo.UseVisualStyleBackColor = true;
            this.rdoSurveillanceDo.CheckedChanged += new System.EventHandler(this.rdoSurveillance_CheckedChanged);
            // 
            // customLabel12
            // 
            this.customLabel12.AutoSize = true;
            this.customLabel12.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.customLabel12.Location = new System.Drawing.Point(5, 18);
            this.customLabel12.Name = "customLabel12";
            this.customLabel12.Size = new System.Drawing.Size(246, 15);
            this.customLabel12.TabIndex = 0;
            this.customLabel12.Text = "本体で駐車時録画を行うか設定します。";
            // 
            // grpDtlSurveillanceSns
            // 
            this.grpDtlSurveillanceSns.Controls.Add(this.customLabel13);
            this.grpDtlSurveillanceSns.Controls.Add(this.customLabel20);
            this.grpDtlSurveillanceSns.Controls.Add(this.nmrDtlSurveilSns);
            this.grpDtlSurveillanceSns.Controls.Add(this.btnDtlSurveilSnsHigh);
            this.grpDtlSurveillanceSns.Controls.Add(this.btnDtlSurveilSnsNormal);
            this.grpDtlSurveillanceSns.Controls.Add(this.customLabel21);
            this.grpDtlSurveillanceSns.Controls.Add(this.customLabel22);
            this.grpDtlSurveillanceSns.Controls.Add(this.trcDtlSurveilSns);
            this.grpDtlSurveillanceSns.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.grpDtlSurveillanceSns.Location = new System.Drawing.Point(6, 83);
            this.grpDtlSurveillanceSns.Name = "grpDtlSurveillanceSns";
            this.grpDtlSurveillanceSns.Size = new System.Drawing.Size(539, 152);
            this.grpDtlSurveillanceSns.TabIndex = 1;
            this.grpDtlSurveillanceSns.TabStop = false;
            this.grpDtlSurveillanceSns.Text = "駐車時Gセンサー感度";
            // 
            // customLabel13
            // 
            this.customLabel13.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.customLabel13.Location = new System.Drawing.Point(6, 18);
            this.customLabel13.Name = "customLabel13";
            this.customLabel13.Size = new System.Drawing.Size(523, 38);
            this.customLabel13.TabIndex = 2;
            this.customLabel13.Text = "駐車時のGセンサー感度を設定します。\r\n感度を高くするほど衝撃を検知しやすく、低くするほど検知しにくくなります。";
            // 
            // customLabel20
            // 
            this.customLabel20.AutoSize = true;
            this.customLabel20.Location = new System.Drawing.Point(511, 61);
            this.customLabel20.Name = "customLabel20";
            this.customLabel20.Size = new System.Drawing.Size(17, 15);
            this.customLabel20.TabIndex = 6;
            this.customLabel20.Text = "G";
            // 
            // nmrDtlSurveilSns
            // 
            this.nmrDtlSurveilSns.DecimalPlaces = 2;
            this.nmrDtlSurveilSns.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nmrDtlSurveilSns.Location = new System.Drawing.Point(437, 59);
            this.nmrDtlSurveilSns.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            131072});
            this.nmrDtlSurveilSns.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            131072});
            this.nmrDtlSurveilSns.Name = "nmrDtlSurveilSns";
            this.nmrDtlSurveilSns.Size = new System.Drawing.Size(68, 22);
            this.nmrDtlSurveilSns.TabIndex = 5;
            this.nmrDtlSurveilSns.Value = new decimal(new int[] {
            35,
            0,
            0,
            131072});
            this.nmrDtlSurveilSns.ValueChanged += new System.EventHandler(this.nmrDtlSurveilSns_ValueChanged);
            this.nmrDtlSurveilSns.Validating += new System.ComponentModel.CancelEventHandler(this.nmr_Validating);
            // 
            // btnDtlSurveilSnsHigh
            // 
            this.btnDtlSurveilSnsHigh.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.btnDtlSurveilSnsHigh.Location = new System.Drawing.Point(9, 98);
            this.btnDtlSurveilSnsHigh.Name = "btnDtlSurveilSnsHigh";
            this.btnDtlSurveilSnsHigh.Size = new System.Drawing.Size(103, 33);
            this.btnDtlSurveilSnsHigh.TabIndex = 1;
            this.btnDtlSurveilSnsHigh.Text = "高感度";
            this.btnDtlSurveilSnsHigh.UseVisualStyleBackColor = true;
            this.btnDtlSurveilSnsHigh.Click += new System.EventHandler(this.btnDtlSurveilSnsHigh_Click);
            // 
            // btnDtlSurveilSnsNormal
            // 
            this.btnDtlSurveilSnsNormal.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.btnDtlSurveilSnsNormal.Location = new System.Drawing.Point(9, 59);
            this.btnDtlSurveilSnsNormal.Name = "btnDtlSurveilSnsNormal";
            this.btnDtlSurveilSnsNormal.Size = new System.Drawing.Size(103, 33);
            this.btnDtlSurveilSnsNormal.TabIndex = 0;
            this.btnDtlSurveilSnsNormal.Text = "標準";
            this.btnDtlSurveilSnsNormal.UseVisualStyleBackColor = true;
            this.btnDtlSurveilSnsNormal.Click += new System.EventHandler(this.btnDtlSurveilSnsNormal_Click);
            // 
            // customLabel21
            // 
            this.customLabel21.AutoSize = true;
            this.customLabel21.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.customLabel21.Location = new System.Drawing.Point(118, 116);
            this.customLabel21.Name = "customLabel21";
            this.customLabel21.Size = new System.Drawing.Size(22, 15);
            this.customLabel21.TabIndex = 3;
            this.customLabel21.Text = "低";
            // 
            // customLabel22
            // 
            this.customLabel22.AutoSize = true;
            this.customLabel22.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.customLabel22.Location = new System.Drawing.Point(409, 116);
            this.customLabel22.Name = "customLabel22";
            this.customLabel22.Size = new System.Drawing.Size(22, 15);
            this.customLabel22.TabIndex = 4;
            this.customLabel22.Text = "高";
            // 
            // trcDtlSurveilSns
            // 
            this.trcDtlSurveilSns.BackColor = System.Drawing.SystemColors.Window;
            this.trcDtlSurveilSns.Location = new System.Drawing.Point(118, 59);
            this.trcDtlSurveilSns.Maximum = 60;
            this.trcDtlSurveilSns.Minimum = 20;
            this.trcDtlSurveilSns.Name = "trcDtlSurveilSns";
            this.trcDtlSurveilSns.Size = new System.Drawing.Size(313, 45);
            this.trcDtlSurveilSns.TabIndex = 2;
            this.trcDtlSurveilSns.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trcDtlSurveilSns.Value = 45;
            this.trcDtlSurveilSns.ValueChanged += new System.EventHandler(this.trcDtlSurveilSns_ValueChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(498, 475);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Location = new System.Drawing.Point(406, 475);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnInitialize
            // 
            this.btnInitialize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnInitialize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnInitialize.Location = new System.Drawing.Point(12, 475);
            this.btnInitialize.Name = "btnInitialize";
            this.btnInitialize.Size = new System.Drawing.Size(115, 23);
            this.btnInitialize.TabIndex = 1;
            this.btnInitialize.Text = "初期設定に戻す";
            this.btnInitialize.UseVisualStyleBackColor = true;
            this.btnInitialize.Click += new System.EventHandler(this.btnInitialize_Click);
            // 
            // ConfigDialog
            // 
            this.BtnPopupVisible = false;
            this.ClientSize = new System.Drawing.Size(585, 529);
            this.Name = "ConfigDialog";
            this.Title = "本体設定";
            this.Load += new System.EventHandler(this.ConfigDialog_Load);
            this.pnlMain.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabCommon.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBuzzerAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblRec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBuzzerOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBuzzerNoCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblGuideance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblPowerOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblNoticeWobble)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblNoticeProtrude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblNoticeDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblNoticeDeparture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblCarTypeInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblCheckSpeed)).EndInit();
            this.grpBuzzer.ResumeLayout(false);
            this.grpBuzzer.PerformLayout();
            this.tabSensor.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrDtlGuideSns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcDtlGuideSns)).EndInit();
            this.grpDtlCross.ResumeLayout(false);
            this.grpDtlCross.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrDtlCrs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcDtlCrs)).EndInit();
            this.grpDtlSns.ResumeLayout(false);
            this.grpDtlSns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrDtlSns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcDtlSns)).EndInit();
            this.tabSurveillance.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.grpDtlSurveillanceSns.ResumeLayout(false);
            this.grpDtlSurveillanceSns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmrDtlSurveilSns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcDtlSurveilSns)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabCommon;
        private System.Windows.Forms.Button btnInitialize;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TabPage tabSurveillance;
        private SportsDriveRecorder.Controls.CustomLabel lblBzrCaption;
        private System.Windows.Forms.GroupBox grpBuzzer;
        private System.Windows.Forms.ComboBox cmbBuzzerNoCard;
        private SportsDriveRecorder.Controls.CustomLabel lblBuzzerNoCard;
        private System.Windows.Forms.ComboBox cmbBuzzerOperation;
        private SportsDriveRecorder.Controls.CustomLabel lblBuzzerOperation;
        private System.Windows.Forms.ComboBox cmbBuzzerAction;
        private SportsDriveRecorder.Controls.CustomLabel lblBuzzerAction;
        private SportsDriveRecorder.Controls.CustomLabel customLabel12;
        private SportsDriveRecorder.Controls.CustomLabel customLabel13;
        private System.Windows.Forms.GroupBox grpDtlSurveillanceSns;
        private SportsDriveRecorder.Controls.CustomLabel customLabel20;
        private System.Windows.Forms.NumericUpDown nmrDtlSurveilSns;
        private System.Windows.Forms.Button btnDtlSurveilSnsHigh;
        private System.Windows.Forms.Button btnDtlSurveilSnsNormal;
        private SportsDriveRecorder.Controls.CustomLabel customLabel21;
        private SportsDriveRecorder.Controls.CustomLabel customLabel22;
        private System.Windows.Forms.TrackBar trcDtlSurveilSns;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable tblBuzzerAction;
        private System.Data.DataColumn colBzrActId;
        private System.Data.DataColumn colBzrActName;
        private System.Data.DataTable tblRec;
        private System.Data.DataColumn colRecId;
        private System.Data.DataColumn colRecName;
        private System.Data.DataTable tblBuzzerOperation;
        private System.Data.DataColumn colBzrOpeId;
        private System.Data.DataColumn colBzrOpeName;
        private System.Data.DataTable tblBuzzerNoCard;
        private System.Data.DataColumn colBzrCrdId;
        private System.Data.DataColumn colBzrCrdName;
        private System.Data.DataTable tblGuideance;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataTable tblPowerOff;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataTable tblNoticeWobble;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataTable tblNoticeProtrude;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataTable tblNoticeDistance;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataTable tblNoticeDeparture;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private SportsDriveRecorder.Controls.CustomLabel customLabel24;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox cmbQuality;
        private SportsDriveRecorder.Controls.CustomLabel customLabel25;
        private System.Data.DataTable tblQuality;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton rdoSurveillanceDoNot;
        private System.Windows.Forms.RadioButton rdoSurveillanceDo;
        private System.Data.DataTable tblCarTypeInfo;
        private System.Data.DataColumn colCarTypeName;
        private System.Data.DataColumn colLO;
        private System.Data.DataColumn colNote;
        private System.Data.DataTable tblCheckSpeed;
        private System.Data.DataColumn colCheckSpeedId;
        private System.Data.DataColumn colCheckSpeedName;
        private System.Windows.Forms.TabPage tabSensor;
        private System.Windows.Forms.GroupBox groupBox4;
        private SportsDriveRecorder.Controls.CustomLabel customLabel8;
        private SportsDriveRecorder.Controls.CustomLabel customLabel9;
        private System.Windows.Forms.NumericUpDown nmrDtlGuideSns;
        private System.Windows.Forms.Button btnDtlGuideSnsHigh;
        private System.Windows.Forms.Button btnDtlGuideSnsNormal;
        private SportsDriveRecorder.Controls.CustomLabel customLabel10;
        private SportsDriveRecorder.Controls.CustomLabel customLabel11;
        private System.Windows.Forms.TrackBar trcDtlGuideSns;
        private System.Windows.Forms.GroupBox grpDtlCross;
        private SportsDriveRecorder.Controls.CustomLabel lblDtlCrsHigh;
        private SportsDriveRecorder.Controls.CustomLabel lblDtlCrsLow;
        private SportsDriveRecorder.Controls.CustomLabel lblDtlCrsCaption;
        private SportsDriveRecorder.Controls.CustomLabel lblDtlCross2;
        private System.Windows.Forms.NumericUpDown nmrDtlCrs;
        private System.Windows.Forms.TrackBar trcDtlCrs;
        private System.Windows.Forms.GroupBox grpDtlSns;
        private SportsDriveRecorder.Controls.CustomLabel lblDtlSensor4;
        private System.Windows.Forms.NumericUpDown nmrDtlSns;
        private System.Windows.Forms.Button btnDtlSnsHigh;
        private SportsDriveRecorder.Controls.CustomLabel lblDtlSnsCaption;
        private System.Windows.Forms.Button btnDtlSnsNormal;
        private SportsDriveRecorder.Controls.CustomLabel lblDtlSnsLow;
        private SportsDriveRecorder.Controls.CustomLabel lblDtlSnsHigh;
        private System.Windows.Forms.TrackBar trcDtlSns;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdoAlwaysRecording60;
        private System.Windows.Forms.RadioButton rdoAlwaysRecordingDoNot;
        private System.Windows.Forms.RadioButton rdoAlwaysRecording30;
        private SportsDriveRecorder.Controls.CustomLabel customLabel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoRecordingNoticeDoNot;
        private System.Windows.Forms.RadioButton rdoRecordingNoticeDo;
        private SportsDriveRecorder.Controls.CustomLabel customLabel1;
    }
}
