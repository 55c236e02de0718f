using System;
using System.Linq;

namespace DataLibrary.Util
{
    /// <summary>
    /// バイナリデータ変換ユーティリティ（多バイト値はビッグエンディアン）
    /// </summary>
    public static class DataUtility
    {
        /// <summary>
        /// 1970/01/01 00:00:00
        /// </summary>
        private static readonly DateTime BaseTime = new DateTime(1970, 1, 1, 0, 0, 0);

        /// <summary>
        /// バイト列を区切りなしの16進文字列に変換する（例 0x25 → "25"）
        /// </summary>
        /// <param name="data">バイト列</param>
        /// <param name="start">開始位置</param>
        /// <param name="len">バイト数</param>
        /// <returns>16進文字列</returns>
        public static string toHexString(byte[] data, int start, int len)
        {
            return BitConverter.ToString(data, start, len).Replace("-", string.Empty);
        }

        /// <summary>
        /// 4バイトをUInt32に変換する
        /// </summary>
        /// <param name="data">バイト列</param>
        /// <param name="start">開始位置</param>
        /// <returns>値</returns>
        public static UInt32 toUInt32(byte[] data, int start)
        {
            return (UInt32)(data[start] << 24 | data[start + 1] << 16 | data[start + 2] << 8 | data[start + 3]);
        }

        /// <summary>
        /// 2バイトをshortに変換する
        /// </summary>
        /// <param name="data">バイト列</param>
        /// <param name="start">開始位置</param>
        /// <returns>値</returns>
        public static short toShort(byte[] data, int start)
        {
            return (short)(data[start] << 8 | data[start + 1]);
        }

        /// <summary>
        /// 1バイトを取得する
        /// </summary>
        /// <param name="data">バイト列</param>
        /// <param name="start">位置</param>
        /// <returns>値</returns>
        public static byte toByte(byte[] data, int start)
        {
            return data[start];
        }

        /// <summary>
        /// 4バイト（1970/01/01 00:00:00からの秒数）を日時に変換する
        /// </summary>
        /// <param name="data">バイト列</param>
        /// <param name="start">開始位置</param>
        /// <returns>日時</returns>
        public static DateTime toDateTime(byte[] data, int start)
        {
            return BaseTime.AddSeconds(toUInt32(data, start));
        }

        /// <summary>
        /// 4バイト（1970/01/01 00:00:00からの秒数）を日本時間（+9時間）の日時に変換する
        /// </summary>
        /// <param name="data">バイト列</param>
        /// <param name="start">開始位置</param>
        /// <returns>日時（日本時間）</returns>
        public static DateTime toDateTimeJST(byte[] data, int start)
        {
            return toDateTime(data, start).AddHours(9);
        }

        /// <summary>
        /// 10進数字のみの文字列か判定する（例 "25" → true、"1A" → false）
        /// </summary>
        /// <param name="value">文字列</param>
        /// <returns>判定結果</returns>
        public static bool IsNumeric(string value)
        {
            return !string.IsNullOrEmpty(value) && value.All(c => c >= '0' && c <= '9');
        }

        /// <summary>
        /// BCDを数値に変換する（例 0x25 → 25）
        /// </summary>
        /// <param name="bcd">BCD</param>
        /// <returns>数値</returns>
        public static int bcd2Num(byte bcd)
        {
            return (bcd >> 4) * 10 + (bcd & 0x0F);
        }

        /// <summary>
        /// 16進4桁のGを符号付き16ビットの10進数に変換する
        /// </summary>
        /// <param name="hex">16進4桁</param>
        /// <returns>10進数</returns>
        public static short ConvertToDecimalG(string hex)
        {
            return Convert.ToInt16(hex, 16);
        }

        /// <summary>
        /// 16進文字列をバイト列に変換する（例 "0123" → {0x01, 0x23}）
        /// </summary>
        /// <param name="hex">16進文字列</param>
        /// <returns>バイト列</returns>
        public static byte[] hexToByte(string hex)
        {
            byte[] ret = new byte[hex.Length / 2];
            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return ret;
        }
    }
}
