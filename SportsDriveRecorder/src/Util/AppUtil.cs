namespace SportsDriveRecorder.Util
{
    /// <summary>
    /// アプリケーションユーティリティ
    /// </summary>
    public static class AppUtil
    {
        /// <summary>
        /// カーナンバー・グループ別設定ファイルのメジャーバージョン
        /// </summary>
        public const int FileVersionMajorLorrato = 1;

        /// <summary>
        /// カーナンバー・グループ別設定ファイルのマイナーバージョン
        /// </summary>
        public const int FileVersionMinorLorrato = 0;

        /// <summary>
        /// 本体設定ファイルのメジャーバージョン
        /// </summary>
        public const int FileVersionMajorUme = 1;

        /// <summary>
        /// 本体設定ファイルのマイナーバージョン
        /// </summary>
        public const int FileVersionMinorUme = 0;
    }
}
