namespace SportsDriveRecorder.Dialogs
{
    partial class AppConfigDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnInitialize = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.lblMap2 = new SportsDriveRecorder.Controls.CustomLabel();
            this.lblMap1 = new SportsDriveRecorder.Controls.CustomLabel();
            this.pctCarType3GPS = new System.Windows.Forms.PictureBox();
            this.pctCarType2GPS = new System.Windows.Forms.PictureBox();
            this.pctCarType1GPS = new System.Windows.Forms.PictureBox();
            this.rdbCarType3 = new System.Windows.Forms.RadioButton();
            this.rdbCarType2 = new System.Windows.Forms.RadioButton();
            this.rdbCarType1 = new System.Windows.Forms.RadioButton();
            this.rdbCarDefalt = new System.Windows.Forms.RadioButton();
            this.pctCarDefaultGPS = new System.Windows.Forms.PictureBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.customLabel1 = new SportsDriveRecorder.Controls.CustomLabel();
            this.txtMyfolder = new System.Windows.Forms.TextBox();
            this.btnMyfolder = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.lnlEditCut = new SportsDriveRecorder.Controls.CustomLabel();
            this.lblEditSS = new SportsDriveRecorder.Controls.CustomLabel();
            this.lblEdit2 = new SportsDriveRecorder.Controls.CustomLabel();
            this.lblEdit1 = new SportsDriveRecorder.Controls.CustomLabel();
            this.chkCutLocation = new System.Windows.Forms.CheckBox();
            this.chkCapLocation = new System.Windows.Forms.CheckBox();
            this.chkCutAcceleration = new System.Windows.Forms.CheckBox();
            this.chkCapAcceleration = new System.Windows.Forms.CheckBox();
            this.chkCutSpeed = new System.Windows.Forms.CheckBox();
            this.chkCapSpeed = new System.Windows.Forms.CheckBox();
            this.chkCutDate = new System.Windows.Forms.CheckBox();
            this.chkCapDate = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pnlMain.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctCarType3GPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCarType2GPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCarType1GPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCarDefaultGPS)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tabControl1);
            this.pnlMain.Controls.Add(this.btnInitialize);
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.btnOk);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.None;
            this.pnlMain.Size = new System.Drawing.Size(487, 491);
            this.pnlMain.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(403, 458);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnOk.Location = new System.Drawing.Point(311, 458);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnInitialize
            // 
            this.btnInitialize.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnInitialize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnInitialize.Location = new System.Drawing.Point(9, 458);
            this.btnInitialize.Name = "btnInitialize";
            this.btnInitialize.Size = new System.Drawing.Size(115, 23);
            this.btnInitialize.TabIndex = 1;
            this.btnInitialize.Text = "初期設定に戻す";
            this.btnInitialize.UseVisualStyleBackColor = true;
            this.btnInitialize.Click += new System.EventHandler(this.btnInitialize_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "マイフォルダの保存先を選択してください。";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox10);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(473, 420);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "地図設定";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.lblMap2);
            this.groupBox10.Controls.Add(this.lblMap1);
            this.groupBox10.Controls.Add(this.pctCarType3GPS);
            this.groupBox10.Controls.Add(this.pctCarType2GPS);
            this.groupBox10.Controls.Add(this.pctCarType1GPS);
            this.groupBox10.Controls.Add(this.rdbCarType3);
            this.groupBox10.Controls.Add(this.rdbCarType2);
            this.groupBox10.Controls.Add(this.rdbCarType1);
            this.groupBox10.Controls.Add(this.rdbCarDefalt);
            this.groupBox10.Controls.Add(this.pctCarDefaultGPS);
            this.groupBox10.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.groupBox10.Location = new System.Drawing.Point(6, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(462, 160);
            this.groupBox10.TabIndex = 11;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "自車位置マーク設定";
            // 
            // lblMap2
            // 
            this.lblMap2.AutoSize = true;
            this.lblMap2.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblMap2.Location = new System.Drawing.Point(14, 35);
            this.lblMap2.Name = "lblMap2";
            this.lblMap2.Size = new System.Drawing.Size(337, 15);
            this.lblMap2.TabIndex = 12;
            this.lblMap2.Text = "※ご利用の機種によって対応していない場合があります。";
            // 
            // lblMap1
            // 
            this.lblMap1.AutoSize = true;
            this.lblMap1.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblMap1.Location = new System.Drawing.Point(14, 18);
            this.lblMap1.Name = "lblMap1";
            this.lblMap1.Size = new System.Drawing.Size(307, 15);
            this.lblMap1.TabIndex = 11;
            this.lblMap1.Text = "地図上で表示される自車位置マークを変更します。";
            // 
            // pctCarType3GPS
            // 
            this.pctCarType3GPS.BackgroundImage = global::SportsDriveRecorder.Properties.Resources.map_car_icon_white_van_on_direction_n;
            this.pctCarType3GPS.InitialImage = global::SportsDriveRecorder.Properties.Resources.map_car_icon_white_van_on_direction_n;
            this.pctCarType3GPS.Location = new System.Drawing.Point(348, 84);
            this.pctCarType3GPS.Name = "pctCarType3GPS";
            this.pctCarType3GPS.Size = new System.Drawing.Size(64, 64);
            this.pctCarType3GPS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctCarType3GPS.TabIndex = 10;
            this.pctCarType3GPS.TabStop = false;
            // 
            // pctCarType2GPS
            // 
            this.pctCarType2GPS.BackgroundImage = global::SportsDriveRecorder.Properties.Resources.map_car_icon_red_sedan_on_direction_n;
            this.pctCarType2GPS.InitialImage = global::SportsDriveRecorder.Properties.Resources.map_car_icon_red_sedan_on_direction_n;
            this.pctCarType2GPS.Location = new System.Drawing.Point(238, 84);
            this.pctCarType2GPS.Name = "pctCarType2GPS";
            this.pctCarType2GPS.Size = new System.Drawing.Size(64, 64);
            this.pctCarType2GPS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctCarType2GPS.TabIndex = 8;
            this.pctCarType2GPS.TabStop = false;
            // 
            // pctCarType1GPS
            // 
            this.pctCarType1GPS.BackgroundImage = global::SportsDriveRecorder.Properties.Resources.map_car_icon_blue_on_direction_n;
            this.pctCarType1GPS.InitialImage = global::SportsDriveRecorder.Properties.Resources.map_car_icon_blue_on_direction_n;
            this.pctCarType1GPS.Location = new System.Drawing.Point(128, 84);
            this.pctCarType1GPS.Name = "pctCarType1GPS";
            this.pctCarType1GPS.Size = new System.Drawing.Size(64, 64);
            this.pctCarType1GPS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctCarType1GPS.TabIndex = 6;
            this.pctCarType1GPS.TabStop = false;
            // 
            // rdbCarType3
            // 
            this.rdbCarType3.AutoSize = true;
            this.rdbCarType3.Location = new System.Drawing.Point(345, 59);
            this.rdbCarType3.Name = "rdbCarType3";
            this.rdbCarType3.Size = new System.Drawing.Size(65, 19);
            this.rdbCarType3.TabIndex = 5;
            this.rdbCarType3.TabStop = true;
            this.rdbCarType3.Text = "タイプ3";
            this.rdbCarType3.UseVisualStyleBackColor = true;
            // 
            // rdbCarType2
            // 
            this.rdbCarType2.AutoSize = true;
            this.rdbCarType2.Location = new System.Drawing.Point(235, 59);
            this.rdbCarType2.Name = "rdbCarType2";
            this.rdbCarType2.Size = new System.Drawing.Size(65, 19);
            this.rdbCarType2.TabIndex = 4;
            this.rdbCarType2.TabStop = true;
            this.rdbCarType2.Text = "タイプ2";
            this.rdbCarType2.UseVisualStyleBackColor = true;
            // 
            // rdbCarType1
            // 
            this.rdbCarType1.AutoSize = true;
            this.rdbCarType1.Location = new System.Drawing.Point(125, 59);
            this.rdbCarType1.Name = "rdbCarType1";
            this.rdbCarType1.Size = new System.Drawing.Size(65, 19);
            this.rdbCarType1.TabIndex = 3;
            this.rdbCarType1.TabStop = true;
            this.rdbCarType1.Text = "タイプ1";
            this.rdbCarType1.UseVisualStyleBackColor = true;
            // 
            // rdbCarDefalt
            // 
            this.rdbCarDefalt.AutoSize = true;
            this.rdbCarDefalt.Location = new System.Drawing.Point(17, 59);
            this.rdbCarDefalt.Name = "rdbCarDefalt";
            this.rdbCarDefalt.Size = new System.Drawing.Size(80, 19);
            this.rdbCarDefalt.TabIndex = 2;
            this.rdbCarDefalt.TabStop = true;
            this.rdbCarDefalt.Text = "デフォルト";
            this.rdbCarDefalt.UseVisualStyleBackColor = true;
            // 
            // pctCarDefaultGPS
            // 
            this.pctCarDefaultGPS.BackgroundImage = global::SportsDriveRecorder.Properties.Resources.map_car_icon_red_on_direction_n;
            this.pctCarDefaultGPS.InitialImage = global::SportsDriveRecorder.Properties.Resources.map_car_icon_red_on_direction_n;
            this.pctCarDefaultGPS.Location = new System.Drawing.Point(20, 84);
            this.pctCarDefaultGPS.Name = "pctCarDefaultGPS";
            this.pctCarDefaultGPS.Size = new System.Drawing.Size(64, 64);
            this.pctCarDefaultGPS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctCarDefaultGPS.TabIndex = 0;
            this.pctCarDefaultGPS.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox11);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(473, 420);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "マイフォルダ設定";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.customLabel1);
            this.groupBox11.Controls.Add(this.txtMyfolder);
            this.groupBox11.Controls.Add(this.btnMyfolder);
            this.groupBox11.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.groupBox11.Location = new System.Drawing.Point(6, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(459, 80);
            this.groupBox11.TabIndex = 12;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "マイフォルダ保存先";
            // 
            // customLabel1
            // 
            this.customLabel1.AutoSize = true;
            this.customLabel1.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.customLabel1.Location = new System.Drawing.Point(14, 18);
            this.customLabel1.Name = "customLabel1";
            this.customLabel1.Size = new System.Drawing.Size(245, 15);
            this.customLabel1.TabIndex = 10;
            this.customLabel1.Text = "マイフォルダ保存の保存先を指定します。";
            // 
            // txtMyfolder
            // 
            this.txtMyfolder.Location = new System.Drawing.Point(17, 46);
            this.txtMyfolder.Name = "txtMyfolder";
            this.txtMyfolder.Size = new System.Drawing.Size(385, 22);
            this.txtMyfolder.TabIndex = 4;
            // 
            // btnMyfolder
            // 
            this.btnMyfolder.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnMyfolder.Location = new System.Drawing.Point(408, 46);
            this.btnMyfolder.Name = "btnMyfolder";
            this.btnMyfolder.Size = new System.Drawing.Size(35, 23);
            this.btnMyfolder.TabIndex = 3;
            this.btnMyfolder.Text = "...";
            this.btnMyfolder.UseVisualStyleBackColor = true;
            this.btnMyfolder.Click += new System.EventHandler(this.btnMyfolder_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox8);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(473, 420);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "編集設定";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.lnlEditCut);
            this.groupBox8.Controls.Add(this.lblEditSS);
            this.groupBox8.Controls.Add(this.lblEdit2);
            this.groupBox8.Controls.Add(this.lblEdit1);
            this.groupBox8.Controls.Add(this.chkCutLocation);
            this.groupBox8.Controls.Add(this.chkCapLocation);
            this.groupBox8.Controls.Add(this.chkCutAcceleration);
            this.groupBox8.Controls.Add(this.chkCapAcceleration);
            this.groupBox8.Controls.Add(this.chkCutSpeed);
            this.groupBox8.Controls.Add(this.chkCapSpeed);
            this.groupBox8.Controls.Add(this.chkCutDate);
            this.groupBox8.Controls.Add(this.chkCapDate);
            this.groupBox8.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.groupBox8.Location = new System.Drawing.Point(6, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(459, 171);
            this.groupBox8.TabIndex = 4;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "付加情報設定";
            // 
            // lnlEditCut
            // 
            this.lnlEditCut.AutoSize = true;
            this.lnlEditCut.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lnlEditCut.Location = new System.Drawing.Point(14, 114);
            this.lnlEditCut.Name = "lnlEditCut";
            this.lnlEditCut.Size = new System.Drawing.Size(85, 15);
            this.lnlEditCut.TabIndex = 12;
            this.lnlEditCut.Text = "映像切り取り";
            // 
            // lblEditSS
            // 
            this.lblEditSS.AutoSize = true;
            this.lblEditSS.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblEditSS.Location = new System.Drawing.Point(14, 59);
            this.lblEditSS.Name = "lblEditSS";
            this.lblEditSS.Size = new System.Drawing.Size(100, 15);
            this.lblEditSS.TabIndex = 11;
            this.lblEditSS.Text = "スクリーンショット";
            // 
            // lblEdit2
            // 
            this.lblEdit2.AutoSize = true;
            this.lblEdit2.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblEdit2.Location = new System.Drawing.Point(14, 35);
            this.lblEdit2.Name = "lblEdit2";
            this.lblEdit2.Size = new System.Drawing.Size(368, 15);
            this.lblEdit2.TabIndex = 10;
            this.lblEdit2.Text = "※ご利用の機種によって埋め込まれない付加情報があります。";
            // 
            // lblEdit1
            // 
            this.lblEdit1.AutoSize = true;
            this.lblEdit1.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblEdit1.Location = new System.Drawing.Point(14, 18);
            this.lblEdit1.Name = "lblEdit1";
            this.lblEdit1.Size = new System.Drawing.Size(294, 15);
            this.lblEdit1.TabIndex = 9;
            this.lblEdit1.Text = "映像編集時に埋め込む付加情報を設定します。";
            // 
            // chkCutLocation
            // 
            this.chkCutLocation.AutoSize = true;
            this.chkCutLocation.Location = new System.Drawing.Point(260, 140);
            this.chkCutLocation.Name = "chkCutLocation";
            this.chkCutLocation.Size = new System.Drawing.Size(56, 19);
            this.chkCutLocation.TabIndex = 8;
            this.chkCutLocation.Text = "座標";
            this.chkCutLocation.UseVisualStyleBackColor = true;
            // 
            // chkCapLocation
            // 
            this.chkCapLocation.AutoSize = true;
            this.chkCapLocation.Location = new System.Drawing.Point(260, 82);
            this.chkCapLocation.Name = "chkCapLocation";
            this.chkCapLocation.Size = new System.Drawing.Size(56, 19);
            this.chkCapLocation.TabIndex = 8;
            this.chkCapLocation.Text = "座標";
            this.chkCapLocation.UseVisualStyleBackColor = true;
            // 
            // chkCutAcceleration
            // 
            this.chkCutAcceleration.AutoSize = true;
            this.chkCutAcceleration.Location = new System.Drawing.Point(169, 140);
            this.chkCutAcceleration.Name = "chkCutAcceleration";
            this.chkCutAcceleration.Size = new System.Drawing.Size(71, 19);
            this.chkCutAcceleration.TabIndex = 7;
            this.chkCutAcceleration.Text = "加速度";
            this.chkCutAcceleration.UseVisualStyleBackColor = true;
            // 
            // chkCapAcceleration
            // 
            this.chkCapAcceleration.AutoSize = true;
            this.chkCapAcceleration.Location = new System.Drawing.Point(169, 82);
            this.chkCapAcceleration.Name = "chkCapAcceleration";
            this.chkCapAcceleration.Size = new System.Drawing.Size(71, 19);
            this.chkCapAcceleration.TabIndex = 7;
            this.chkCapAcceleration.Text = "加速度";
            this.chkCapAcceleration.UseVisualStyleBackColor = true;
            // 
            // chkCutSpeed
            // 
            this.chkCutSpeed.AutoSize = true;
            this.chkCutSpeed.Location = new System.Drawing.Point(97, 140);
            this.chkCutSpeed.Name = "chkCutSpeed";
            this.chkCutSpeed.Size = new System.Drawing.Size(56, 19);
            this.chkCutSpeed.TabIndex = 6;
            this.chkCutSpeed.Text = "速度";
            this.chkCutSpeed.UseVisualStyleBackColor = true;
            // 
            // chkCapSpeed
            // 
            this.chkCapSpeed.AutoSize = true;
            this.chkCapSpeed.Location = new System.Drawing.Point(97, 82);
            this.chkCapSpeed.Name = "chkCapSpeed";
            this.chkCapSpeed.Size = new System.Drawing.Size(56, 19);
            this.chkCapSpeed.TabIndex = 6;
            this.chkCapSpeed.Text = "速度";
            this.chkCapSpeed.UseVisualStyleBackColor = true;
            // 
            // chkCutDate
            // 
            this.chkCutDate.AutoSize = true;
            this.chkCutDate.Location = new System.Drawing.Point(23, 140);
            this.chkCutDate.Name = "chkCutDate";
            this.chkCutDate.Size = new System.Drawing.Size(56, 19);
            this.chkCutDate.TabIndex = 5;
            this.chkCutDate.Text = "日時";
            this.chkCutDate.UseVisualStyleBackColor = true;
            // 
            // chkCapDate
            // 
            this.chkCapDate.AutoSize = true;
            this.chkCapDate.Location = new System.Drawing.Point(23, 82);
            this.chkCapDate.Name = "chkCapDate";
            this.chkCapDate.Size = new System.Drawing.Size(56, 19);
            this.chkCapDate.TabIndex = 5;
            this.chkCapDate.Text = "日時";
            this.chkCapDate.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(5, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(481, 446);
            this.tabControl1.TabIndex = 14;
            // 
            // AppConfigDialog
            // 
            this.BtnPopupVisible = false;
            this.ClientSize = new System.Drawing.Size(486, 516);
            this.Name = "AppConfigDialog";
            this.Title = "アプリ設定";
            this.Load += new System.EventHandler(this.AppConfigDialog_Load);
            this.pnlMain.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctCarType3GPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCarType2GPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCarType1GPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctCarDefaultGPS)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnInitialize;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox8;
        private Controls.CustomLabel lnlEditCut;
        private Controls.CustomLabel lblEditSS;
        private Controls.CustomLabel lblEdit2;
        private Controls.CustomLabel lblEdit1;
        private System.Windows.Forms.CheckBox chkCutLocation;
        private System.Windows.Forms.CheckBox chkCapLocation;
        private System.Windows.Forms.CheckBox chkCutAcceleration;
        private System.Windows.Forms.CheckBox chkCapAcceleration;
        private System.Windows.Forms.CheckBox chkCutSpeed;
        private System.Windows.Forms.CheckBox chkCapSpeed;
        private System.Windows.Forms.CheckBox chkCutDate;
        private System.Windows.Forms.CheckBox chkCapDate;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TextBox txtMyfolder;
        private System.Windows.Forms.Button btnMyfolder;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.PictureBox pctCarType3GPS;
        private System.Windows.Forms.PictureBox pctCarType2GPS;
        private System.Windows.Forms.PictureBox pctCarType1GPS;
        private System.Windows.Forms.RadioButton rdbCarType3;
        private System.Windows.Forms.RadioButton rdbCarType2;
        private System.Windows.Forms.RadioButton rdbCarType1;
        private System.Windows.Forms.RadioButton rdbCarDefalt;
        private System.Windows.Forms.PictureBox pctCarDefaultGPS;
        private Controls.CustomLabel customLabel1;
        private Controls.CustomLabel lblMap2;
        private Controls.CustomLabel lblMap1;
    }
}
