/*
 * Holds four independent true/false cut options, for date and time, speed, acceleration and point,
 * plus an export folder path, all behind plain get/set properties. It does no processing of its
 * own and has no rules linking the values.
 */
namespace SportsDriveRecorder.Types
{
    /// <summary>
    /// 動画切り取り情報格納エリア
    /// </summary>
    class MovieCutInfo
    {
        #region メンバー変数
        /// <summary>
        /// 日時切り取りチェックボックス
        /// </summary>
        private bool expDlgDatetimeCut = false;
        /// <summary>
        /// 速度切り取りチェックボックス
        /// </summary>
        private bool expDlgSpeedCut = false;
        /// <summary>
        /// 加速度切り取りチェックボックス
        /// </summary>
        private bool expDlgAccelerationCut = false;
        /// <summary>
        /// ポイント切り取りチェックボックス
        /// </summary>
        private bool expDlgPointCut = false;
        /// <summary>
        /// 切りだし先のフォルダ
        /// </summary>
        private string pathExport = string.Empty;

        #endregion
        #region プロパティ
        /// <summary>
        /// 日時切り取りチェックボックス状態取得
        /// </summary>
        public bool ExpDlgDatetimeCut
        {
            // All four flags start as false until a caller sets them.
            get { return expDlgDatetimeCut; }
            set { expDlgDatetimeCut = value; }
        }

        /// <summary>
        /// 速度切り取りチェックボックス状態取得
        /// </summary>
        public bool ExpDlgSpeedCut
        {
            get { return expDlgSpeedCut; }
            set { expDlgSpeedCut = value; }
        }

        /// <summary>
        /// 加速度切り取りチェックボックス状態取得
        /// </summary>
        public bool ExpDlgAccelerationCut
        {
            get { return expDlgAccelerationCut; }
            set { expDlgAccelerationCut = value; }
        }

        /// <summary>
        /// ポイント切り取りチェックボックス状態取得
        /// </summary>
        public bool ExpDlgPointCut
        {
            get { return expDlgPointCut; }
            set { expDlgPointCut = value; }
        }
        /// <summary>
        /// 切りだし先のフォルダ
        /// </summary>
        public string PathExport
        {
            // Starts as an empty string rather than null, so a read before any assignment returns
            // ""; the setter accepts any value, null included.
            get { return pathExport; }
            set { pathExport = value; }
        }
        #endregion


    }
}
