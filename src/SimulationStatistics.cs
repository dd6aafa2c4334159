/*
 * A fixed-size dialog that shows whatever text its caller puts into the public Message label, with
 * an OK button that closes it. Beyond building these two controls it does no work of its own.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Herbal
{
    /// <summary>
    /// Shows the totals of a run that died out; Control.Start puts them into Message.
    /// </summary>
    public class SimulationStatistics : Form
    {
        private IContainer components = null;
        public Label Message;
        private Button button1;

        public SimulationStatistics()
        {
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Message = new Label();
            this.button1 = new Button();
            this.SuspendLayout();
            this.Message.Location = new System.Drawing.Point(12, 12);
            this.Message.Name = "Message";
            this.Message.Size = new System.Drawing.Size(400, 90);
            this.Message.TabIndex = 0;
            this.button1.Location = new System.Drawing.Point(337, 110);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 145);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.Message);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "SimulationStatistics";
            this.Text = "Simulation statistics";
            this.ResumeLayout(false);
        }
    }
}
