using System.CodeDom.Compiler;
using System.Configuration;

namespace NetShop.Synch.Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")] 
    internal sealed class Settings: ApplicationSettingsBase {
         public static Settings Default {
            get { return defaultInstance; }
        }

        public Settings()
        {
        }


        private static Settings defaultInstance = ((Settings)(Synchronized(new Settings())));
    }
}
