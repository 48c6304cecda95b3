using System.Configuration;

namespace Smart_Utility.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono saves a setting that still holds its default as an empty value, so Lang reads back
        /// as "" after a restart; assigning each value first makes it save them all.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty p in Properties)
                this[p.Name] = this[p.Name];
            base.Save();
        }
    }
}
