/*
 * Shows a window titled with the game's name and a single label that reports the game folder, read
 * from the run arguments, as cleaned.
 */
using Cleaner.Infrastructure;
using System.Windows.Forms;

namespace Cleaner.Forms
{
    public class GameCleanForm : Form
    {
        public GameCleanForm(AppSettings appSettings, RunSettings runSettings, Game game)
        {
            Text = game.Name;
            // The setting is optional, so a missing one leaves gameFolder null and the label's
            // folder part empty; quotes around the value are stripped.
            var gameFolder = runSettings.GetValue(appSettings.PathVariables.Steam.GameInstallPath, null, false)?.Trim('\"');
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = string.Format(Localization.Get("Cleaned"), gameFolder) });
        }
    }
}
