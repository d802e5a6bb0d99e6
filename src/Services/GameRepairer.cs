/*
 * Launches the Steam client with a validate link for the game's Steam app id, locating the client
 * through a required run argument named in the app settings, and returns without waiting for
 * Steam.
 */
using Cleaner.Infrastructure;
using System.Diagnostics;

namespace Cleaner.Services
{
    public class GameRepairer
    {
        private readonly AppSettings appSettings;
        private readonly RunSettings runSettings;
        private readonly Game game;

        public GameRepairer(AppSettings appSettings, RunSettings runSettings, Game game)
        {
            this.appSettings = appSettings;
            this.runSettings = runSettings;
            this.game = game;
        }

        public void RepairGame()
        {
            // Being required, a missing client path throws before any process starts; surrounding
            // quotes are stripped so a quoted argument still resolves to a launchable path.
            var steamPath = runSettings.GetValue(appSettings.PathVariables.Steam.ClientPath, null, true).Trim('\"');
            // Steam repairs on its own: no waiting.
            Process.Start(steamPath, "steam://validate/" + game.SteamAppId);
        }
    }
}
