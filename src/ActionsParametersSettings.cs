/*
 * Lets the user view and edit three integers (energy cost, penalization, number of ticks) for each
 * action, then applies them to the action singletons and writes them to an XML file. On load, the
 * list box is filled from Program.ExistingActions and a matrix with one row per action and three
 * columns is sized to match. That matrix is filled from the XML file or, if the file is missing,
 * from Config defaults. Picking an action copies its row into the three text boxes, and each valid
 * edit writes straight back into the selected row. When the form raises Leave, saveChanges copies
 * the matrix onto the singletons by fixed row index and rewrites the file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Herbal.Model.Rules;
using System.IO;

namespace Herbal
{
    public class ActionsParametersSettings : Form
    {
        #region Components
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ListBox listBox1;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Edits column 0, the energy cost, of the selected row.
        /// </summary>
        private TextBox textBox1;
        /// <summary>
        /// Edits column 1, the penalization, of the selected row.
        /// </summary>
        private TextBox textBox2;
        private Label label3;
        /// <summary>
        /// Edits column 2, the number of ticks, of the selected row.
        /// </summary>
        private TextBox textBox3;
        private Label label4;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(12, 38);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(158, 160);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Actions";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(186, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Energy Cost";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(265, 39);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(76, 20);
            this.textBox1.TabIndex = 3;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(265, 72);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(76, 20);
            this.textBox2.TabIndex = 5;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(186, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Penalization";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(265, 105);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(76, 20);
            this.textBox3.TabIndex = 8;
            this.textBox3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(186, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Number of ticks";
            // 
            // ActionsParametersSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(389, 220);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBox1);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Name = "ActionsParametersSettings";
            this.Text = "Actions parameters settings";
            this.Load += new System.EventHandler(this.ActionsParametersSettings_Load);
            this.Leave += new System.EventHandler(this.ActionsParametersSettings_Leave);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Working data with one row per action, in list box order; column 0 is energy cost, 1 is
        /// penalization and 2 is number of ticks. It stays null until the Load handler allocates
        /// it.
        /// </summary>
        private int[,] actionParameters;

        public ActionsParametersSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands out the same array, so readers see later edits and a setter replaces the form's
        /// working data.
        /// </summary>
        public int[,] ActionParameters { get { return actionParameters; } set { actionParameters = value; } }

        /// <summary>
        /// Loads the actions to the list box and reads the action parameters file to get the configuration
        /// </summary>
        private void ActionsParametersSettings_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < Program.ExistingActions.Count; i++)
            {
                listBox1.Items.Add(Program.ExistingActions[i].Name);
            }
            // Sized after the list box is filled so that rows match item indexes; with eight
            // actions this is an 8 by 3 array, all zeros until it is loaded.
            ActionParameters = new int[listBox1.Items.Count, 3];
            try
            {
                // Only a missing file falls back to defaults; any other failure while reading or
                // parsing the XML propagates out of this handler.
                LoadActionParameters
                    (Config.actionParametersPath);
            }
            catch (FileNotFoundException)
            {
                // Fallback when the file is absent: rows 0 to 7 take the Config constants.
                loadConfigParameters();
            }
        }
        /// <summary>
        /// Checking if the entered number is an integer value and not negative
        /// </summary>
        public bool numberControl(TextBox tBox, bool forced)
        {
            // Empty text is never reported as valid; the forced flag only decides whether the box
            // turns coral or stays white. Every TextChanged handler passes false, so clearing a
            // box leaves it white.
            if (tBox.Text != string.Empty)
            {
                try
                {
                    // Non-numeric text such as "abc", or a value beyond the int range, throws and
                    // is caught below, which marks the box coral.
                    int myInteger = Convert.ToInt32(tBox.Text);
                    // Zero counts as valid: "0" returns true and turns the box white, while "-3"
                    // returns false and turns it coral.
                    if (myInteger < 0)
                    {
                        tBox.BackColor = Color.Coral;
                        return false;
                    }
                    else
                    {
                        tBox.BackColor = Color.White;
                        return true;
                    }
                }
                catch (Exception)
                {
                    tBox.BackColor = Color.Coral;
                    return false;
                }
            }
            else
            {
                if (!forced)
                {
                    tBox.BackColor = Color.White;
                }
                else
                {
                    tBox.BackColor = Color.Coral;
                }
                return false;
            }
        }
        /// <summary>
        /// Gets the information on actions parameters from the actionParameters variable
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting Text raises the matching TextChanged handlers, which validate each value and
            // write the same number back into this row.
            textBox1.Text = ActionParameters[this.listBox1.SelectedIndex, 0].ToString();
            textBox2.Text = ActionParameters[this.listBox1.SelectedIndex, 1].ToString();
            textBox3.Text = ActionParameters[this.listBox1.SelectedIndex, 2].ToString();
        }
        /// <summary>
        /// If the entered number is valid, update the inner information
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Rejected input leaves the stored value as it was, so the matrix keeps the last valid
            // number while the box shows the coral text.
            if (numberControl(textBox1, false))
            {
                int selectedIndex = listBox1.SelectedIndex;
                // SelectedIndex is -1 until an action is picked; until then typing only validates
                // the text and stores nothing.
                if (selectedIndex >= 0)
                    this.ActionParameters[selectedIndex, 0] = Convert.ToInt32(textBox1.Text);
            }
        }
        /// <summary>
        /// If the entered number is valid, update the inner information
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            // Same flow as the energy cost box, for column 1.
            if (numberControl(textBox2, false))
            {
                int selectedIndex = listBox1.SelectedIndex;
                if (selectedIndex >= 0)
                    this.ActionParameters[selectedIndex, 1] = Convert.ToInt32(textBox2.Text);
            }
        }
        /// <summary>
        /// If the entered number is valid, update the inner information
        /// </summary>
        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            // Same flow as the energy cost box, for column 2.
            if (numberControl(textBox3, false))
            {
                int selectedIndex = listBox1.SelectedIndex;
                if (selectedIndex >= 0)
                    this.ActionParameters[selectedIndex, 2] = Convert.ToInt32(textBox3.Text);
            }
        }

        /// <summary>
        /// Update actions parameters
        /// </summary>
        internal void saveChanges()
        {
            // Rows map to singletons by fixed position, so this needs at least eight rows in the
            // order ActionMove, ActionMove2, ActionWait, ActionClone, ActionCross, ActionTurnLeft,
            // ActionTurnRight, ActionNull.
            ActionMove.Instance.EnergyCost = ActionParameters[0, 0];
            ActionMove.Instance.Penalization = ActionParameters[0, 1];
            ActionMove.Instance.NumberOfTicks = ActionParameters[0, 2];
            ActionMove2.Instance.EnergyCost = ActionParameters[1, 0];
            ActionMove2.Instance.Penalization = ActionParameters[1, 1];
            ActionMove2.Instance.NumberOfTicks = ActionParameters[1, 2];
            ActionWait.Instance.EnergyCost = ActionParameters[2, 0];
            ActionWait.Instance.Penalization = ActionParameters[2, 1];
            ActionWait.Instance.NumberOfTicks = ActionParameters[2, 2];
            ActionClone.Instance.EnergyCost = ActionParameters[3, 0];
            ActionClone.Instance.Penalization = ActionParameters[3, 1];
            ActionClone.Instance.NumberOfTicks = ActionParameters[3, 2];
            ActionCross.Instance.EnergyCost = ActionParameters[4, 0];
            ActionCross.Instance.Penalization = ActionParameters[4, 1];
            ActionCross.Instance.NumberOfTicks = ActionParameters[4, 2];
            ActionTurnLeft.Instance.EnergyCost = ActionParameters[5, 0];
            ActionTurnLeft.Instance.Penalization = ActionParameters[5, 1];
            ActionTurnLeft.Instance.NumberOfTicks = ActionParameters[5, 2];
            ActionTurnRight.Instance.EnergyCost = ActionParameters[6, 0];
            ActionTurnRight.Instance.Penalization = ActionParameters[6, 1];
            ActionTurnRight.Instance.NumberOfTicks = ActionParameters[6, 2];
            ActionNull.Instance.EnergyCost = ActionParameters[7, 0];
            ActionNull.Instance.Penalization = ActionParameters[7, 1];
            ActionNull.Instance.NumberOfTicks = ActionParameters[7, 2];
            // action parameters might not exist when default configuration was loaded
            try
            {
                // The singletons are already updated by this point, so a missing file loses only
                // the saved copy, not the change in memory.
                SaveActionParameters(Config.actionParametersPath);
            }
            catch (FileNotFoundException ex)
            {
                // The save does not create a missing file; the user only sees the exception
                // message.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Saves actions parameters to the given file
        /// </summary>
        private void SaveActionParameters(string FileName)
        {
            // Edits the existing file in place instead of building a new document, so the file
            // must already hold every tag written below.
            XmlDocument doc = new XmlDocument();
            // With a null resolver, loading fetches no external DTDs or entities.
            doc.XmlResolver = null;
            doc.Load(FileName);
            XmlElement root = doc.DocumentElement;
            XmlNodeList nodes;

            // Only the first element with this tag is used. Its first three child nodes are taken
            // by position as energy cost, penalization and ticks, so their order in the file must
            // match the matrix columns.
            nodes = root.GetElementsByTagName("ActionMove");
            for (int i = 0; i < 3; i++)
            {
                nodes[0].ChildNodes[i].InnerXml = ActionParameters[0, i].ToString();
            }

            // ActionMoveAlt is the file's tag for row 1, which saveChanges applies to ActionMove2.
            nodes = root.GetElementsByTagName("ActionMoveAlt");
            for (int i = 0; i < 3; i++)
            {
                nodes[0].ChildNodes[i].InnerXml = ActionParameters[1, i].ToString();
            }

            nodes = root.GetElementsByTagName("ActionWait");
            for (int i = 0; i < 3; i++)
            {
                nodes[0].ChildNodes[i].InnerXml = ActionParameters[2, i].ToString();
            }

            nodes = root.GetElementsByTagName("ActionClone");
            for (int i = 0; i < 3; i++)
            {
                nodes[0].ChildNodes[i].InnerXml = ActionParameters[3, i].ToString();
            }

            nodes = root.GetElementsByTagName("ActionCross");
            for (int i = 0; i < 3; i++)
            {
                nodes[0].ChildNodes[i].InnerXml = ActionParameters[4, i].ToString();
            }

            nodes = root.GetElementsByTagName("ActionTurnLeft");
            for (int i = 0; i < 3; i++)
            {
                nodes[0].ChildNodes[i].InnerXml = ActionParameters[5, i].ToString();
            }

            nodes = root.GetElementsByTagName("ActionTurnRight");
            for (int i = 0; i < 3; i++)
            {
                nodes[0].ChildNodes[i].InnerXml = ActionParameters[6, i].ToString();
            }

            nodes = root.GetElementsByTagName("ActionNull");
            for (int i = 0; i < 3; i++)
            {
                nodes[0].ChildNodes[i].InnerXml = ActionParameters[7, i].ToString();
            }

            // Writes back to the same path that was read, replacing its contents.
            doc.Save(FileName);
        }

        private void LoadActionParameters(string FileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // Throws FileNotFoundException when the file is absent, which the Load handler turns
            // into the Config fallback.
            doc.Load(Config.actionParametersPath);
            XmlElement root = doc.DocumentElement;
            XmlNodeList nodes;

            // Same tag-to-row and child-to-column layout as the save method, read in the opposite
            // direction.
            nodes = root.GetElementsByTagName("ActionMove");
            for (int i = 0; i < 3; i++)
            {
                // Convert.ToInt32 throws on non-numeric or out-of-range text, and a missing tag or
                // child makes the node access fail; the Load handler catches neither.
                ActionParameters[0, i] = Convert.ToInt32(nodes[0].ChildNodes[i].InnerXml);
            }

            nodes = root.GetElementsByTagName("ActionMoveAlt");
            for (int i = 0; i < 3; i++)
            {
                ActionParameters[1, i] = Convert.ToInt32(nodes[0].ChildNodes[i].InnerXml);
            }

            nodes = root.GetElementsByTagName("ActionWait");
            for (int i = 0; i < 3; i++)
            {
                ActionParameters[2, i] = Convert.ToInt32(nodes[0].ChildNodes[i].InnerXml);
            }

            nodes = root.GetElementsByTagName("ActionClone");
            for (int i = 0; i < 3; i++)
            {
                ActionParameters[3, i] = Convert.ToInt32(nodes[0].ChildNodes[i].InnerXml);
            }

            nodes = root.GetElementsByTagName("ActionCross");
            for (int i = 0; i < 3; i++)
            {
                ActionParameters[4, i] = Convert.ToInt32(nodes[0].ChildNodes[i].InnerXml);
            }

            nodes = root.GetElementsByTagName("ActionTurnLeft");
            for (int i = 0; i < 3; i++)
            {
                ActionParameters[5, i] = Convert.ToInt32(nodes[0].ChildNodes[i].InnerXml);
            }

            nodes = root.GetElementsByTagName("ActionTurnRight");
            for (int i = 0; i < 3; i++)
            {
                ActionParameters[6, i] = Convert.ToInt32(nodes[0].ChildNodes[i].InnerXml);
            }

            nodes = root.GetElementsByTagName("ActionNull");
            for (int i = 0; i < 3; i++)
            {
                ActionParameters[7, i] = Convert.ToInt32(nodes[0].ChildNodes[i].InnerXml);
            }
        }
        
        /// <summary>
        /// Uses the same row order as saveChanges and the XML tags, so all three must stay in step.
        /// </summary>
        private void loadConfigParameters()
        {
            ActionParameters[0, 0] = Config.actionMoveEnergyCost;
            ActionParameters[0, 1] = Config.actionMovePenalization;
            ActionParameters[0, 2] = Config.actionMoveNumberOfTicks;
            ActionParameters[1, 0] = Config.actionMoveAltEnergyCost;
            ActionParameters[1, 1] = Config.actionMoveAltPenalization;
            ActionParameters[1, 2] = Config.actionMoveAltNumberOfTicks;
            ActionParameters[2, 0] = Config.actionWaitEnergyCost;
            ActionParameters[2, 1] = Config.actionWaitPenalization;
            ActionParameters[2, 2] = Config.actionWaitNumberOfTicks;
            ActionParameters[3, 0] = Config.actionCloneEnergyCost;
            ActionParameters[3, 1] = Config.actionClonePenalization;
            ActionParameters[3, 2] = Config.actionCloneNumberOfTicks;
            ActionParameters[4, 0] = Config.actionCrossEnergyCost;
            ActionParameters[4, 1] = Config.actionCrossPenalization;
            ActionParameters[4, 2] = Config.actionCrossNumberOfTicks;
            ActionParameters[5, 0] = Config.actionTurnLeftEnergyCost;
            ActionParameters[5, 1] = Config.actionTurnLeftPenalization;
            ActionParameters[5, 2] = Config.actionTurnLeftNumberOfTicks;
            ActionParameters[6, 0] = Config.actionTurnRightEnergyCost;
            ActionParameters[6, 1] = Config.actionTurnRightPenalization;
            ActionParameters[6, 2] = Config.actionTurnRightNumberOfTicks;
            ActionParameters[7, 0] = Config.actionNullEnergyCost;
            ActionParameters[7, 1] = Config.actionNullPenalization;
            ActionParameters[7, 2] = Config.actionNullNumberOfTicks;
        }
        /// <summary>
        /// Save the actions parameters when the window is closed somehow while leaving it
        /// </summary>
        private void ActionsParametersSettings_Leave(object sender, EventArgs e)
        {
            // Applies the values to the singletons and rewrites the file every time the form
            // raises Leave.
            saveChanges();
        }
    }
}
