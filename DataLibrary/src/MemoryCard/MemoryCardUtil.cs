/*
 * Converts coordinates from the Japanese geodetic datum to WGS84 with a simplified formula,
 * working in degrees and returning values in the same 100-millisecond units as the input.
 */
using System;

namespace DataLibrary.MemoryCard
{
    /// <summary>
    /// メモリーカードユーティリティ
    /// </summary>
    public static class MemoryCardUtil
    {
        /// <summary>
        /// 日本測地系の経度・緯度を世界測地系（WGS84）に変換する（国土地理院の簡易換算式）
        /// </summary>
        /// <param name="longitude">経度（日本測地系、100msec単位）</param>
        /// <param name="latitude">緯度（日本測地系、100msec単位）</param>
        /// <returns>経度・緯度（世界測地系、100msec単位）</returns>
        public static (int Longitude, int Latitude) ConvStringCoordJ2W(int longitude, int latitude)
        {
            // 100msec単位 = 1/36000度
            double lon = longitude / 36000d;
            // Both inputs are divided by 36000 to get degrees, so 5040000 becomes 140.0.
            double lat = latitude / 36000d;

            // Each output is the input plus a linear correction built from both latitude and
            // longitude.
            double latW = lat - 0.00010695 * lat + 0.000017464 * lon + 0.0046017;
            double lonW = lon - 0.000046038 * lat - 0.000083043 * lon + 0.010040;

            // Rounds to the nearest unit, not truncating, and returns longitude first.
            return ((int)Math.Round(lonW * 36000d), (int)Math.Round(latW * 36000d));
        }
    }
}
