namespace SportsDriveRecorder.Types
{
    /// <summary>
    /// 移動保護情報（VREC_MOV_MNGの1レコード、80バイト）
    /// <para>0      : 状態 (0x01:登録あり、0x00:情報終了、0xFF:未使用)</para>
    /// <para>1～4   : 日時 (1970/01/01 00:00:00からの秒数、ビッグエンディアン)</para>
    /// <para>5～36  : ファイル名 (ASCII、拡張子・"_M"・"_"を除いたmp4ファイル名、0x00または0xFFで終端)</para>
    /// <para>37～79 : 未使用 (0xFF)</para>
    /// </summary>
    class VrecMoveManagerInfo : MoveProtectInfo
    {
        public VrecMoveManagerInfo(byte[] data) : base(data)
        {
        }

        /// <summary>
        /// 読込終了か（情報終了または未使用）
        /// </summary>
        public bool IsReadStopFlag
        {
            get { return state == 0x00 || state == 0xFF; }
        }
    }
}
