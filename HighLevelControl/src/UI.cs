using System;
using System.Windows.Forms;

namespace HighLevelControl
{
    /// <summary>
    /// The operator's window: per robot, its latest data and a choice of command.
    /// </summary>
    public partial class UI : Form
    {
        public UI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows robot 1's data and returns the command chosen for it, "" for none
        /// </summary>
        public string UpdateDataR1(PioneerControl.Proxy.Replace replace)
        {
            lblDataR1.Text = Describe(replace.Body);
            return Command(cmbCommandR1);
        }

        /// <summary>
        /// Shows robot 2's data and returns the command chosen for it, "" for none
        /// </summary>
        public string UpdateDataR2(PioneerControl.Proxy.Replace replace)
        {
            lblDataR2.Text = Describe(replace.Body);
            return Command(cmbCommandR2);
        }

        private static string Describe(PioneerControl.Proxy.State state)
        {
            string laser = "-";
            if (state.LaserState != null && state.LaserState.DistanceMeasurements != null && state.LaserState.DistanceMeasurements.Length > 0)
            {
                // the reading straight ahead, in mm
                laser = state.LaserState.DistanceMeasurements[state.LaserState.DistanceMeasurements.Length / 2] + " mm ahead";
            }
            return "Heading: " + state.Heading + Environment.NewLine
                + "Position: " + state.Xpos + ", " + state.Ypos + Environment.NewLine
                + "Battery: " + state.Battery + Environment.NewLine
                + "Laser: " + laser + " at " + state.MostRecentLaser.ToString("HH:mm:ss.fff") + Environment.NewLine
                + "Command: " + state.RemoteCommand;
        }

        private static string Command(ComboBox commands)
        {
            return commands.SelectedItem == null ? "" : (string)commands.SelectedItem;
        }
    }
}
