/*
 * Holds per-user settings persisted through the .NET application settings system: a stored size,
 * which screen edge to use and a fixed flag, each read and written by key through the base class
 * indexer.
 */
using System.Configuration;

namespace MovingPanel.Properties
{
    public sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = new Settings();

        [UserScopedSetting, DefaultSettingValue("0")]
        public int width
        {
            // The key string must match the property name, since the indexer looks the setting up
            // by it.
            get { return (int)this["width"]; }
            set { this["width"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int height
        {
            get { return (int)this["height"]; }
            set { this["height"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool LeftSide
        {
            get { return (bool)this["LeftSide"]; }
            set { this["LeftSide"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Fixed
        {
            get { return (bool)this["Fixed"]; }
            set { this["Fixed"] = value; }
        }
    }
}
