/*
 * Runs a small tool palette window. Some buttons show one of three child forms (save population,
 * add population, hero) after hideForms hides the others. Others toggle map editing modes held as
 * flags on Program.visualization: add food, delete and select, with toAdd also cleared by delete
 * and select. Turning one of the three modes on clears the other two and swaps button images
 * between normal and active files under Content/. The load button reads a species and its
 * organisms from an XML file and adds them as a population over the entire map, and the window
 * drops to 70 percent opacity while inactive.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Herbal.GUI;

namespace Herbal
{
    public partial class ToolsForm : Form
    {
        /// <summary>
        /// The child forms are created once and reused; hideForms replaces any that have been
        /// disposed.
        /// </summary>
        private SavePopulationForm savePop;
        private AddPopulationForm addPop;
        private HeroUse heroUse;
        public ToolsForm()
        {
            InitializeComponent();
            savePop = new SavePopulationForm();
            addPop = new AddPopulationForm();
            heroUse = new HeroUse();
            ToolTip tlp = new System.Windows.Forms.ToolTip();
            ToolTip tlp_1 = new System.Windows.Forms.ToolTip();
            ToolTip tlp_2 = new System.Windows.Forms.ToolTip();
            ToolTip tlp_3 = new System.Windows.Forms.ToolTip();
            ToolTip tlp_4 = new System.Windows.Forms.ToolTip();
            ToolTip tlp_5 = new System.Windows.Forms.ToolTip();
            ToolTip tlp_6 = new System.Windows.Forms.ToolTip();
            tlp.SetToolTip(this.button2, "Load population from file");
            tlp_1.SetToolTip(this.button1, "Save population to file");
            tlp_2.SetToolTip(this.btnAddFood, "Add food world");
            tlp_3.SetToolTip(this.button3, "Add hero");
            tlp_4.SetToolTip(this.button4, "Add random population");
            tlp_5.SetToolTip(this.btnDelete, "Remove object from world");
            tlp_6.SetToolTip(this.button5, "Select object");
        }

        /// <summary>
        /// Runs on activation, so the select button shows its active image whenever toSelect is
        /// true at that moment; it never switches the image back to inactive.
        /// </summary>
        private void testActiveSelect()
        {
            if (Program.visualization.toSelect == true)
            {
                // Image paths resolve against the process's current directory, and new Bitmap
                // throws if the file is missing.
                button5.Image = new Bitmap(@"Content/selected_2.png");
            }
        }

        /// <summary>
        /// Hides each child form, or builds a fresh one if it was disposed, for example after being
        /// closed, so a later Visible = true never touches a disposed form.
        /// </summary>
        private void hideForms()
        {
            if (savePop.IsDisposed != true)
            {
                savePop.Visible = false;
            }
            else
            {
                savePop = new SavePopulationForm();
            }
            if (addPop.IsDisposed != true)
            {
                addPop.Visible = false;
            }
            else
            {
                addPop = new AddPopulationForm();
            }
            if (heroUse.IsDisposed != true)
            {
                heroUse.Visible = false;
            }
            else
            {
                heroUse = new HeroUse();
            }
        }

        /// <summary>
        /// Toggles delete mode and always leaves add-food mode. A second click turns delete off and
        /// returns early; otherwise add and select are cleared before delete becomes active.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            hideForms();
            Program.visualization.toAddFood = false;
            btnAddFood.Image = new Bitmap(@"Content/add_food.png");
            if (Program.visualization.toDelete == true)
            {
                Program.visualization.toDelete = false;
                btnDelete.Image = new Bitmap(@"Content/delete.png");
                return;
            }
            else
            {
                if (Program.visualization.toAdd == true || Program.visualization.toSelect == true)
                {
                    Program.visualization.toAdd = false;
                    Program.visualization.toSelect = false;
                    btnAddFood.Image = new Bitmap(@"Content/add_food.png");
                    button5.Image = new Bitmap(@"Content/select_2.png");

                }
            }
            Program.visualization.toAdd = false;
            Program.visualization.toSelect = false;
            Program.visualization.toDelete = true;
            btnDelete.Image = new Bitmap(@"Content/delete_active.png");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            hideForms();
            heroUse.Visible = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            hideForms();
            System.Windows.Forms.OpenFileDialog open = new System.Windows.Forms.OpenFileDialog();
            open.Filter = "XML File|*.xml";
            open.Title = "Load Population";
            open.InitialDirectory = System.Environment.CurrentDirectory;
            open.ShowDialog();

            // ShowDialog's result is not checked, and a cancelled dialog leaves FileName empty,
            // which skips loading.
            if (open.FileName != "")
            {
                Herbal.GUI.XMLHerb xmlh = new Herbal.GUI.XMLHerb();
                // The new species is appended and then read back as the last list entry. Each load
                // also grows ListOfPopulationsSize (with 0) and ListOfSpawnAreas (with "Entire
                // map") by one entry.
                Program.DataSource.ListOfSpecies.Add(xmlh.loadSpeciesFromFile(open.FileName));
                Herbal.Model.Species species=Program.DataSource.ListOfSpecies[Program.DataSource.ListOfSpecies.Count - 1];
                xmlh.loadOrganimsFromFile(open.FileName, species);
                // Only this second loadOrganimsFromFile result reaches AddPopulation; loadMap2 and
                // initDraw then run after the population is added.
                Herbal.Control.universe.AddPopulation(xmlh.loadOrganimsFromFile(open.FileName, species), species, "Entire map");
                Program.DataSource.ListOfPopulationsSize.Add(0);
                Program.DataSource.ListOfSpawnAreas.Add("Entire map");
                Program.visualization.loadMap2();
                Program.visualization.initDraw();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            hideForms();
            addPop.Visible = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            hideForms();
            savePop.Visible = true;
        }

        /// <summary>
        /// Toggles add-food mode. Turning it on clears delete and select and resets their images,
        /// but leaves toAdd unchanged.
        /// </summary>
        private void btnAddFood_Click(object sender, EventArgs e)
        {
            if (Program.visualization.toAddFood == false)
            {
                Program.visualization.toDelete = false;
                Program.visualization.toSelect = false;
                Program.visualization.toAddFood = true;
                btnAddFood.Image = new Bitmap(@"Content/add_food_active.png");
                button5.Image = new Bitmap(@"Content/select_2.png");
                btnDelete.Image = new Bitmap(@"Content/delete.png");
            }
            else
            {
                Program.visualization.toAddFood = false;
                btnAddFood.Image = new Bitmap(@"Content/add_food.png");
            }
        }


        /// <summary>
        /// The palette fades to 70 percent opacity while another window has focus, and
        /// ToolsForm_Activated restores it.
        /// </summary>
        private void ToolsForm_Deactivate(object sender, EventArgs e)
        {
            base.Opacity = 0.7;
        }

        private void ToolsForm_Activated(object sender, EventArgs e)
        {
            this.Opacity = 1;
            this.testActiveSelect();
        }

        /// <summary>
        /// Toggles select mode and always clears add-food mode first. Turning select on also clears
        /// delete and add and resets the delete and add-food images.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            Program.visualization.toAddFood = false;
            btnAddFood.Image = new Bitmap(@"Content/add_food.png");
            if (Program.visualization.toSelect == true)
            {
                Program.visualization.toSelect = false;
                button5.Image = new Bitmap(@"Content/select_2.png");
            }
            else
            {
                if (Program.visualization.toDelete == true || Program.visualization.toAdd == true)
                {
                    Program.visualization.toDelete = false;
                    Program.visualization.toAdd = false;
                    btnDelete.Image = new Bitmap(@"Content/delete.png");
                    btnAddFood.Image = new Bitmap(@"Content/add_food.png");
                }
                Program.visualization.toSelect = true;
                button5.Image = new Bitmap(@"Content/selected_2.png");
            }
        }
    }
}
