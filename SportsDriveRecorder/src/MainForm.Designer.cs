namespace SportsDriveRecorder
{
    partial class MainForm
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMyfolderRegist = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMyfolderDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAppConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.meter = new SportsDriveRecorder.Controls.SRpmMeterAnalog();
            this.trbRow = new System.Windows.Forms.TrackBar();
            this.lblRow = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openMp4FileDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbRow)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuSetting});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(320, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpen,
            this.mnuMyfolderRegist,
            this.mnuMyfolderDelete,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "ファイル";
            // 
            // mnuOpen
            // 
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.Text = "開く...";
            this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // mnuMyfolderRegist
            // 
            this.mnuMyfolderRegist.Name = "mnuMyfolderRegist";
            this.mnuMyfolderRegist.Text = "マイフォルダに登録...";
            this.mnuMyfolderRegist.Click += new System.EventHandler(this.mnuMyfolderRegist_Click);
            // 
            // mnuMyfolderDelete
            // 
            this.mnuMyfolderDelete.Name = "mnuMyfolderDelete";
            this.mnuMyfolderDelete.Text = "マイフォルダから削除...";
            this.mnuMyfolderDelete.Click += new System.EventHandler(this.mnuMyfolderDelete_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "終了";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuSetting
            // 
            this.mnuSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAppConfig,
            this.mnuConfig});
            this.mnuSetting.Name = "mnuSetting";
            this.mnuSetting.Text = "設定";
            // 
            // mnuAppConfig
            // 
            this.mnuAppConfig.Name = "mnuAppConfig";
            this.mnuAppConfig.Text = "アプリ設定...";
            this.mnuAppConfig.Click += new System.EventHandler(this.mnuAppConfig_Click);
            // 
            // mnuConfig
            // 
            this.mnuConfig.Name = "mnuConfig";
            this.mnuConfig.Text = "本体設定...";
            this.mnuConfig.Click += new System.EventHandler(this.mnuConfig_Click);
            // 
            // meter
            // 
            this.meter.Location = new System.Drawing.Point(10, 34);
            this.meter.Name = "meter";
            this.meter.Size = new System.Drawing.Size(300, 180);
            this.meter.PosHandCenter = new System.Drawing.Point(3, 57);
            this.meter.PosMeterCenter = new System.Drawing.Point(150, 95);
            this.meter.MeterRadius = 80;
            this.meter.MeterImage = global::SportsDriveRecorder.Properties.Resources.meter;
            this.meter.HandImage = global::SportsDriveRecorder.Properties.Resources.meter_hand;
            this.meter.HandImageGpsOff = global::SportsDriveRecorder.Properties.Resources.meter_hand_gps_off;
            this.meter.TabIndex = 1;
            // 
            // trbRow
            // 
            this.trbRow.Enabled = false;
            this.trbRow.Location = new System.Drawing.Point(10, 220);
            this.trbRow.Maximum = 0;
            this.trbRow.Name = "trbRow";
            this.trbRow.Size = new System.Drawing.Size(300, 45);
            this.trbRow.TabIndex = 2;
            this.trbRow.ValueChanged += new System.EventHandler(this.trbRow_ValueChanged);
            // 
            // lblRow
            // 
            this.lblRow.Location = new System.Drawing.Point(10, 268);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(300, 20);
            this.lblRow.TabIndex = 3;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Title = "運転情報ファイルを開く";
            // 
            // openMp4FileDialog
            // 
            this.openMp4FileDialog.Filter = "mp4ファイル (*.mp4)|*.mp4";
            this.openMp4FileDialog.Multiselect = true;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(320, 296);
            this.Controls.Add(this.lblRow);
            this.Controls.Add(this.trbRow);
            this.Controls.Add(this.meter);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SportsDriveRecorder";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbRow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuMyfolderRegist;
        private System.Windows.Forms.ToolStripMenuItem mnuMyfolderDelete;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuSetting;
        private System.Windows.Forms.ToolStripMenuItem mnuAppConfig;
        private System.Windows.Forms.ToolStripMenuItem mnuConfig;
        private SportsDriveRecorder.Controls.SRpmMeterAnalog meter;
        private System.Windows.Forms.TrackBar trbRow;
        private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.OpenFileDialog openMp4FileDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
