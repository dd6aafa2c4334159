/*
 * Most tests open the settings dialog from the panel with InSettings, switch to one tab, edit its
 * controls and close it. They then check Config, Program.DataSource or the world built by a later
 * Init. Rejected text turns its box coral and leaves the stored value as it was. The action
 * parameter test points Config.actionParametersPath at a temporary copy and, in finally, restores
 * the path and the three costs it changes. The species file test shows the species page as a form
 * of its own and calls its private save and load methods through Call.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Herbal.Model;
using Herbal.Model.Rules;
using Xunit;

namespace Herbal.Tests
{
    /// <summary>
    /// The settings dialog as the panel opens it, one test a page, and the rules its pages rest on.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Opens Settings as a modal dialog from the panel's button, selects the tab page, runs
        /// script on the dialog and then presses btnClose. In the tests below, page 0 holds the
        /// species settings, 1 the reporting options and 2 the action parameters.
        /// </summary>
        private static void InSettings(PanelForm panel, int page, Action<Form> script)
        {
            App.Modal(form => form is Settings, () => App.Click(panel, "btnSettings"), settings =>
            {
                App.Find<TabControl>(settings, "tabControl1").SelectedIndex = page;
                script(settings);
                App.Click(settings, "btnClose");
            });
        }

        [Fact]
        public void SpeciesPageAppliesValidNumbersOnlyAndInitSpawnsTheSpecies()
        {
            App.Start(panel =>
            {
                InSettings(panel, 0, settings =>
                {
                    ListBox species = App.Find<ListBox>(settings, "lBoxAllSpecies");
                    // Selecting -1 before 0 ensures the selection actually changes, so the page
                    // loads the first species into its boxes even if it was already selected.
                    species.SelectedIndex = -1;
                    species.SelectedIndex = 0;
                    TextBox genes = App.Find<TextBox>(settings, "tBoxGeneCount");
                    // A non-numeric gene count is refused: the box turns coral and the species
                    // keeps its gene count of 100.
                    genes.Text = "ten";
                    App.Click(settings, "btnApply");
                    Assert.Equal(Color.Coral, genes.BackColor);
                    Assert.Equal(100, Program.DataSource.ListOfSpecies[0].GeneCount);

                    genes.Text = "10";
                    App.Find<TextBox>(settings, "tBoxSpeciesCount").Text = "30";
                    App.Click(settings, "btnApply");
                });
                // Init now builds only the 30 organisms set here, each with 10 genes.
                App.Click(panel, "btnInit");
                Assert.Equal(30, Control.universe.Organisms.Count);
                Assert.All(Control.universe.Organisms, organism => Assert.Equal(10, ((RuleBasedDNA)organism.Dna).Genes.Count));
            });
        }

        [Fact]
        public void ReportingPageSavesWhenLeftAndTheNextReportFollowsIt()
        {
            App.Start(panel =>
            {
                App.Click(panel, "btnInit");
                InSettings(panel, 1, settings =>
                {
                    // Unchecking food count reaches Config when the dialog closes. The report of
                    // the run started next drops the Food count column but keeps Population size.
                    App.Find<CheckBox>(settings, "cBoxFoodCount").Checked = false;
                });
                Assert.False(Config.foodCount);
                App.Click(panel, "btnStart");
                App.WaitFor(() => Control.universe.Ticks >= 25);
            });
            string header = File.ReadAllLines(Config.reportFilepath)[0];
            Assert.DoesNotContain("Food count", header);
            Assert.Contains("Population size", header);
        }

        [Fact]
        public void ActionParametersPageReadsTheFileAndAppliesAndWritesChanges()
        {
            // The action file is copied to a unique temporary path with ActionMove's cost set to
            // 9, so the program loads the copy and the real file is left unchanged.
            string original = Config.actionParametersPath;
            XmlDocument file = new XmlDocument();
            file.Load(original);
            file.DocumentElement["ActionMove"]["EnergyCost"].InnerText = "9";
            Config.actionParametersPath = Path.Combine(Path.GetTempPath(), "Herbal actions " + Guid.NewGuid() + ".xml");
            file.Save(Config.actionParametersPath);
            try
            {
                App.Start(panel =>
                {
                    InSettings(panel, 2, settings =>
                    {
                        ListBox actions = App.Find<ListBox>(settings, "listBox1");
                        TextBox cost = App.Find<TextBox>(settings, "textBox1");
                        // Entry 0 shows ActionMove's cost from the copy. The cost typed for entry
                        // 1 belongs to ActionMove2, whose XML element is named ActionMoveAlt.
                        actions.SelectedIndex = 0;
                        Assert.Equal("9", cost.Text);
                        actions.SelectedIndex = 1;
                        cost.Text = "7";
                    });
                    // Closed by the window itself, not by the Close button; a number past the int
                    // range only turns the box coral.
                    App.Modal(form => form is Settings, () => App.Click(panel, "btnSettings"), settings =>
                    {
                        App.Find<TabControl>(settings, "tabControl1").SelectedIndex = 2;
                        // Entry 2 is ActionWait, whose cost ends up as 5.
                        App.Find<ListBox>(settings, "listBox1").SelectedIndex = 2;
                        TextBox cost = App.Find<TextBox>(settings, "textBox1");
                        cost.Text = "99999999999";
                        Assert.Equal(Color.Coral, cost.BackColor);
                        cost.Text = "5";
                    });
                });
                // The costs typed in both sessions reached the action singletons, and the file's
                // ActionMoveAlt entry now holds 7.
                Assert.Equal(9, ActionMove.Instance.EnergyCost);
                Assert.Equal(7, ActionMove2.Instance.EnergyCost);
                Assert.Equal(5, ActionWait.Instance.EnergyCost);
                file.Load(Config.actionParametersPath);
                Assert.Equal("7", file.DocumentElement["ActionMoveAlt"]["EnergyCost"].InnerText);
            }
            finally
            {
                // Puts back the path and the costs changed here, so later tests start from the
                // Config values.
                Config.actionParametersPath = original;
                ActionMove.Instance.EnergyCost = Config.actionMoveEnergyCost;
                ActionMove2.Instance.EnergyCost = Config.actionMoveAltEnergyCost;
                ActionWait.Instance.EnergyCost = Config.actionWaitEnergyCost;
            }
        }

        [Fact]
        public void SpeciesSavedToXmlLoadsBackAsANewSpecies()
        {
            // Species 0 is changed to 12 genes and one available condition fewer; the loaded
            // species must carry these values.
            App.Reset();
            Species saved = Program.DataSource.ListOfSpecies[0];
            saved.GeneCount = 12;
            saved.AvailableConditions.RemoveAt(0);
            string path = Path.Combine(Path.GetTempPath(), "Herbal species " + Guid.NewGuid() + ".xml");
            using (SpeciesSettings page = new SpeciesSettings())
            {
                // The page is shown on its own, outside the Settings dialog.
                page.Show();
                ListBox species = App.Find<ListBox>(page, "lBoxAllSpecies");
                species.SelectedIndex = -1;
                species.SelectedIndex = 0;
                // An age variance of zero is allowed, so Save asks for the file.
                App.Find<TextBox>(page, "tBoxAgeVariance").Text = "0";
                // The button's save dialog is dismissed at once. The file is then written and read
                // straight through the page's private methods, at a path the test chooses.
                App.Modal(form => form.Text == "Save species setting", () => App.Click(page, "btnSaveToFile"), dialog => { });
                Call(page, "saveSpeciesToFile", path);
                Call(page, "loadSpeciesFromFile", path);
            }
            // Loading adds a second species with the next id, 2, instead of replacing the first,
            // and it matches the saved gene count, conditions and actions.
            Assert.Equal(2, Program.DataSource.ListOfSpecies.Count);
            Species loaded = Program.DataSource.ListOfSpecies[1];
            Assert.Equal(2, loaded.Id);
            Assert.Equal(12, loaded.GeneCount);
            Assert.Equal(saved.AvailableConditions, loaded.AvailableConditions);
            Assert.Equal(saved.AvailableActions, loaded.AvailableActions);
        }

        [Fact]
        public void RemovingASpeciesRemovesItsPopulationAndSpawnAreaToo()
        {
            App.Start(panel =>
            {
                // With three species in the list, removing index 1 takes out the middle one.
                Program.DataSource.addDefaultSpecies(2);
                Program.DataSource.addDefaultSpecies(3);
                InSettings(panel, 0, settings =>
                {
                    App.Find<ListBox>(settings, "lBoxAllSpecies").SelectedIndex = 1;
                    App.Click(settings, "btnRemoveSpecies");
                });
                // Without the middle species the rest still run: their organisms read the
                // counters that Init seeds.
                App.Click(panel, "btnInit");
                // A single tick with the two remaining species must run without throwing.
                Control.universe.Tick();
                InSettings(panel, 0, settings =>
                {
                    // Two more presses remove the two species that are left.
                    App.Click(settings, "btnRemoveSpecies");
                    App.Click(settings, "btnRemoveSpecies");
                });
            });
            // The species list, the population sizes and the spawn areas are emptied together, as
            // parallel lists.
            Assert.Empty(Program.DataSource.ListOfSpecies);
            Assert.Empty(Program.DataSource.ListOfPopulationsSize);
            Assert.Empty(Program.DataSource.ListOfSpawnAreas);
        }

        private static void Call(object owner, string method, params object[] arguments)
        {
            // Looks up a non-public instance method by name and calls it on owner with the given
            // arguments.
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, arguments);
        }
    }
}
