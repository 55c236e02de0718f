namespace DataLibrary.MemoryCard.Types
{
    /// <summary>
    /// 運転情報Type（Type1,Type2から変換した型式）
    /// </summary>
    public enum DriveInfoType
    {
        /// <summary>未定義</summary>
        None = 0,

        /// <summary>データフォーマット_01（通過イベント情報）</summary>
        PassEvent = 1,

        /// <summary>Type1=0x14,Type2=0x00</summary>
        Type14 = 14,

        /// <summary>Type1=0x14,Type2=0x02</summary>
        Type15 = 15,

        /// <summary>サンプリング（速度）Type1=0x81</summary>
        SamplingSpeed = 81,

        /// <summary>データフォーマット_83（ドラレコ発動状態情報）サンプリング（エンジン回転数）Type1=0x83</summary>
        SamplingEngineSpeed = 83,

        /// <summary>サンプリング（X方向のG）Type1=0x85</summary>
        SamplingGx = 85,

        /// <summary>サンプリング（Y方向のG）Type1=0x84,Type2=0x00</summary>
        SamplingGy = 8400,
    }
}
