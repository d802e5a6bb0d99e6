using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Cleaner_BTD6
{
    internal class ModCleaner
    {
        internal static void Run(string gameFolderPath)
        {
            // A null, blank or missing folder returns without doing anything, so callers may pass
            // the raw, possibly absent argument.
            if (string.IsNullOrWhiteSpace(gameFolderPath) || !Directory.Exists(gameFolderPath))
                return;

            string modsDir = Path.Combine(gameFolderPath, "Mods");
            if (Directory.Exists(modsDir))
            {
                try
                {
                    // Recursive delete; any failure is ignored so the library scan below still
                    // runs.
                    Directory.Delete(modsDir, true);
                }
                catch { }
            }

            var rootDir = new DirectoryInfo(gameFolderPath);
            // This scans every subfolder and runs after the Mods deletion, so files already
            // removed with it are not visited.
            foreach (var file in rootDir.EnumerateFiles("*.*", SearchOption.AllDirectories))
            {
                if (IsModdingLibrary(file))
                {
                    try
                    {
                        File.Delete(file.FullName);
                    }
                    catch { }
                }
            }
        }

        private static bool IsModdingLibrary(FileInfo fileInfo)
        {
            var comp = StringComparison.OrdinalIgnoreCase;
            if (fileInfo.Extension.Equals(".dll", comp))
            {
                // guess if its a dll related to btd6 modding
                var name = fileInfo.Name;
                // A keyword flags the file only as a whole word of its name (FireRate, Mod_Helper),
                // in any case and maybe plural, so CoreModule or burst_generated stay.
                if (Regex.IsMatch(name, @"(?:(?<![A-Za-z])|(?=[A-Z]))(?i:mod|cheat|speed|hack|rate|nkhook|hot)s?(?![a-z])"))
                {
                    return true;
                }
            }

            // .btd6mod files are deleted whatever their name.
            return fileInfo.Extension.Equals(".btd6mod", comp);
        }
    }
}
