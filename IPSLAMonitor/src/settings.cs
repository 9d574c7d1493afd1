/*
 * Per-user settings kept through ApplicationSettingsBase. Each property reads and writes the base
 * indexer under its own name. Its DefaultSettingValue text, converted to the property's type,
 * applies until the user has a saved value. Default is the one shared instance, and changes
 * persist only when Save is called on it.
 */
using System.Configuration;

namespace IPSLAMonitor
{
    /// <summary>
    /// The user's settings. Round-trip thresholds are in milliseconds; Transparency is a percentage,
    /// where 100 is opaque.
    /// </summary>
    internal sealed class settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized marks this instance as synchronized and returns it, so the cast keeps the
        /// same object and access through the indexer is locked.
        /// </summary>
        private static settings defaultInstance = (settings)Synchronized(new settings());

        public static settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The default is empty text, so no host is set until the user enters one.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string HostAddr
        {
            // The key must spell the property name exactly, or the indexer throws
            // SettingsPropertyNotFoundException.
            get { return (string)this["HostAddr"]; }
            set { this["HostAddr"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Initialized
        {
            // The default "False" is converted to a bool on first use, so the unboxing cast holds.
            get { return (bool)this["Initialized"]; }
            set { this["Initialized"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool StartInSystray
        {
            get { return (bool)this["StartInSystray"]; }
            set { this["StartInSystray"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool TopMost
        {
            get { return (bool)this["TopMost"]; }
            set { this["TopMost"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool WinStartup
        {
            get { return (bool)this["WinStartup"]; }
            set { this["WinStartup"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("85")]
        public int Transparency
        {
            get { return (int)this["Transparency"]; }
            set { this["Transparency"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool TransparencyOn
        {
            get { return (bool)this["TransparencyOn"]; }
            set { this["TransparencyOn"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int EchoRTT_Warn
        {
            get { return (int)this["EchoRTT_Warn"]; }
            set { this["EchoRTT_Warn"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("300")]
        public int EchoRTT_Critical
        {
            // The key here ends in _Critical, while the TCP, DNS and HTTP keys end in _Crit; each
            // key has to match its own property.
            get { return (int)this["EchoRTT_Critical"]; }
            set { this["EchoRTT_Critical"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int TCPConnect_Warn
        {
            get { return (int)this["TCPConnect_Warn"]; }
            set { this["TCPConnect_Warn"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("300")]
        public int TCPConnect_Crit
        {
            get { return (int)this["TCPConnect_Crit"]; }
            set { this["TCPConnect_Crit"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int DNSResolutionTime_Warn
        {
            get { return (int)this["DNSResolutionTime_Warn"]; }
            set { this["DNSResolutionTime_Warn"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("300")]
        public int DNSResolutionTime_Crit
        {
            get { return (int)this["DNSResolutionTime_Crit"]; }
            set { this["DNSResolutionTime_Crit"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("500")]
        public int HTTP_Warn
        {
            get { return (int)this["HTTP_Warn"]; }
            set { this["HTTP_Warn"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1500")]
        public int HTTP_Crit
        {
            get { return (int)this["HTTP_Crit"]; }
            set { this["HTTP_Crit"] = value; }
        }
    }
}
