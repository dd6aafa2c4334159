/*
 * Each test drives the running program through its windows and then checks the model behind them:
 * Control.universe for organisms, food, ticks and the map, Program.DataSource for species and
 * heroes, and Config for settings and the report path. Before starting a run or using a tool, a
 * test presses btnInit to build a world. It then presses buttons, sets controls or raises
 * protected handlers by name. Effects that arrive on a later tick or after a map click are awaited
 * with App.WaitFor rather than asserted at once. Report files are read only after App.Start has
 * returned.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Herbal.Model;
using Herbal.Visualization;
using Xunit;

namespace Herbal.Tests
{
    /// <summary>
    /// One test a job of the program, each started from Program.Main and driven through its windows.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void StartShowsTheMapWindowAndThePanel()
        {
            App.Start(panel =>
            {
                Assert.True(panel.Visible);
                Assert.True(App.GameWindow().Visible);
                Assert.NotNull(App.GameWindow().Icon);
            });
        }

        [Fact]
        public void InitBuildsTheWorldAndEnablesTheRun()
        {
            App.Start(panel =>
            {
                App.Click(panel, "btnInit");
                // Init with the default settings gives 400 organisms and 500 pieces of food. The
                // run can be started only after it, and the tools window opens alongside it.
                Assert.Equal(400, Control.universe.Organisms.Count);
                Assert.Equal(500, Control.universe.FoodCount);
                Assert.True(App.Find<Button>(panel, "btnStart").Enabled);
                Assert.True(App.OpenForm<ToolsForm>().Visible);

                // With the species list emptied, a second Init shows a dialog titled Warning,
                // which is dismissed untouched, and the world built earlier is kept. Assert.Same
                // compares references, so even an equal new world would fail the test.
                Program.DataSource.ListOfSpecies.Clear();
                Universe before = Control.universe;
                App.Modal(form => form.Text == "Warning", () => App.Click(panel, "btnInit"), warning => { });
                Assert.Same(before, Control.universe);
            });
        }

        [Fact]
        public void StartRunsUntilPauseWritesTheReport()
        {
            App.Start(panel =>
            {
                App.Click(panel, "btnInit");
                App.Click(panel, "btnStart");
                // The run is paused by pressing btnStart again once 45 ticks have passed. The tick
                // box needs only 40, so it may trail the universe's count by up to five ticks.
                App.WaitFor(() => Control.universe.Ticks >= 45);
                App.Click(panel, "btnStart");
                Assert.True(int.Parse(App.Find<TextBox>(panel, "txtBoxTickNumber").Text) >= 40);
            });
            // The report is semicolon separated, with Tick number as the first header column and
            // at least two data rows beneath it.
            string[] report = File.ReadAllLines(Config.reportFilepath);
            string[] columns = report[0].Split(';');
            Assert.Equal("Tick number", columns[0]);
            Assert.True(report.Length >= 3);
            // Each of the two counters must be positive in some row, which shows that the
            // turn-left action and the free-tile-left condition were counted during the run. A
            // column absent from the header gives index -1, and indexing with it throws and fails
            // the test.
            foreach (string column in new string[] { "All Turn left executions count", "See free tile to the left evaluations count" })
            {
                int index = Array.IndexOf(columns, column);
                Assert.Contains(report.Skip(1), row => float.Parse(row.Split(';')[index]) > 0);
            }
        }

        [Fact]
        public void VisualizationSwitchPeriodAndDelayReachTheRun()
        {
            App.Start(panel =>
            {
                App.Click(panel, "btnInit");
                TrackBar period = App.Find<TrackBar>(panel, "trbVisualizationPeriod");
                // Setting Value in code raises ValueChanged but not Scroll, so OnScroll is raised
                // by hand to reach the panel's handler.
                period.Value = 5;
                App.Raise(period, "OnScroll", EventArgs.Empty);
                // The first press turns drawing off, and the universe no longer waits for it
                // (DO_NOT_WAIT_FOR_SIMULATION). The second press turns drawing back on, and the
                // period of 5 chosen above takes effect.
                App.Click(panel, "btnVisualization");
                Assert.False(Program.visualization.Visualize);
                Assert.Equal(Config.DO_NOT_WAIT_FOR_SIMULATION, Control.universe.TicksTillNextVisualization);
                App.Click(panel, "btnVisualization");
                Assert.True(Program.visualization.Visualize);
                Assert.Equal(5, Control.universe.TicksTillNextVisualization);

                // The delay slider writes straight into Config.simulationDelay, and a run started
                // with a delay of 20 must still reach 10 ticks.
                TrackBar delay = App.Find<TrackBar>(panel, "trbSimulationDelay");
                delay.Value = 20;
                App.Raise(delay, "OnScroll", EventArgs.Empty);
                Assert.Equal(20, Config.simulationDelay);
                App.Click(panel, "btnStart");
                App.WaitFor(() => Control.universe.Ticks >= 10);
            });
        }

        [Fact]
        public void MapToolsDeleteAddFoodAndSelect()
        {
            App.Start(panel =>
            {
                App.Click(panel, "btnInit");
                ToolsForm tools = App.OpenForm<ToolsForm>();

                // In delete mode, a click on an organism empties its cell and drops it from
                // Organisms. A click on food lowers FoodCount from the 500 that Init made to 499.
                App.Click(tools, "btnDelete");
                int[] cell = App.CellOf<Organism>();
                Organism deleted = (Organism)Control.universe.Map[cell[0], cell[1]];
                App.ClickCell(cell[0], cell[1]);
                App.WaitFor(() => Control.universe.Map[cell[0], cell[1]] is NullObject);
                Assert.DoesNotContain(deleted, Control.universe.Organisms);
                cell = App.CellOf<BasicFood>();
                App.ClickCell(cell[0], cell[1]);
                App.WaitFor(() => Control.universe.FoodCount == 499);

                // Add-food mode puts a BasicFood on an empty cell. This restores the count to 500
                // and registers the new piece in foodList as well as on the map.
                App.Click(tools, "btnAddFood");
                cell = App.CellOf<NullObject>();
                App.ClickCell(cell[0], cell[1]);
                App.WaitFor(() => Control.universe.Map[cell[0], cell[1]] is BasicFood);
                Assert.Equal(500, Control.universe.FoodCount);
                Assert.Contains((BasicFood)Control.universe.Map[cell[0], cell[1]], Control.universe.foodList);

                // btnAddFood is pressed once more before button5. After that, a click on an
                // organism selects it: it joins ListOfHeroes, its selected flag becomes 1 and it
                // becomes selectOrg.selectedOne.
                App.Click(tools, "btnAddFood");
                App.Click(tools, "button5");
                cell = App.CellOf<Organism>();
                App.ClickCell(cell[0], cell[1]);
                App.WaitFor(() => Program.DataSource.ListOfHeroes.Count == 1);
                Assert.Equal(1, ((Organism)Control.universe.Map[cell[0], cell[1]]).selected);
                Assert.Same(Control.universe.Map[cell[0], cell[1]], Control.universe.selectOrg.selectedOne);
                // Clicking the same organism again still leaves a single entry in ListOfHeroes.
                App.ClickCell(cell[0], cell[1]);
                Assert.Single(Program.DataSource.ListOfHeroes);
            });
        }

        [Fact]
        public void CameraPansWithTheKeysAndZoomsWithTheWheel()
        {
            App.Start(panel =>
            {
                App.Click(panel, "btnInit");
                // The camera is a private field of the visualization and is read by reflection.
                VCamera camera = App.Private<VCamera>(Program.visualization, "camera");
                float x = camera.Pos.X;
                // Holding Right raises the camera's X position until the key is released. A wheel
                // delta of 120, one notch, must then push the zoom above 0.65.
                App.Raise(App.GameWindow(), "OnKeyDown", new KeyEventArgs(Keys.Right));
                App.WaitFor(() => camera.Pos.X > x);
                App.Raise(App.GameWindow(), "OnKeyUp", new KeyEventArgs(Keys.Right));
                App.Raise(App.GameWindow(), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120));
                App.WaitFor(() => camera.Zoom > 0.65f);
            });
        }

        [Fact]
        public void GraphPlotsTheChosenStatisticOfEveryReport()
        {
            App.Start(panel =>
            {
                App.Click(panel, "btnInit");
                // Drawing is switched off before the run starts, with the graph set to plot
                // population size.
                App.Click(panel, "btnGraph");
                Graph graph = App.OpenForm<Graph>();
                App.Find<ComboBox>(graph, "cBoxStatistic").SelectedItem = "Population size";
                App.Click(panel, "btnVisualization");
                App.Click(panel, "btnStart");
                // line is the graph's private LineChart. Its points carry the tick as text in
                // XValue and the chosen statistic in YValue.
                WebChart.LineChart line = App.Private<WebChart.LineChart>(graph, "line");
                App.WaitFor(() => line.Data.Count >= 3);
                // The first two points lie 20 ticks apart, and the first one shows the 400
                // organisms that Init placed.
                Assert.Equal(20, float.Parse(line.Data[1].XValue) - float.Parse(line.Data[0].XValue));
                Assert.Equal(400f, line.Data[0].YValue);
                Assert.NotNull(App.Find<PictureBox>(graph, "pbGraph").Image);
            });
        }

        [Fact]
        public void SpeciesReportsShowTheSpeciesFiguresAndPies()
        {
            App.Start(panel =>
            {
                App.Click(panel, "btnInit");
                App.Click(panel, "btnSpecies");
                SpeciesReports reports = App.OpenForm<SpeciesReports>();
                App.Click(panel, "btnVisualization");
                App.Click(panel, "btnStart");
                // The organism count box fills once the first species report arrives. By then
                // pcCond holds 24 points and pcAct2 has at least one positive slice.
                App.WaitFor(() => App.Find<TextBox>(reports, "txtBoxOrganismCount").Text != "");
                Assert.Equal(24, App.Private<WebChart.PieChart>(reports, "pcCond").Data.Count);
                Assert.Contains(App.Private<WebChart.PieChart>(reports, "pcAct2").Data, point => point.YValue > 0);
            });
        }

        [Fact]
        public void HeroesAreAddedWithTheirCopiesAndRemoved()
        {
            App.Start(panel =>
            {
                App.Click(panel, "btnInit");
                // On the tools window, button5 switches to selection mode, so the click below
                // marks the organism as a hero.
                App.Click(App.OpenForm<ToolsForm>(), "button5");
                int[] cell = App.CellOf<Organism>();
                App.ClickCell(cell[0], cell[1]);
                App.WaitFor(() => Program.DataSource.ListOfHeroes.Count == 1);

                App.Click(panel, "btnHero");
                HeroUse heroes = App.OpenForm<HeroUse>();
                ListBox available = App.Find<ListBox>(heroes, "lBoxHeroes");
                // The hero list box holds the very objects in ListOfHeroes, not copies.
                Assert.Same(Program.DataSource.ListOfHeroes[0], available.Items[0]);
                available.SelectedIndex = 0;
                // Adding the selected hero three times puts three organisms with hero set to 1
                // into the universe, 400 + 3 = 403. The hero also leaves the available list.
                App.Find<NumericUpDown>(heroes, "numericUpDownCount").Value = 3;
                App.Click(heroes, "button1");
                Assert.Equal(403, Control.universe.Organisms.Count);
                Assert.Equal(3, Control.universe.Organisms.Count(organism => organism.hero == 1));
                Assert.Empty(available.Items);

                // Removing the hero from the selected list clears both ListOfSelectedHeroes and
                // its parallel count list, and returns the hero to the available list.
                App.Find<ListBox>(heroes, "lBoxSelectedHeroes").SelectedIndex = 0;
                App.Click(heroes, "button2");
                Assert.Empty(Program.DataSource.ListOfSelectedHeroes);
                Assert.Empty(Program.DataSource.ListOfSelectedHeroesCount);
                Assert.Single(available.Items);
            });
        }

        [Fact]
        public void ToolsWindowAddsARandomPopulation()
        {
            App.Start(panel =>
            {
                App.Click(panel, "btnInit");
                // button4 opens the add-population window, where button3 adds the number set in
                // numericUpDown1. The 50 new organisms must appear both in Organisms and on the
                // map: 400 + 50 = 450.
                App.Click(App.OpenForm<ToolsForm>(), "button4");
                AddPopulationForm add = App.OpenForm<AddPopulationForm>();
                App.Find<NumericUpDown>(add, "numericUpDown1").Value = 50;
                App.Click(add, "button3");
                Assert.Equal(450, Control.universe.Organisms.Count);
                Assert.Equal(450, App.CountOnMap<Organism>());
            });
        }

        [Fact]
        public void ExtinctionShowsTheRunsTotals()
        {
            App.Start(panel =>
            {
                // A first population of 3, each given energy 1 below, dies out in the first tick.
                // That ends the run and opens the statistics window with the run's totals.
                Program.DataSource.ListOfPopulationsSize[0] = 3;
                Config.cropSize = 0;
                App.Click(panel, "btnInit");
                foreach (Organism organism in Control.universe.Organisms)
                {
                    organism.Energy = 1;
                }
                App.Click(panel, "btnStart");
                App.WaitFor(() => Application.OpenForms.OfType<SimulationStatistics>().Any());
                SimulationStatistics statistics = App.OpenForm<SimulationStatistics>();
                Assert.StartsWith("The simulation ran for 1 ticks.\n3 organisms lived", statistics.Message.Text);
                // The statistics window is closed through Invoke, on the thread that owns it.
                statistics.Invoke(new MethodInvoker(statistics.Close));
                // The run that died out left Start stopped: after Init, one press starts a run.
                App.Click(panel, "btnInit");
                App.Click(panel, "btnStart");
                App.WaitFor(() => Control.universe.Ticks > 0);
            });
        }

        [Fact]
        public void ExitStopsTheRunAndWritesTheReport()
        {
            App.Start(panel =>
            {
                App.Click(panel, "btnInit");
                App.Click(panel, "btnStart");
                App.WaitFor(() => Control.universe.Ticks >= 25);
                App.Click(panel, "btnexit");
            });
            // Exit during a run still leaves a report with the header and at least one data row.
            Assert.True(File.ReadAllLines(Config.reportFilepath).Length >= 2);
        }
    }
}
