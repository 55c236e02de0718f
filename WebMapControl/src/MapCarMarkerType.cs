/*
 * Lists four marker choices, implicitly numbered 0 through 3.
 */
namespace WebMapControl
{
    /// <summary>
    /// 自車位置マークの種別
    /// </summary>
    public enum MapCarMarkerType
    {
        /// <summary>
        /// Being 0, Default is what an unassigned field holds.
        /// </summary>
        Default,
        Type1,
        Type2,
        Type3,
    }
}
