/*
 * Renders laser range finder scans into four picture boxes and chooses a steering direction from
 * the free gaps in the scan. LrfToImage draws the cylinder and top views and then calls
 * PolarToImage, which draws the histogram and calls OptimalToImage. OptimalToImage rebuilds the
 * list of free-sector candidates from the scan. CalcAngle chooses among those candidates, so it
 * must run after OptimalToImage for the same scan. It stores its choice in bestSector, which the
 * next OptimalToImage draws in lime. Each view draws reading index x at column width − x, so low
 * indices appear on the right.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Robotics.Services.Sensors.SickLRF.Proxy;
using System.Drawing;
using Microsoft.Ccr.Core;

namespace SimPioneersControl
{
    public partial class VFHForm : Form
    {
        /// <summary>
        /// Holds reading indices at the middle of each free window, cleared and refilled on every
        /// OptimalToImage call.
        /// </summary>
        List<int> candidates = new List<int>();
        int s = 0;
        /// <summary>
        /// A value of -1 means no marker is drawn. Otherwise it holds the reading index CalcAngle
        /// last chose.
        /// </summary>
        double bestSector = -1;
        
        public VFHForm()
        {
            InitializeComponent();
        }
/*+++++++++++++++
 * LRF To Image:
 * Makes a cylindrical view of the laser range finger with range values
 * Makes an Omni view with corrective geometry distances of the laser range finder
 * */
        public void LrfToImage(Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State stateType, VFH vfh)
        {
            // Uses one column per reading, so the bitmap width equals the number of readings.
            int width = stateType.DistanceMeasurements.Length;
            int height = 100;
            Bitmap src = new System.Drawing.Bitmap(width, height);
            Graphics g = Graphics.FromImage(src);
            g.Clear(Color.DimGray);

            int origin_y = src.Height / 2;

            for (int x = 0; x < stateType.DistanceMeasurements.Length; x++)
            {
                int d = stateType.DistanceMeasurements[x];

                // Draws only readings strictly between 0 and 8192; zero and larger values leave
                // the gray background in that column.
                if (d > 0 && d < 8192)
                {
                    // Computes the half-height of the column, inversely proportional to distance.
                    // For example, d = 1000 gives 100·500/1000 = 50, which fills the full
                    // 100-pixel height. Nearer readings overflow the bitmap and are clipped.
                    int dy = src.Height * 500 / stateType.DistanceMeasurements[x];

                    if (dy < 0) dy = 0;

                    // Blends from red at 0 to light gray at 8192, so at d = 4096 the color is
                    // about (233, 105, 105).
                    Color c = LinearColor(Color.Red, Color.LightGray, 0, 8192, d);

                    g.DrawLine(new Pen(c), src.Width - x, origin_y - dy, src.Width - x, origin_y + dy);
                }
            }
            LRFCyl.Image = src;

            // The sensor origin sits at pixel (300, 300), at the bottom edge, because CartHeight
            // serves as both the x and the y of the origin.
            int CartWidth = 630;
            int CartHeight = 300;
            Bitmap src3 = new Bitmap(CartWidth, CartHeight);
            Graphics g2 = Graphics.FromImage(src3);
            g2.Clear(Color.Blue);
            // Holds the offset that turns index·resolution into an angle from the +x axis. For a
            // 180-degree range it is 0, so a reading at 90 degrees points straight up.
            double angularRange = -90 + stateType.AngularRange / 2; // in degrees
            double degreesToRads = Math.PI / 180; // in rads
            // Holds half the angular resolution, so each reading spans from its angle minus this
            // value to its angle plus it.
            double AngularRes = stateType.AngularResolution / 2; //in degrees
            // Gives 300/5000 = 0.06 pixels per reading unit, so a reading of 5000 reaches the top
            // edge.
            double metersToPixels = CartHeight / 5000d; //in pixels

            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // Pass 0 builds and fills the free-space polygon in white. Pass 1 then traces the same
            // segments in dark blue over that fill.
            for (int pass = 0; pass != 2; pass++)
            {
                for (int i = 0; i < stateType.DistanceMeasurements.Length; i++)
                {
                    int d = stateType.DistanceMeasurements[i];
                    if (d > 0 && d < 8192)
                    {
                        // With a 0.5-degree resolution and a 180-degree range, reading 180 lands
                        // at 90 degrees.
                        double totalAngle = i * stateType.AngularResolution - angularRange;
                        double angleBefore = (totalAngle - AngularRes) * degreesToRads;
                        double angleAfter = (totalAngle + AngularRes) * degreesToRads;
                        double distance = d * metersToPixels;

                        // Subtracts the y term because screen y grows downward, which places
                        // positive angles above the origin.
                        float distanceBeforeX = (float)(CartHeight + distance * Math.Cos(angleBefore));
                        float distanceBeforeY = (float)(CartHeight - distance * Math.Sin(angleBefore));

                        float distanceAfterX = (float)(CartHeight + distance * Math.Cos(angleAfter));
                        float distanceAfterY = (float)(CartHeight - distance * Math.Sin(angleAfter));
                        if (pass == 0)
                        {
                            if (i == 0)
                            {
                                // Runs only when reading 0 is valid. When reading 0 is out of
                                // range, the figure starts at the first valid segment instead of
                                // at the origin.
                                path.AddLine((float)CartHeight, (float)CartHeight, distanceBeforeX, distanceBeforeY);
                            }
                            path.AddLine(distanceBeforeX, distanceBeforeY, distanceAfterX, distanceAfterY);
                        }
                        else
                        {
                            g2.DrawLine(Pens.DarkBlue, distanceBeforeX, distanceBeforeY, distanceAfterX, distanceAfterY);
                        }
                    }
                }

                if (pass == 0)
                {
                    // FillPath treats the open figure as closed back to its first point, so the
                    // filled area is bounded by the scan outline.
                    g2.FillPath(Brushes.White, path);
                }
            }
            // Sets the scale mark to 190 units, which is 190 · 0.06 = 11.4 pixels, drawn up from
            // the origin and to each side of it.
            float distance10 = (float)(190 * metersToPixels);
            g2.DrawLine(Pens.Red, (float)CartHeight, CartHeight - distance10, (float)CartHeight, (float)CartHeight);
            g2.DrawLine(Pens.Red, CartHeight - 3, CartHeight - distance10, CartHeight + 3, CartHeight - distance10);
            g2.DrawLine(Pens.Red, CartHeight - distance10, CartHeight - 3, CartHeight - distance10, CartHeight);
            g2.DrawLine(Pens.Red, CartHeight + distance10, CartHeight - 3, CartHeight + distance10, CartHeight);
            g2.DrawLine(Pens.Red, CartHeight - distance10, CartHeight - 1, CartHeight + distance10, CartHeight - 1);//for 1m area

            LRFTop.Image = src3;
            PolarToImage(stateType, vfh);
        }
/*+++++++++++++++
 * LRF To Polar Histogram:
 * It shows the polar histogram of the distribution of the distances of the obstacles sorted by angle
 * */
        public void PolarToImage(Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State stateType, VFH vfh)
        {
            // The bars use the same mirrored column layout as the cylinder view.
            Bitmap polar = new System.Drawing.Bitmap(stateType.DistanceMeasurements.Length, 100);
            Graphics g = Graphics.FromImage(polar);
            g.Clear(Color.White);
            int origin_y = polar.Height / 2;

            int maxdist = 6000;
            int hmax = 59;

            for (int a = 0; a < stateType.DistanceMeasurements.Length; a++)
            {
                // Scales each bar linearly, so a reading of 3000 gives 59·3000/6000 = 29 pixels.
                // Readings above about 10170 exceed the 100-pixel height and are clipped.
                int h = hmax * stateType.DistanceMeasurements[a] / maxdist;
                // Colors every third column lighter blue only to separate the bars visually.
                if (a % 3 == 0)
                    g.DrawLine(new Pen(Color.Blue), polar.Width - a, polar.Height - h, polar.Width - a, polar.Height);
                else
                    g.DrawLine(new Pen(Color.DarkBlue), polar.Width - a, polar.Height - h, polar.Width - a, polar.Height);
            }

            // Draws a threshold line at the height a reading equal to Thresh would reach. It spans
            // the rightmost 360 columns.
            g.DrawLine(new Pen(Color.Lime), polar.Width - 360, polar.Height - vfh.Thresh * hmax / maxdist, polar.Width, polar.Height - vfh.Thresh * hmax / maxdist);
            // The labels follow the mirrored layout: high angles at the left, 0 at the right.
            g.DrawString("180", new Font(FontFamily.GenericSansSerif, 14, GraphicsUnit.Pixel), Brushes.Gray, 0, 0);
            g.DrawString("0", new Font(FontFamily.GenericSansSerif, 14, GraphicsUnit.Pixel), Brushes.Gray, polar.Width - 15, 0);
            g.DrawString("Th (mm): " + vfh.Thresh, new Font(FontFamily.GenericSansSerif, 14, GraphicsUnit.Pixel), Brushes.Gray, polar.Width / 2 - 45, 0);

            LRFHist.Image = polar;
            OptimalToImage(stateType, vfh);
        }
/*+++++++++++++++
 * LRF To Optimal
 * It shows the free sector section wide enough to allow passage through, signaling the best optimal direction where to move
 * */
        public void OptimalToImage(Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State stateType, VFH vfh)
        {
            Bitmap sector = new Bitmap(stateType.DistanceMeasurements.Length, 100);
            Graphics g = Graphics.FromImage(sector);
            g.Clear(Color.Red);
            // With origin_y 50 and scalefactor 59, the drawn shapes span rows -9 to 109, which
            // covers the whole 100-pixel height.
            int origin_y = sector.Height / 2, scalefactor = 59, cons = 0;

            candidates.Clear();

            for (int a = 0; a < stateType.DistanceMeasurements.Length; a++)
            {
                // cons counts consecutive readings at or beyond Thresh, and any closer reading
                // resets it to 0.
                if (stateType.DistanceMeasurements[a] >= vfh.Thresh)
                    cons++;
                else
                    cons = 0;

                Color c = Color.White;
                g.DrawRectangle(new Pen(c), sector.Width - a, origin_y - scalefactor, cons, 2 * scalefactor);

                // Emits one candidate each time the run length reaches a multiple of Min4Candid,
                // placed at the middle of the latest window. For example, with Min4Candid 20 and
                // readings 10 to 29 free, the count hits 20 at a = 29 and adds 29 − 10 = 19.
                // Min4Candid must be positive, because with 0 the modulo throws.
                if (cons >= vfh.Min4Candid && cons % vfh.Min4Candid == 0)
                {
                    Color k = Color.Blue;
                    g.DrawLine(new Pen(k), sector.Width - a + vfh.Min4Candid / 2, origin_y - scalefactor, sector.Width - a + vfh.Min4Candid / 2, origin_y + scalefactor);
                    g.DrawLine(new Pen(k), sector.Width - a + 1 + vfh.Min4Candid / 2, origin_y - scalefactor, sector.Width - a + 1 + vfh.Min4Candid / 2, origin_y + scalefactor);
                    g.DrawLine(new Pen(k), sector.Width - a - 1 + vfh.Min4Candid / 2, origin_y - scalefactor, sector.Width - a - 1 + vfh.Min4Candid / 2, origin_y + scalefactor);
                    // candidates holds reading indices, not angles. CalcAngle reads candidates, so it
                    // depends on this method having run for the current scan.
                    candidates.Add(a - vfh.Min4Candid / 2);
                }
            }
            s = vfh.Min4Candid;

            // Draws the marker chosen by the previous CalcAngle call, because CalcAngle runs after
            // this method.
            if (bestSector!=-1)
            {
                Color b = Color.Lime;
                for (int a = 0; a < 4; a++)
                {
                    g.DrawLine(new Pen(b), sector.Width - (int)bestSector + a, sector.Height, sector.Width - (int)bestSector + a, 0);
                    g.DrawLine(new Pen(b), sector.Width - (int)bestSector - a, sector.Height, sector.Width - (int)bestSector - a, 0);
                }
            }

            LRFOptim.Image = sector;
        }
/*+++++++++++++++
 * Color With Heuristics
 * Helper function that maps the distance values to colors
 * */
        private Color LinearColor(Color nearColor, Color farColor, int nearLimit, int farLimit, int value)
        {
            // Clamps values at or below nearLimit and at or above farLimit to the end colors.
            if (value <= nearLimit)
            {
                return nearColor;
            }
            else if (value >= farLimit)
            {
                return farColor;
            }
            else
            {
                // Blends each channel with integer weights (d − dv) and dv, truncating the result.
                // At the midpoint each channel is the average of the two colors.
                int d = farLimit - nearLimit;
                int dv = value - nearLimit;

                int R = (nearColor.R * (d - dv) + farColor.R * dv) / d;
                int G = (nearColor.G * (d - dv) + farColor.G * dv) / d;
                int B = (nearColor.B * (d - dv) + farColor.B * dv) / d;

                return Color.FromArgb(R, G, B);
            }
        }

        /// <summary>
        /// Returns Item0 as the range reading at index 180 and Item1 as a heading in radians. The
        /// candidate index maps to degrees as index/2 − 90, which assumes half-degree readings. The
        /// scan must hold at least 181 readings for the index-180 lookup.
        /// </summary>
        public Microsoft.Ccr.Core.Tuple<double, double> CalcAngle(double angle2goal, Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State stateType)
        {
            Microsoft.Ccr.Core.Tuple<double, double> t = new Microsoft.Ccr.Core.Tuple<double, double>();
            t.Item0 = stateType.DistanceMeasurements[180];
            // Converts the goal angle from radians to degrees, so the comparisons below are made
            // in degrees.
            angle2goal = angle2goal * 180 / Math.PI;

            if (candidates.Count != 0)
            {
                int ult = 0; //0 is the stare of the vectores
                // Picks the candidate whose degree angle is nearest the goal; ties keep the
                // earlier one. For example, with a goal of 10 degrees, candidate 200 maps to 100 −
                // 90 = 10 and gives a difference of 0.
                if (angle2goal >= -90 && angle2goal <= 90)
                {
                    double val = Math.Abs(angle2goal + 90 - candidates[0] / 2d);

                    for (int a = 1; a < candidates.Count; a++)
                    {
                        double val2 = Math.Abs(angle2goal + 90 - candidates[a] / 2d);
                        if (val2 < val)
                        {
                            ult = a;
                            val = val2;
                        }
                    }
                }
                else if ((angle2goal > -180 && angle2goal < -90) || (angle2goal > 90 && angle2goal < 180))
                {
                    t.Item1 = angle2goal * Math.PI / 180;
                    bestSector = -1;
                    return t;
                }

                // Converts the chosen index to a heading: for example, 200 → 100 → 10 degrees →
                // about 0.1745 radians.
                t.Item1 = candidates[ult];
                bestSector = t.Item1;
                t.Item1 = t.Item1 / 2;
                t.Item1 = t.Item1 - 90;
                t.Item1 = t.Item1 * Math.PI / 180;
            }
            // With no candidates, Item1 stays 0 and bestSector keeps its earlier value.
            return t;
        }

        /// <summary>
        /// Redraws the four views with the images last set in them
        /// </summary>
        public void invalidatePictureBox()
        {
            // Invalidate only queues a repaint of the current images; it does not rebuild them
            // from a scan.
            LRFCyl.Invalidate();
            LRFTop.Invalidate();
            LRFHist.Invalidate();
            LRFOptim.Invalidate();
        }

    }
}
