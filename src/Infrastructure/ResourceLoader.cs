/*
 * Deserializes the appsettings.json embedded in the assembly into AppSettings, so configuration
 * travels inside the built program rather than beside it.
 */
using System.Runtime.Serialization.Json;

namespace Cleaner.Infrastructure
{
    public static class ResourceLoader
    {
        public static AppSettings GetAppSettings()
        {
            using (var stream = typeof(ResourceLoader).Assembly.GetManifestResourceStream("Cleaner_BTD6.Resources.appsettings.json"))
            {
                return (AppSettings)new DataContractJsonSerializer(typeof(AppSettings)).ReadObject(stream);
            }
        }
    }
}
