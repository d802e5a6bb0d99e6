/*
 * Extends the cleaned-folder window with a Repair button docked at the bottom, which hands the
 * game's Steam validation to GameRepairer using the same settings the base form received.
 */
using Cleaner.Infrastructure;
using Cleaner.Services;
using System.Windows.Forms;

namespace Cleaner.Forms
{
    public class GameForm : GameCleanForm
    {
        public GameForm(AppSettings appSettings, RunSettings runSettings, Game game)
            : base(appSettings, runSettings, game)
        {
            var repairButton = new Button { Dock = DockStyle.Bottom, Text = Localization.Get("Repair") };
            // A new repairer is built on each click; if the Steam client path argument is missing,
            // the ArgumentException surfaces from this handler.
            repairButton.Click += (sender, e) => new GameRepairer(appSettings, runSettings, game).RepairGame();
            Controls.Add(repairButton);
        }
    }
}
