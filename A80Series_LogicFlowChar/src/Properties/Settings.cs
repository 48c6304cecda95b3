using System.Configuration;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Smart_Utility")]

namespace A80Series_LogicFlowChar.Properties
{
    /// <summary>
    /// User settings of the editor: the folder of the last opened .iop file.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string BinFilePath
        {
            get { return (string)this["BinFilePath"]; }
            set { this["BinFilePath"] = value; }
        }
    }
}
