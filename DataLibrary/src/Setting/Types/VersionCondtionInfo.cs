using System.Collections.Generic;

namespace DataLibrary.Setting.Types
{
    /// <summary>
    /// ファイルバージョン別条件情報
    /// </summary>
    public class VersionCondtionInfo
    {
        /// <summary>
        /// 時間条件（キー：ファイルバージョン、値：0のとき日本時間に変換する）
        /// </summary>
        public Dictionary<string, int> TimeCondition { get; } = new Dictionary<string, int>();

        /// <summary>
        /// 測地系条件（キー：ファイルバージョン、値：0のとき世界測地系に変換する）
        /// </summary>
        public Dictionary<string, int> GeodeticCondition { get; } = new Dictionary<string, int>();
    }
}
