namespace MainForm.Properties
{
    /// <summary>
    /// The user settings FormMain saves between runs.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CsvFilePath
        {
            get
            {
                return ((string)(this["CsvFilePath"]));
            }
            set
            {
                this["CsvFilePath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MultivalueDelimiter
        {
            get
            {
                return ((string)(this["MultivalueDelimiter"]));
            }
            set
            {
                this["MultivalueDelimiter"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SqlServerName
        {
            get
            {
                return ((string)(this["SqlServerName"]));
            }
            set
            {
                this["SqlServerName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SqlConnectionString
        {
            get
            {
                return ((string)(this["SqlConnectionString"]));
            }
            set
            {
                this["SqlConnectionString"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SqlUserName
        {
            get
            {
                return ((string)(this["SqlUserName"]));
            }
            set
            {
                this["SqlUserName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SqlPassword
        {
            get
            {
                return ((string)(this["SqlPassword"]));
            }
            set
            {
                this["SqlPassword"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SqlDatabase
        {
            get
            {
                return ((string)(this["SqlDatabase"]));
            }
            set
            {
                this["SqlDatabase"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SqlTable
        {
            get
            {
                return ((string)(this["SqlTable"]));
            }
            set
            {
                this["SqlTable"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SourceDataFormat
        {
            get
            {
                return ((int)(this["SourceDataFormat"]));
            }
            set
            {
                this["SourceDataFormat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SourceDateFormat
        {
            get
            {
                return ((int)(this["SourceDateFormat"]));
            }
            set
            {
                this["SourceDateFormat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FileAttachmentOption
        {
            get
            {
                return ((int)(this["FileAttachmentOption"]));
            }
            set
            {
                this["FileAttachmentOption"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SqlAuthenticationMode
        {
            get
            {
                return ((int)(this["SqlAuthenticationMode"]));
            }
            set
            {
                this["SqlAuthenticationMode"] = value;
            }
        }
    }
}
