using System.Windows.Forms;

namespace SportsDriveRecorder.Controls
{
    /// <summary>
    /// ラベル
    /// </summary>
    public class CustomLabel : Label
    {
    }
}
