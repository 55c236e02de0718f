namespace SportsDriveRecorder.Types
{
    /// <summary>
    /// チャプター情報
    /// </summary>
    class ChapterData
    {
        /// <summary>
        /// mp4ファイルのパス
        /// </summary>
        public string PathMp4 { get; set; }
    }
}
