using System;
using System.Drawing;
using System.Windows.Forms;

namespace SimJaguarsControl
{
    /// <summary>
    /// Main window: the main camera, and for each of the three robots its pose, yaw / pitch / roll
    /// pictures, camera, laser, map and the track bars that drive it by hand.
    /// </summary>
    public partial class MainForm : Form
    {
        // used to pass messages from this window to the service
        private FromWinformEvents _fromWinformPort;

        // where the mouse was when the main camera was last dragged
        private Point _lastMouse;

        /// <summary>
        /// Whether each robot is driven from its track bars
        /// </summary>
        public bool manualcontrol;
        public bool manualcontrol2;
        public bool manualcontrol3;

        public MainForm(FromWinformEvents port)
        {
            _fromWinformPort = port;
            InitializeComponent();
            // the wheel goes to the focused control, so the picture takes the focus under the pointer
            mainCameraPictureBox.MouseEnter += delegate { mainCameraPictureBox.Focus(); };
        }

        /// <summary>
        /// A headless simulator renders no main camera view
        /// </summary>
        public void SetHeadless(bool headless)
        {
            mainCameraPictureBox.Visible = !headless;
        }

        /// <summary>
        /// Shows a frame of the main camera
        /// </summary>
        public void SetCameraImage(Bitmap bmp)
        {
            Image old = mainCameraPictureBox.Image;
            mainCameraPictureBox.Image = bmp;
            if (old != null)
                old.Dispose();
        }

        /// <summary>
        /// The map of robot 1, 2 and 3
        /// </summary>
        public Image MapImage
        {
            set { SetMap(sMapPictureBox, value); }
        }

        public Image MapImage2
        {
            set { SetMap(sMapPictureBox2, value); }
        }

        public Image MapImage3
        {
            set { SetMap(sMapPictureBox3, value); }
        }

        private void SetMap(PictureBox box, Image map)
        {
            Image old = box.Image;
            box.Image = map;
            if (old != null && old != map)
                old.Dispose();
        }

        /// <summary>
        /// A copy of the image turned by angle degrees (clockwise) about its centre
        /// </summary>
        public Image RotateImage(Image image, double angle)
        {
            Bitmap rotated = new Bitmap(image.Width, image.Height);
            using (Graphics g = Graphics.FromImage(rotated))
            {
                g.TranslateTransform(image.Width / 2f, image.Height / 2f);
                g.RotateTransform((float)angle);
                g.TranslateTransform(-image.Width / 2f, -image.Height / 2f);
                g.DrawImage(image, 0, 0, image.Width, image.Height);
            }
            return rotated;
        }

        /// <summary>
        /// Draws a laser scan of robot 1, 2 or 3 seen from above: the robot at the bottom centre,
        /// the readings (mm, right to left over 180 degrees, 8 m at the top) around it.
        /// </summary>
        public void sDrawLaser(int[] distances, int robot)
        {
            PictureBox box = robot == 1 ? sLaserPictureBox : robot == 2 ? sLaserPictureBox2 : sLaserPictureBox3;
            if (distances == null || distances.Length < 2)
                return;

            Bitmap bmp = new Bitmap(box.Width, box.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                float cx = box.Width / 2f;
                float cy = box.Height - 4;
                float scale = (box.Height - 8) / 8000f;
                PointF[] outline = new PointF[distances.Length + 1];
                for (int i = 0; i < distances.Length; i++)
                {
                    double angle = Math.PI * i / (distances.Length - 1);
                    float range = Math.Min(distances[i], 8000) * scale;
                    outline[i] = new PointF(cx + range * (float)Math.Cos(angle), cy - range * (float)Math.Sin(angle));
                }
                outline[distances.Length] = new PointF(cx, cy);
                g.FillPolygon(Brushes.DarkGreen, outline);
                for (int i = 0; i < distances.Length; i++)
                    if (distances[i] < 8000)
                        g.FillRectangle(Brushes.Red, outline[i].X - 1, outline[i].Y - 1, 2, 2);
                g.FillEllipse(Brushes.Yellow, cx - 3, cy - 3, 6, 6);
            }
            Image old = box.Image;
            box.Image = bmp;
            if (old != null)
                old.Dispose();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            _fromWinformPort.Post(new FromWinformMsg(FromWinformMsg.MsgEnum.Loaded, this));
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _fromWinformPort.Post(new FromWinformMsg(FromWinformMsg.MsgEnum.Close, null));
        }

        private void emergencyStopButton_Click(object sender, EventArgs e)
        {
            _fromWinformPort.Post(new FromWinformMsg(FromWinformMsg.MsgEnum.ConsoleTest, null));
        }

        private void mainCameraPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            _lastMouse = e.Location;
        }

        /// <summary>
        /// Dragging with the left button turns the main camera by the mouse delta, in pixels
        /// </summary>
        private void mainCameraPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            Microsoft.Robotics.PhysicalModel.Vector2 delta = new Microsoft.Robotics.PhysicalModel.Vector2(e.X - _lastMouse.X, e.Y - _lastMouse.Y);
            _lastMouse = e.Location;
            _fromWinformPort.Post(new FromWinformMsg(FromWinformMsg.MsgEnum.Drag, delta));
        }

        /// <summary>
        /// Each notch of the wheel (a delta of 120) moves the main camera 1 m along its view
        /// </summary>
        private void mainCameraPictureBox_MouseWheel(object sender, MouseEventArgs e)
        {
            Microsoft.Robotics.PhysicalModel.Vector2 delta = new Microsoft.Robotics.PhysicalModel.Vector2(e.Delta / 12f, 0);
            _fromWinformPort.Post(new FromWinformMsg(FromWinformMsg.MsgEnum.Zoom, delta));
        }

        private void manualControlCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            manualcontrol = manualControlCheckBox.Checked;
        }

        private void manualControlCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            manualcontrol2 = manualControlCheckBox2.Checked;
        }

        private void manualControlCheckBox3_CheckedChanged(object sender, EventArgs e)
        {
            manualcontrol3 = manualControlCheckBox3.Checked;
        }
    }
}
