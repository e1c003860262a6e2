/*
 * Generated application settings class that exposes one shared instance, wrapped by
 * ApplicationSettingsBase.Synchronized so that access from several threads is serialized.
 */
namespace DualLedTuning.Properties
{

    #region CDF_DESIGNER
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the class is first used; Default always returns this same object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        public static Settings Default
        {
            get {
                return defaultInstance;
            }
        }
    }
    #endregion CDF_DESIGNER

}
