using System.Configuration;

namespace TestRecorder.Properties {
    
    internal sealed partial class Settings {
        
        /// <summary>
        /// Mono's settings provider writes a setting that was never set, a default value among
        /// them, as empty, and reads it back as an empty string; giving each value to itself first
        /// makes it written as it is.
        /// </summary>
        public override void Save() {
            foreach (SettingsPropertyValue value in PropertyValues) {
                value.PropertyValue = value.PropertyValue;
            }
            base.Save();
        }
    }
}
