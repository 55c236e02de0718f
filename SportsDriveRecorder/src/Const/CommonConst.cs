using System;

namespace SportsDriveRecorder.Const
{
    /// <summary>
    /// 共通定数クラス
    /// </summary>
    public static class CommonConst
    {
        /// <summary>
        /// アプリケーション名（マイフォルダのフォルダ名）
        /// </summary>
        public const string APP_TITLE_UNDER = "SportsDriveRecorder";

        /// <summary>
        /// マイフォルダ保存先の初期値
        /// </summary>
        public static readonly string DIR_PATH_BACKUP = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        /// <summary>
        /// 本体設定ファイル名（SDカードに書き込む）
        /// </summary>
        public const string FILE_NAME_SETTING_WRITE = "SETTING.BIN";

        /// <summary>
        /// 本体の設定情報ファイル名（SDカードから読み込む）
        /// </summary>
        public const string FILE_NAME_SETINF = "SETINF.BIN";

        /// <summary>
        /// カーナンバー設定ファイル名
        /// </summary>
        public const string FILE_NAME_CARNUM = "CARNUM.BIN";

        /// <summary>
        /// グループ別設定ファイル名
        /// </summary>
        public const string FILE_NAME_CARGROUP = "CARGROUP.BIN";

        /// <summary>
        /// 設定ファイルのサイズ（8の倍数）
        /// </summary>
        public const int FILE_SIZE_SETTING_WRITE = 1024;

        /// <summary>
        /// 移動保護ファイル名
        /// </summary>
        public const string FILE_NAME_VREC = "VREC_MOV_MNG";

        /// <summary>
        /// 移動保護プロテクトファイル名
        /// </summary>
        public const string FILE_NAME_PRCT = "MOV_PRCT";

        /// <summary>
        /// マイフォルダの動画フォルダ名
        /// </summary>
        public const string MYFOLDER_MOVE_PATH = "createMp4";

        /// <summary>
        /// カメラ角度の小数点以下桁数
        /// </summary>
        public const int CAR_PARAM_ANGLE_DIGITS = 2;
    }
}
