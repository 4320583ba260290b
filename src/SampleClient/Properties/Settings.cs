using System.Collections.Specialized;
using System.Configuration;

namespace SampleClient.Properties
{
    /// <summary>
    /// The user's settings, saved with Save(). The default folders are full paths (rooted on the
    /// current drive on Windows), so that the paths joined to them with backslashes stay whole.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono writes every setting that was not assigned in this run as an empty value, so each
        /// one is given its own value first.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            base.Save();
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool UnicodeEncoding
        {
            get { return (bool)this["UnicodeEncoding"]; }
            set { this["UnicodeEncoding"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>/tmp/PTBurnTests</string>\r\n</ArrayOfString>")]
        public StringCollection TestJobLocations
        {
            get { return (StringCollection)this["TestJobLocations"]; }
            set { this["TestJobLocations"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("/tmp/PTBurnTests")]
        public string TestJobPath
        {
            get { return (string)this["TestJobPath"]; }
            set { this["TestJobPath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("/tmp/PTBurnTestResults")]
        public string TestResultPath
        {
            get { return (string)this["TestResultPath"]; }
            set { this["TestResultPath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1000")]
        public int StatusUpdateTiming
        {
            get { return (int)this["StatusUpdateTiming"]; }
            set { this["StatusUpdateTiming"] = value; }
        }
    }
}
