/*
 * Loads app settings and command-line settings, picks the BTD6 game entry, sets up localization,
 * and removes mod files from the install path given in the arguments. It then either repairs the
 * game without a window or opens the clean form or the main form.
 */
using Cleaner.Forms;
using Cleaner.Infrastructure;
using Cleaner.Services;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Cleaner_BTD6
{
    public static class Program
    {
        private const string GAME_ID = "BTD6";

        public static void Main(string[] args)
        {
            var appSettings = ResourceLoader.GetAppSettings();
            var runSettings = new RunSettings(args);

            // First throws if no configured game has this Id, so startup stops here.
            var game = appSettings.Games.First(g => g.Id == GAME_ID);
            Localization.Initialize();

            // Clean modded stuff
            ModCleaner.Run(runSettings.GetValue(appSettings.PathVariables.Steam.GameInstallPath, null, false)?.Trim('\"'));

            // If game was run with "repair" argument, only repair
            if (runSettings.HasFlag("repair"))
            {
                // Repair opens no window, so returning skips the visual-style setup below;
                // "repair" also wins over "clean".
                new GameRepairer(appSettings, runSettings, game).RepairGame();
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (runSettings.HasFlag("clean"))
            {
                Application.Run(new GameCleanForm(appSettings, runSettings, game));
            }
            else
            {
                Application.Run(new GameForm(appSettings, runSettings, game));
            }
        }
    }
}
