/*
 * Holds per-user application settings on top of ApplicationSettingsBase, reached through the one
 * synchronized instance returned by Default. Each property reads and writes the base indexer under
 * a key spelled exactly like the property, and casts the stored object back to the declared type.
 * When nothing is stored yet, the DefaultSettingValue attribute supplies the value: False for the
 * eight bool flags, an empty string for the two paths and 0 for mapCarMarker. Assigning a property
 * changes only the in-memory value; it is written to the user's configuration only when Save is
 * called on the instance.
 */
namespace SportsDriveRecorder.Properties
{
    /// <summary>
    /// アプリ設定（ユーザー設定、既定値はDefaultSettingValue）
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the new instance so that calls from several threads are serialized;
        /// every caller shares this one object and its unsaved changes.
        /// </summary>
        private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        /// <summary>
        /// Returns the same shared instance on every call; no new Settings object is created here.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool expDlgDatetimeCapture
        {
            // The indexer key must match the property name exactly, or the lookup throws; the cast
            // fails if the stored value is not a bool.
            get { return ((bool)(this["expDlgDatetimeCapture"])); }
            set { this["expDlgDatetimeCapture"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool expDlgSpeedCapture
        {
            get { return ((bool)(this["expDlgSpeedCapture"])); }
            set { this["expDlgSpeedCapture"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool expDlgAccelerationCapture
        {
            get { return ((bool)(this["expDlgAccelerationCapture"])); }
            set { this["expDlgAccelerationCapture"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool expDlgPointCapture
        {
            get { return ((bool)(this["expDlgPointCapture"])); }
            set { this["expDlgPointCapture"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool expDlgDatetimeCut
        {
            get { return ((bool)(this["expDlgDatetimeCut"])); }
            set { this["expDlgDatetimeCut"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool expDlgSpeedCut
        {
            get { return ((bool)(this["expDlgSpeedCut"])); }
            set { this["expDlgSpeedCut"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool expDlgAccelerationCut
        {
            get { return ((bool)(this["expDlgAccelerationCut"])); }
            set { this["expDlgAccelerationCut"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool expDlgPointCut
        {
            get { return ((bool)(this["expDlgPointCut"])); }
            set { this["expDlgPointCut"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pathMyFolderDisp
        {
            // An empty default means the path is unset until something assigns it.
            get { return ((string)(this["pathMyFolderDisp"])); }
            set { this["pathMyFolderDisp"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pathMyFolder
        {
            get { return ((string)(this["pathMyFolder"])); }
            set { this["pathMyFolder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int mapCarMarker
        {
            // The stored object is unboxed, so it must be an int; the default of 0 comes from the
            // attribute text "0".
            get { return ((int)(this["mapCarMarker"])); }
            set { this["mapCarMarker"] = value; }
        }
    }
}
