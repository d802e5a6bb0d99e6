/*
 * Data shape that ResourceLoader fills from the embedded JSON: the game list, plus names of run
 * arguments that RunSettings.GetValue looks up to find the game folder and the Steam client.
 */
using System.Collections.Generic;

namespace Cleaner.Infrastructure
{
    public class AppSettings
    {
        public List<Game> Games { get; set; }
        public PathVariables PathVariables { get; set; }
    }

    public class PathVariables
    {
        public SteamPathVariables Steam { get; set; }
    }

    public class SteamPathVariables
    {
        public string GameInstallPath { get; set; }
        public string ClientPath { get; set; }
    }

    public class Game
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public int SteamAppId { get; set; }
    }
}
