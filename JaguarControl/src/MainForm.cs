using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaguarControl
{
    /// <summary>
    /// Main window: shows the wheel speeds and the map, and tells the service when it closes.
    /// </summary>
    public partial class MainForm : Form
    {
        // used to pass messages from this window to the service
        private FromWinformsEvents _fromWinformPort;

        public MainForm(FromWinformsEvents port)
        {
            _fromWinformPort = port;
            InitializeComponent();
        }

        /// <summary>
        /// Shows the wheel speeds, in cm/s
        /// </summary>
        public void SetSpeed(int leftspeed, int rightspeed)
        {
            lblLeftSpeed.Text = leftspeed.ToString();
            lblRightSpeed.Text = rightspeed.ToString();
        }

        /// <summary>
        /// The map on display
        /// </summary>
        public Image MapImage
        {
            set { picMap.Image = value; }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _fromWinformPort.Post(new FromWinformMsg(FromWinformMsg.MsgEnum.Close));
        }
    }
}
