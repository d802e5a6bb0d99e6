/*
 * Runs the command-line repair and the two windows end to end, checking which files survive in a
 * temporary game folder and what the Steam program writes to steam.log. Each test deletes the log
 * first and then polls it, because the launched program writes asynchronously.
 */
using Cleaner.Forms;
using Cleaner.Infrastructure;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Cleaner_BTD6.Tests
{
    // One class: both tests share steam.log.
    public class CleanerTests
    {
        /// <summary>
        /// Resolved against the current directory, so the path is only right when tests run four
        /// levels below the repository root.
        /// </summary>
        private static readonly string SteamPath = Path.GetFullPath("../../../../stubs/steam");

        // The stand-in runs as its own process, so give it a moment to write.
        private static string SteamLog()
        {
            var log = "";
            // Reads up to 50 times, 100 ms apart, until the log ends in a newline; if it never
            // does, the last read, possibly "", is returned.
            for (var i = 0; i < 50 && !log.EndsWith("\n"); i++, Thread.Sleep(100))
                log = File.Exists("steam.log") ? File.ReadAllText("steam.log") : "";
            return log;
        }

        [Fact]
        public void RepairCleansTheGameFolderThenHasSteamValidateIt()
        {
            File.Delete("steam.log");
            // The random parent directory becomes the game folder, created together with its Mods
            // subfolder.
            var game = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Mods")).Parent.FullName;
            foreach (var file in new[] { "Mods/a.dll", "NKHook6.DLL", "FireRate.dll", "x.btd6mod", "lib_burst_generated.dll", "UnityEngine.CoreModule.dll" })
                File.WriteAllText(Path.Combine(game, file), "");

            // Arguments mix letter case and quote the game path, exercising case-insensitive
            // matching and quote trimming.
            Program.Main(new[] { "REPAIR", "GamePath=\"" + game + "\"", "steampath=" + SteamPath });

            // Only these two files may remain: the Mods folder and the other mod files must be
            // gone.
            Assert.Equal(new[] { "lib_burst_generated.dll", "UnityEngine.CoreModule.dll" }, Directory.GetFileSystemEntries(game).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("steam://validate/960090\n", SteamLog());
            // Without a steampath argument, the required lookup must fail with ArgumentException.
            Assert.Throws<ArgumentException>(() => Program.Main(new[] { "repair" }));
        }

        [Fact]
        public void WindowsReportTheFolderAndRepairWithSteam()
        {
            File.Delete("steam.log");
            // Must run before any form is built, because Localization.Get uses the resource
            // manager it creates.
            Localization.Initialize();
            var appSettings = ResourceLoader.GetAppSettings();
            var runSettings = new RunSettings(new[] { "gamepath=/games/btd6", "steampath=" + SteamPath });

            Assert.Equal("Mods were removed from: /games/btd6", new GameCleanForm(appSettings, runSettings, appSettings.Games[0]).Controls.OfType<Label>().Single().Text);
            var form = new GameForm(appSettings, runSettings, appSettings.Games[0]);
            // PerformClick raises Click only for a button that can be selected, which needs the
            // form to be shown.
            form.Show();
            form.Controls.OfType<Button>().Single().PerformClick();
            Assert.Equal("steam://validate/960090\n", SteamLog());
        }
    }
}
