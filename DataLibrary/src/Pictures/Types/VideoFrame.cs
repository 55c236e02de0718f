namespace DataLibrary.Pictures.Types
{
    /// <summary>
    /// 映像フレーム情報
    /// </summary>
    public class VideoFrame
    {
        /// <summary>
        /// GPS受信状態
        /// </summary>
        public bool GPS { get; set; }

        /// <summary>
        /// エンジン回転数
        /// </summary>
        public int Rpm { get; set; }
    }
}
