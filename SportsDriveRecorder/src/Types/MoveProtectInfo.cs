using System;
using System.Linq;
using System.Text;
using DataLibrary.Util;

namespace SportsDriveRecorder.Types
{
    /// <summary>
    /// 移動保護プロテクト情報（MOV_PRCTの1レコード、512バイト）
    /// <para>0      : 状態 (0x01:登録あり、0x00:情報終了、0xFF:未使用)</para>
    /// <para>1～4   : 日時 (1970/01/01 00:00:00からの秒数、ビッグエンディアン)</para>
    /// <para>5～36  : ファイル名 (ASCII、拡張子・"_M"・"_"を除いたmp4ファイル名、0x00または0xFFで終端)</para>
    /// <para>37～   : 未使用 (0xFF)</para>
    /// </summary>
    class MoveProtectInfo
    {
        /// <summary>ファイル名の開始位置</summary>
        private const int ADDR_FILE_NAME = 5;

        /// <summary>ファイル名の最大バイト数</summary>
        private const int FILE_NAME_LENGTH = 32;

        /// <summary>状態</summary>
        protected readonly byte state;

        public MoveProtectInfo(byte[] data)
        {
            state = data[0];
            DateTime = DataUtility.toDateTime(data, 1);
            FileName = Encoding.ASCII.GetString(data.Skip(ADDR_FILE_NAME).Take(FILE_NAME_LENGTH).TakeWhile(b => b != 0x00 && b != 0xFF).ToArray());
        }

        /// <summary>
        /// 情報が有効か
        /// </summary>
        public bool IsInfoEnable
        {
            get { return state == 0x01; }
        }

        /// <summary>
        /// 日時
        /// </summary>
        public DateTime DateTime { get; }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName { get; }
    }
}
