using System.Resources;

namespace Cleaner.Infrastructure
{
    public static class Localization
    {
        private static ResourceManager resourceManager;

        public static void Initialize()
        {
            resourceManager = new ResourceManager("Cleaner_BTD6.Resources.Strings", typeof(Localization).Assembly);
        }

        // The user's UI language where there is one, else English.
        public static string Get(string name)
        {
            return resourceManager.GetString(name);
        }
    }
}
