/*
 * Shows a fixed about box: the constructor builds the designer layout first, then fills its one
 * label with a description, the version and credits.
 */
using System;
using System.Windows.Forms;


namespace ImuCalMainApp
{
    public partial class AboutFrame : Form
    {
        /// <summary>
        /// Joined after the prefix with a space in the label text, giving "v 1.0".
        /// </summary>
        public static readonly string versionNumber = "1.0";
        public static readonly string versionPrefix = "v";

        public AboutFrame()
        {
            // Must run first, because it creates the label that the following lines write to.
            InitializeComponent();
            
            Tabout.Text = "IMU tool is Inertial Measurement Unit datalogging and calibration tool,\n" +
                "for internal use of Example aerospace team, Example Corporation Ltd.\n\n" +
                " Brno 2014\n\n";
            Tabout.Text += " Version: " + versionPrefix + " " + versionNumber;
            Tabout.Text += "\n\n This program was developed as a part of masters thessis called" +
                "\n\"Automated calibration of inertial sensors\" at Example University of Technology," +
                "\n Faculty of electrical engineering and Communication technology, departmet of Automation.";
            Tabout.Text += "\n\n Copyright© 2014 Alex Example\n\n";
        }

        private void AboutFrame_FormClosed(object sender, FormClosedEventArgs e)
        {
        }


     
    }
}
