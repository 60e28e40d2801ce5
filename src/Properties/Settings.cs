/*
 * Provides one application settings instance, built in a static initializer and wrapped by
 * Synchronized so that access from several threads is serialized.
 */
namespace ixtevik.Properties {
    using System.CodeDom.Compiler;
    using System.Configuration;
    using System.Runtime.CompilerServices;

    [CompilerGenerated, GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings) Synchronized(new Settings()));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
