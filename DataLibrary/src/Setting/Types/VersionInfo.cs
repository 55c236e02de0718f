namespace DataLibrary.Setting.Types
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    public static class VersionInfo
    {
        /// <summary>
        /// Gのバイナリ値（0.01G単位）をGに変換する
        /// </summary>
        /// <param name="binaryG">Gのバイナリ値</param>
        /// <returns>G</returns>
        public static double BinaryToGValue(short binaryG)
        {
            return binaryG / 100.0d;
        }
    }
}
