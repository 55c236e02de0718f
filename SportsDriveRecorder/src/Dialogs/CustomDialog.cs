/*
 * Base form for fixed-size modal dialogs that are centred on their owner, with one panel for
 * derived dialogs to fill.
 */
using System.Windows.Forms;

namespace SportsDriveRecorder.Dialogs
{
    /// <summary>
    /// ダイアログの基底クラス（内容はpnlMainに配置する）
    /// </summary>
    public class CustomDialog : Form
    {
        /// <summary>
        /// メインパネル
        /// </summary>
        protected Panel pnlMain;

        public CustomDialog()
        {
            this.pnlMain = new Panel();
            // The panel is added to the form's controls as soon as the form is built.
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title
        {
            // Title is another name for the form caption, Text.
            get { return this.Text; }
            // Setting Title changes the caption at once.
            set { this.Text = value; }
        }

        /// <summary>
        /// ポップアップボタンの表示
        /// </summary>
        public bool BtnPopupVisible { get; set; }
    }
}
