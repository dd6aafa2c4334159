/*
 * Drives the simulation from a toolbar window. Initialization builds the simulation through
 * Control.Init and prepares Program.visualization; the start/pause button then runs Control.Start
 * on a background thread or calls Control.Stop. Most buttons stay disabled until a successful
 * initialization. The sliders write the visualization period and simulation delay into shared
 * settings. The delete, add and select buttons switch the visualization between mutually exclusive
 * editing modes. An owned tools form is shown while the simulation is paused and hidden while it
 * runs.
 */
using System;
using System.Drawing;
namespace Herbal
{
    using System.Windows.Forms;
    using System.Threading;
    using Herbal.Visualization;

    public partial class PanelForm : Form
    {
        //tools form

        ToolsForm tools;
        private ToolTip toolTip1 = new ToolTip();
        private ToolTip toolTip2 = new ToolTip();
        private ToolTip toolTip3 = new ToolTip();


        public PanelForm()
        {
            InitializeComponent();

            // The tools form is owned by this window, so WinForms keeps it in front of this window
            // and minimizes and closes it along with it.
            tools = new ToolsForm();
            tools.Owner = this;

            // These stay disabled until btnInit_Click finds at least one species and initializes
            // the simulation.
            btnStart.Enabled = false;
            btnVisualization.Enabled = false;
            btnGraph.Enabled = false;
            btnHero.Enabled = false;
            btnSpecies.Enabled = false;

            //Setting Tooltips configuration
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            //Setting Tooltips
            toolTip1.SetToolTip(this.btnInit, "Initialization");
            // Start and Visualization each get their own ToolTip, so the RemoveAll calls in their
            // click handlers clear only that button's text and leave toolTip1's texts in place.
            toolTip2.SetToolTip(this.btnStart, "Start");
            toolTip1.SetToolTip(this.btnGraph, "Graphs");
            toolTip1.SetToolTip(this.btnHero, "Hero");
            toolTip1.SetToolTip(this.btnSettings, "Settings");
            toolTip1.SetToolTip(this.btnSpecies, "Species");
            toolTip3.SetToolTip(this.btnVisualization, "Visualization off");
            toolTip1.SetToolTip(this.btnexit, "Exit");

            toolTip2.AutoPopDelay = 5000;
            toolTip2.InitialDelay = 1000;
            toolTip2.ReshowDelay = 500;
            toolTip2.ShowAlways = true;

            toolTip3.AutoPopDelay = 5000;
            toolTip3.InitialDelay = 1000;
            toolTip3.ReshowDelay = 500;
            toolTip3.ShowAlways = true;
        }

        public void showTools()
        {
            tools.Visible = true;
        }

        public void hideTools()
        {
            tools.Visible = false;
        }

        /// <summary>
        /// The simulation is stopped before the application exits.
        /// </summary>
        private void btnexit_Click(object sender, EventArgs e)
        {
            Control.Stop();
            Application.Exit();
        }

        /// <summary>
        /// Sets the slider to its minimum of 1 and copies the value into the text box. The text box
        /// is only written to; its TextChanged handler does nothing.
        /// </summary>
        private void PanelForm_Load(object sender, EventArgs e)
        {
            this.trbVisualizationPeriod.Value = 1;
            this.txtBoxVisualizationPeriod.Text = this.trbVisualizationPeriod.Value.ToString();
        }

        private void btnInit_Click(object sender, EventArgs e)
        {
            try
            {

                // The visualization is cleared, and its skull and all-dead flags are reset, on
                // every press, even when no species exist.
                Program.visualization.clear();
                Program.visualization.BSkulls = false;
                Program.visualization.BAllDead = false;
                if (Program.DataSource.ListOfSpecies.Count > 0)
                {

                    this.btnStart.Enabled = true;
                    // A fresh initialization always leaves the simulation paused, with Start
                    // offered.
                    this.btnStart.Image = new System.Drawing.Bitmap("Content/start.png");
                    this.toolTip2.SetToolTip(this.btnStart, "Start");
                    this.btnVisualization.Enabled = true;

                    this.btnVisualization.Image = new System.Drawing.Bitmap("Content/visualizationOn.png");
                    this.toolTip3.SetToolTip(this.btnVisualization, "Visualization off");

                    this.btnHero.Enabled = true;

                    // Graphs and species reports are only reachable when reporting is enabled.
                    if (Config.enabledReporting)
                    {

                        this.btnGraph.Enabled = true;
                        this.btnSpecies.Enabled = true;

                    }
                    else
                    {
                        this.btnGraph.Enabled = false;
                        this.btnSpecies.Enabled = false;
                    }

                    // The simulation is built from the species list, their sizes, the spawn areas
                    // and the configured map file.
                    Control.Init(Program.DataSource.ListOfSpecies, Program.DataSource.getSpeciesSizes(), Program.DataSource.ListOfSpawnAreas, Config.mapFilepath);
                    // Seeds the universe's countdown to the next drawing with the current
                    // visualization period.
                    Control.universe.TicksTillNextVisualization = Program.visualization.VisualizationPeriod;
                    Program.visualization.Begin();
                    Program.visualization.loadMap2();
                    Program.visualization.initDraw();
                    Program.visualization.loadMap2();
                    Program.visualization.initDraw();
                    Program.visualization.Visualize = true;
                    Program.visualization.Visualize2 = true;
                    // The tools form is shown because the simulation starts out paused.
                    showTools();

                }
                else
                {
                    MessageBox.Show("The dark side commands you to create some species!", "Warning");

                }
            }
            catch (Exception exp)
            {
                // Any failure during initialization is reported only as a stack trace in a message
                // box.
                MessageBox.Show(exp.StackTrace, "Warning");
            }
        }

        private void btnStartStop_Click(object sender, EventArgs e)
        {
            // The timing data is reset, and the start timestamp renewed, on every press, both when
            // starting and when pausing.
            Program.DataSource.nullTime();

            Program.DataSource.start = DateTime.Now;

            //Stop of running tooltip
            this.toolTip2.RemoveAll();

            // VVisualization.IsStopped is the shared flag that decides between starting and
            // pausing. It is flipped before Control.Start is launched or after Control.Stop is
            // called.
            if (VVisualization.IsStopped)
            {
                btnStart.Image = new System.Drawing.Bitmap("Content/pause.png");
                this.toolTip2.SetToolTip(this.btnStart, "Pause");
                VVisualization.IsStopped = false;
                ThreadStart main = delegate
                {
                    Control.Start();
                };

                // Control.Start runs on a new thread, so this handler returns at once without
                // waiting for it.
                new Thread(main).Start();
                hideTools();
            }
            else
            {
                btnStart.Image = new System.Drawing.Bitmap("Content/start.png");
                this.toolTip2.SetToolTip(this.btnStart, "Start");
                VVisualization.IsStopped = true;
                // Pausing calls Control.Stop directly on the UI thread and then shows the tools
                // form again.
                Control.Stop();
                showTools();
            }
            
        }

        //Tooltips for buttons
        private void btn_ToolTip(object sender, EventArgs e)
        {  
         
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            Settings s = new Settings();
            // Settings opens modally, so the toolbar is blocked until that dialog closes.
            s.ShowDialog();
        }

        private void btnGraph_Click(object sender, EventArgs e)
        {
            Graph g = new Graph();
            // Graph and HeroUse below open as modeless windows, and each press creates a new one.
            g.Show();
        }

        private void btnHero_Click(object sender, EventArgs e)
        {
            HeroUse h = new HeroUse();
            h.Show();
        }

        private void trbVisualizationPeriod_Scroll(object sender, EventArgs e)
        {
            // The designer limits this slider to 1–100. The new period is stored on the
            // visualization and mirrored in the text box.
            Program.visualization.VisualizationPeriod = this.trbVisualizationPeriod.Value;
            this.txtBoxVisualizationPeriod.Text = this.trbVisualizationPeriod.Value.ToString();
        }

        private void trackBarSimulationDelay(object sender, EventArgs e)
        {
            // The designer limits this slider to 0–500 in steps of 10. The value goes straight
            // into Config.simulationDelay.
            Config.simulationDelay = this.trbSimulationDelay.Value;
            this.txtBoxSimulationDelay.Text = this.trbSimulationDelay.Value.ToString();

        }

        /// <summary>
        /// Update info labels about tick number and number of living organisms
        /// </summary>
        public void updateTxtBoxs()
        {
            // Reads the universe's tick count, number of organisms and food count into the three
            // info boxes.
            txtBoxTickNumber.Text = Control.universe.Ticks.ToString();
            txtBoxPopulationSize.Text = Control.universe.Organisms.Count.ToString();
            txtBoxFoodCount.Text = Control.universe.FoodCount.ToString();
        }

        private void btnSpecies_Click(object sender, EventArgs e)
        {
            SpeciesReports s = new SpeciesReports();
            s.Show();

        }

        private void txtBoxVisualizationPeriod_TextChanged(object sender, EventArgs e)
        {

        }

        //Start/stop visualization, change visualization button image
        private void visualization_Click(object sender, EventArgs e)
        {
            //Stop of running tooltip
            this.toolTip3.RemoveAll();

            // Toggles Visualize. The image and tooltip always describe what the next press will
            // do.
            if (Program.visualization.Visualize)
            {
                this.btnVisualization.Image = new System.Drawing.Bitmap("Content/visualizationOff.png");
                this.toolTip3.SetToolTip(this.btnVisualization, "Visualization on");
                Program.visualization.Visualize = false;                
            }
            else
            {
                this.btnVisualization.Image = new System.Drawing.Bitmap("Content/visualizationOn.png");
                this.toolTip3.SetToolTip(this.btnVisualization, "Visualization off");
                Program.visualization.Visualize = true;
                // Turning drawing back on calls initDraw before any further drawing.
                Program.visualization.initDraw();
            }


            // With drawing on, the countdown is reset to the visualization period; with drawing
            // off it is set to Config.DO_NOT_WAIT_FOR_SIMULATION. Both assignments hold the lock
            // on Control.universe.Map, so they are serialized with other code that locks that map.
            if (Program.visualization.Visualize)
            {
                lock (Control.universe.Map)
                {
                    Control.universe.TicksTillNextVisualization = Program.visualization.VisualizationPeriod;
                }
            }
            else
            {
                lock (Control.universe.Map)
                {
                    Control.universe.TicksTillNextVisualization = Config.DO_NOT_WAIT_FOR_SIMULATION;
                }
            }
            
        }

        //Delete food button listener
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Any press of Delete clears the pending food-adding flag.
            Program.visualization.toAddFood = false;
            if (Program.visualization.toDelete==true)
            {

                Program.visualization.toDelete = false;
                this.btnDelete.Image = new System.Drawing.Bitmap("Content/delete.png");
            }
            else
            {
                // Turning delete mode on first turns off add and select mode and restores their
                // images, so at most one of the three modes is active.
                if (Program.visualization.toAdd == true || Program.visualization.toSelect == true)
                {
                    Program.visualization.toAdd = false;
                    Program.visualization.toSelect = false;
                    this.btnAdd.Image = new System.Drawing.Bitmap("Content/add.png");
                    this.btnSelect.Image = new System.Drawing.Bitmap("Content/select.gif");

                }
                Program.visualization.toDelete = true;
                this.btnDelete.Image = new System.Drawing.Bitmap("Content/deleteOn.JPG");

            }
        }

        //Enable to add food button listener
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Turning add mode off also clears the pending food-adding flag.
            if (Program.visualization.toAdd == true)
            {
                Program.visualization.toAdd = false;
                this.btnAdd.Image = new System.Drawing.Bitmap("Content/add.png");
                Program.visualization.toAddFood = false;
            }
            else
            {
                // Turning add mode on first turns off delete and select mode and restores their
                // images.
                if (Program.visualization.toDelete == true || Program.visualization.toSelect == true)
                {
                    Program.visualization.toDelete = false;
                    Program.visualization.toSelect = false;
                    this.btnDelete.Image = new System.Drawing.Bitmap("Content/delete.png");
                    this.btnSelect.Image = new System.Drawing.Bitmap("Content/select.gif");

                }
                // Turning add mode on enables the tools form's add-food button.
                tools.btnAddFood.Enabled = true;
                Program.visualization.toAdd = true;
                this.btnAdd.Image = new System.Drawing.Bitmap("Content/addOn.JPG");

            }
        }

 


        //Select button listener
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Any press of Select clears the pending food-adding flag; its mode switching follows
            // the same exclusive pattern as Delete and Add.
            Program.visualization.toAddFood = false;
            if (Program.visualization.toSelect == true)
            {

                Program.visualization.toSelect = false;
                this.btnSelect.Image = new System.Drawing.Bitmap("Content/select.gif");
            }
            else
            {
                if (Program.visualization.toDelete == true || Program.visualization.toAdd == true)
                {

                    Program.visualization.toDelete = false;
                    Program.visualization.toAdd = false;
                    this.btnDelete.Image = new System.Drawing.Bitmap("Content/delete.png");
                    this.btnAdd.Image = new System.Drawing.Bitmap("Content/add.png");
                }
                Program.visualization.toSelect = true;
                this.btnSelect.Image = new System.Drawing.Bitmap("Content/selectOn.GIF");

            }
        }
    }
}
