/*
 * Holds the fixed strings of the configuration's XML form as read-only application settings, one
 * property per string, all read through the shared synchronized Default instance. The strings fall
 * into three groups: the action names, the two activation type names, and two further names for a
 * target action id and a repeat count. The class is internal, so code outside this library cannot
 * reach it.
 */
namespace InfoLib.Properties
{
    /// <summary>
    /// Names used in the configuration's XML form.
    /// </summary>
    internal sealed class XmlTokens : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized makes the one shared instance usable from several threads.
        /// </summary>
        private static XmlTokens defaultInstance = (XmlTokens)Synchronized(new XmlTokens());

        public static XmlTokens Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The application's configuration file can replace each value, and the DefaultSettingValue
        /// text is used when it does not.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("show-image")]
        public string ActionShowImage
        {
            // The indexer key is the property name, so renaming a property without changing its
            // key makes the lookup throw SettingsPropertyNotFoundException.
            get { return (string)this["ActionShowImage"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("hide-image")]
        public string ActionHideImage
        {
            get { return (string)this["ActionHideImage"]; }
        }

        /// <summary>
        /// The four move actions differ only in direction: left, right, up and down.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("move-image-left")]
        public string ActionMoveImageLeft
        {
            get { return (string)this["ActionMoveImageLeft"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("move-image-right")]
        public string ActionMoveImageRight
        {
            get { return (string)this["ActionMoveImageRight"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("move-image-up")]
        public string ActionMoveImageUp
        {
            get { return (string)this["ActionMoveImageUp"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("move-image-down")]
        public string ActionMoveImageDown
        {
            get { return (string)this["ActionMoveImageDown"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("delay")]
        public string ActionDelay
        {
            get { return (string)this["ActionDelay"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("goto-action")]
        public string ActionGotoAction
        {
            get { return (string)this["ActionGotoAction"]; }
        }

        /// <summary>
        /// Sound has three actions, enabling, disabling and toggling, and each has its own name.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("enable-sound")]
        public string ActionEnableSound
        {
            get { return (string)this["ActionEnableSound"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("disable-sound")]
        public string ActionDisableSound
        {
            get { return (string)this["ActionDisableSound"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("toggle-sound")]
        public string ActionToggleSound
        {
            get { return (string)this["ActionToggleSound"]; }
        }

        /// <summary>
        /// Power and external are the only activation type names defined here.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("power")]
        public string ActivationTypePower
        {
            get { return (string)this["ActivationTypePower"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("external")]
        public string ActivationTypeExternal
        {
            get { return (string)this["ActivationTypeExternal"]; }
        }

        /// <summary>
        /// Unlike the names above, these two carry no Action or ActivationType prefix.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("target-action-id")]
        public string TargetActionId
        {
            get { return (string)this["TargetActionId"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("repeats")]
        public string Repeats
        {
            get { return (string)this["Repeats"]; }
        }
    }
}
