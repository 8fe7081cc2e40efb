using System;
using System.Windows.Forms;
using System.Drawing;

namespace SimPioneersControl
{
    public partial class MapForm : Form
    {
        public MapForm()
        {
            InitializeComponent();
        }
/*+++++++++++++++
 * Set Image:
 * Shows the occupancy map, stretched to the window
 * */
        public void setImage(Bitmap bmp)
        {
            MapBox.Image = bmp;
        }
    }
}
