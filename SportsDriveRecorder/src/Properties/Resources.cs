/*
 * Images loaded from embedded PNG resources by name; every property read decodes a new Bitmap.
 */
using System.Drawing;

namespace SportsDriveRecorder.Properties
{
    /// <summary>
    /// 画像リソース（埋め込みリソースのPNGを読み込む）
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each property name is also the resource file name, so renaming a property means renaming
        /// the PNG to match.
        /// </summary>
        internal static Bitmap map_car_icon_red_on_direction_n { get { return Load("map_car_icon_red_on_direction_n"); } }

        internal static Bitmap map_car_icon_blue_on_direction_n { get { return Load("map_car_icon_blue_on_direction_n"); } }

        internal static Bitmap map_car_icon_red_sedan_on_direction_n { get { return Load("map_car_icon_red_sedan_on_direction_n"); } }

        internal static Bitmap map_car_icon_white_van_on_direction_n { get { return Load("map_car_icon_white_van_on_direction_n"); } }

        /// <summary>
        /// The designer sets the meter image, hand image and GPS-off hand image from these
        /// properties.
        /// </summary>
        internal static Bitmap meter { get { return Load("meter"); } }

        internal static Bitmap meter_hand { get { return Load("meter_hand"); } }

        internal static Bitmap meter_hand_gps_off { get { return Load("meter_hand_gps_off"); } }

        /// <summary>
        /// 埋め込みリソースの画像を読み込む
        /// </summary>
        /// <param name="name">リソース名</param>
        /// <returns>画像</returns>
        private static Bitmap Load(string name)
        {
            // The manifest name is the namespace "SportsDriveRecorder.Resources." followed by the
            // name and ".png". A name with no match gives a null stream, and the Bitmap
            // constructor then throws.
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("SportsDriveRecorder.Resources." + name + ".png"))
            {
                return new Bitmap(stream);
            }
        }
    }
}
