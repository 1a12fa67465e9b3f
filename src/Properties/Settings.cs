/*
 * Strongly typed user settings over ApplicationSettingsBase, reached through one synchronized
 * shared instance; mainSplitterDist defaults to 500 and is stored under its own name as key.
 */
using System;
using System.Configuration;

namespace AVFunnySpace.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("500")]
        public int mainSplitterDist
        {
            get { return (int)this["mainSplitterDist"]; }
            set { this["mainSplitterDist"] = value; }
        }
    }
}
