/*
 * Builds an occupancy grid from range scans and renders it as a grayscale 24-bit bitmap. Init
 * sizes the grid from world dimensions and resolution, and Clear must run next to set every cell
 * to the unknown value 128. Each Add traces one ray per reading from the pose, brightening the
 * cells it passes through and darkening the cell where a hit ends. MapToImage then packs the grid
 * into RGB bytes and MakeBitmap copies them into a bitmap. How cells change depends on mode: they
 * are set outright in Overwrite, or stepped by one and clamped to 0–255 in Counting.
 */
using System;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core.Attributes;
using W3C.Soap;
using System.Drawing;
using System.Drawing.Imaging;

namespace JaguarControl
{
    public enum MapMode
    {
        Overwrite,
        Counting
    };

    public class Mapper
    {
        public MapMode mode = MapMode.Overwrite;

        /// <summary>
        /// Raw readings are divided by this factor to reach the same units as range_max and
        /// grid_res.
        /// </summary>
        private const int _range_factor = 1000;
        
        private int _num_ranges;
        private double _range_max;
        private double _range_start;
        private double _range_step;
        
        /// <summary>
        /// Indexed [x, y]. 255 means free, 0 means occupied and 128 means unknown.
        /// </summary>
        private byte[,] _mapData = null;
        private byte[,] _localMapData = null;
        private double _grid_res;
        private int _grid_sx;
        private int _grid_sy;
        private int _grid_size;

        private static Bitmap _mapImage = null;

        public byte[,] GetMapData()
        {
            return _mapData;
        }

        public Bitmap GetMapImage()
        {
            return _mapImage;
        }

        public Bitmap Init(int num_ranges, double range_max, double range_start, double range_step,
                       double width, double height, double grid_res)
        {
            _num_ranges = num_ranges;
            _range_max = range_max;
            _range_start = range_start;
            _range_step = range_step;
            _grid_res = grid_res;

            // Rounding the width up to a multiple of four makes the 24bpp row length (3 × sx
            // bytes) a multiple of four. This matches the bitmap's padded stride, so the packed
            // buffer in MakeBitmap lines up row by row. Example: width 5, res 0.5 gives 10 cells,
            // which becomes 12, or 36 bytes per row.
            _grid_sx = (int)Math.Ceiling(width / _grid_res);
            if ((_grid_sx % 4) != 0)
                _grid_sx += 4 - (_grid_sx % 4);  // make it a multiple of four
            _grid_sy = (int)Math.Ceiling(height / _grid_res);
            _grid_size = _grid_sx*_grid_sy;

            _mapData = new byte[_grid_sx, _grid_sy];
            _localMapData = new byte[_grid_sx, _grid_sy];

            Bitmap bmp = new Bitmap(_grid_sx, _grid_sy, PixelFormat.Format24bppRgb);

            return bmp;
        }

        public void Clear()
        {
            int j;
            for (int i = 0; i < _grid_sy; i++)
            {
                for (j = 0; j < _grid_sx; j++)
                    _mapData[j, i] = 128;
            }
        }

        private int MapGridX(double x)
        {
            // The world origin maps to the grid centre. Example: res 0.1, sx 12 gives x = -0.05 →
            // floor(-0.5) = -1, plus 6 = cell 5.
            return (int)Math.Floor(x / _grid_res) + _grid_sx / 2;
        }

        private int MapGridY(double y)
        {
            return (int)Math.Floor(y / _grid_res) + _grid_sy / 2;
        }

        private bool MapGridValid(int x, int y)
        {
            return (x >= 0 && x < _grid_sx && y >= 0 && y < _grid_sy);
        }

        public void Add(float x, float y, float theta, int num_ranges, int[] ranges)
        {
            double range;
            double max_range = _range_max;
            double res = _grid_res;
            
            double lx, ly;
            double bx = x;
            double by = y;
            double dx, dy, norm, range_angle, mx, my;
            int n, m, k;
            bool endpoint;  // does the ray end with an obstacle?
            
            for (int i = 0; i < num_ranges; i++)
            {
                range = ranges[i] / (double)_range_factor;
                // A zero reading, or one at or beyond max_range, is treated as no hit: the ray is
                // traced to max_range and has no occupied endpoint.
                if (range >= max_range || range == 0.0)
                {
                    range = max_range;
                    endpoint = false;
                }
                else
                    endpoint = true;

                // Angles are in degrees until this point: beam i points at -range_start + i ×
                // range_step, relative to the heading theta.
                range_angle = (-_range_start + i * _range_step); 
                range_angle += theta;
                range_angle = range_angle * Math.PI / 180.0;

                lx = range * Math.Cos(range_angle) + bx;
                ly = range * Math.Sin(range_angle) + by;

                // core of the ray-tracing algorithm determines how many points
                // should be on the line, then moves one pixel at a time
                // until we get there.
                dx = lx - bx;
                dy = ly - by;

                norm = Math.Sqrt(dx * dx + dy * dy);
                // Samples are spaced at most one cell apart. Example: a 1.0 ray at res 0.1 gives n
                // = 12 points from the robot to the endpoint, with a step of 1/11.
                n = (int)Math.Floor(norm / res) + 2;   // make sure at least 2 points added

                dx /= n - 1;
                dy /= n - 1;

                int c = 128;
                
                // For a hit, the last point is left out here and marked as occupied below; for a
                // no-hit ray, every point up to max range is marked free.
                for (int j = 0; j < (endpoint ? n - 1 : n); j++)
                {
                    mx = bx + dx * j;
                    my = by + dy * j;

                    m = MapGridX(mx);
                    k = MapGridY(my);
                    // Points outside the grid are skipped, so a ray can leave the map without
                    // raising an error.
                    if (MapGridValid(m, k))
                    {
                        switch (mode)
                        {
                            case MapMode.Overwrite :
                                c = 255;
                                break;
                            case MapMode.Counting :
                                c = _mapData[m, k] + 1;
                                if (c > 255) c = 255;
                                break;
                        }
                        _mapData[m, k] = (byte)c;
                    }
                }

                if (endpoint)
                {
                    // The final sample lands exactly on the measured endpoint, because the step
                    // was divided by n - 1.
                    mx = bx + dx * (n - 1);
                    my = by + dy * (n - 1);
                    
                    m = MapGridX(mx);
                    k = MapGridY(my);
                    
                    if (MapGridValid(m, k))
                    {
                        switch (mode)
                        {
                            case MapMode.Overwrite :
                                c = 0;
                                break;
                            case MapMode.Counting :
                                c = _mapData[m, k] - 1;
                                if (c < 0) c = 0;
                                break;
                        }
                        _mapData[m, k] = (byte)c;
                    }
                }
            }
        }

        public Bitmap MapToImage()
        {
            byte[] data = new byte[_grid_size*3];
            int i, j;

            int pos_data = 0;

            // Rows are written from the highest y down, with three equal bytes per cell, so the
            // image is grayscale.
            for (j = _grid_sy - 1; j >= 0; j--)
            {
                for (i = 0; i < _grid_sx; i++)
                {
                    // Red
                    data[pos_data++] = _mapData[i,j];
                    // Green
                    data[pos_data++] = _mapData[i,j];
                    // Blue
                    data[pos_data++] = _mapData[i,j];
                }
            }

            return MakeBitmap(_grid_sx, _grid_sy, data);
        }

        public Bitmap MakeBitmap(int width, int height, byte[] imageData)
        {
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), 
                                System.Drawing.Imaging.ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            System.Runtime.InteropServices.Marshal.Copy(imageData, 0, bmpData.Scan0, imageData.Length);
            bmp.UnlockBits(bmpData);
            // The 180-degree rotation flips both axes. The top row of the result holds grid y 0
            // and the leftmost column holds the highest x index.
            bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
            return bmp;
        }
    }
}
