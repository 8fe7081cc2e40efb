using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Ccr.Core;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Robotics.PhysicalModel;
using Microsoft.Robotics.Simulation.Engine;
using Microsoft.Robotics.Simulation.Physics;
using W3C.Soap;
using drive = Microsoft.Robotics.Services.Drive.Proxy;
using sicklrf = Microsoft.Robotics.Services.Sensors.SickLRF.Proxy;
using bumper = Microsoft.Robotics.Services.ContactSensor.Proxy;
using webcam = Microsoft.Robotics.Services.WebCam.Proxy;
using Mapper = JaguarControl.Mapper;

namespace SimPioneersControl
{
    partial class SimPioneersControlService : DsspServiceBase
    {
        /// <summary>
        /// Robots added so far; AddPioneer3DXRobot names the next one after this count plus one.
        /// </summary>
        int _robotCount = 0;

        #region World
        /// <summary>
        /// Takes the sixteen wall kinds (texture, colour, height, mass, sphere) from the maze
        /// settings of the state and reads the maze bitmap
        /// </summary>
        private void InitializeMaze()
        {
            _state.Maze.State();
            _state.Maze.MazeFile = Mazefile;
            for (int i = 0; i < 16; i++)
            {
                _WallTextures[i] = _state.Maze.WallTextures[i];
                _WallColors[i] = _state.Maze.WallColors[i];
                _WallHeights[i] = _state.Maze.HeightMap[i];
                _WallMasses[i] = _state.Maze.MassMap[i];
                _UseSphere[i] = _state.Maze.UseSphere[i];
            }
            img = new Bitmap(Mazefile);
        }

        private void AddSky()
        {
            SkyDomeEntity sky = new SkyDomeEntity();
            sky.State.Name = "Sky";
            _simEnginePort.Insert(sky);
        }

        private void AddGround()
        {
            HeightFieldEntity ground = new HeightFieldEntity();
            ground.State.Name = "Ground";
            _simEnginePort.Insert(ground);
        }

        /// <summary>
        /// Turns the maze bitmap into box walls: one pixel is a cell of one metre, image x along X
        /// and image y along Z. Each run of wall pixels of one kind, along a row or a column, is
        /// one box (one per pixel when OptimizeBlocks is off).
        /// </summary>
        private void AddMaze()
        {
            // With CenterMaze the middle pixel of the bitmap lies on the origin
            if (CenterMaze)
            {
                xOffset = img.Width / 2;
                yOffset = img.Height / 2;
            }

            int[,] kind = new int[img.Width, img.Height];
            int[] count = new int[16];
            for (int y = 0; y < img.Height; y++)
                for (int x = 0; x < img.Width; x++)
                    count[kind[x, y] = WallKind(img.GetPixel(x, y))]++;

            // The floor is the commonest colour when UseBackgroundColor is set; otherwise a pixel
            // darker than WallCellColorThresh (as an ARGB value) is a wall
            int floor = 0;
            for (int i = 1; i < 16; i++)
                if (count[i] > count[floor]) floor = i;
            bool[,] wall = new bool[img.Width, img.Height];
            for (int y = 0; y < img.Height; y++)
                for (int x = 0; x < img.Width; x++)
                    wall[x, y] = UseBackgroundColor ? kind[x, y] != floor : img.GetPixel(x, y).ToArgb() < WallCellColorThresh;

            for (int y = 0; y < img.Height; y++)
            {
                for (int x = 0; x < img.Width; x++)
                {
                    if (!wall[x, y]) continue;
                    // The longer of the row run and the column run from here becomes one box
                    int width = 1, length = 1;
                    if (OptimizeBlocks)
                    {
                        while (x + width < img.Width && wall[x + width, y] && kind[x + width, y] == kind[x, y]) width++;
                        while (y + length < img.Height && wall[x, y + length] && kind[x, y + length] == kind[x, y]) length++;
                        if (width >= length) length = 1;
                        else width = 1;
                    }
                    for (int i = 0; i < width; i++)
                        for (int j = 0; j < length; j++)
                            wall[x + i, y + j] = false;
                    AddWall(x, y, width, length, kind[x, y]);
                }
            }
        }

        /// <summary>
        /// The wall kind of a pixel: a grey (channels within GreyTolerance of each other) below
        /// BlackThreshold is black and above WhiteThreshold white; any other colour is the
        /// nearest of the sixteen wall colours
        /// </summary>
        private int WallKind(Color pixel)
        {
            int max = Math.Max(pixel.R, Math.Max(pixel.G, pixel.B));
            int min = Math.Min(pixel.R, Math.Min(pixel.G, pixel.B));
            if (max - min <= GreyTolerance * 255)
            {
                if (max < BlackThreshold) return 0;
                if (min > WhiteThreshold) return 7;
            }
            int nearest = 0;
            double best = double.MaxValue;
            for (int i = 0; i < 16; i++)
            {
                double r = pixel.R - _WallColors[i].X, g = pixel.G - _WallColors[i].Y, b = pixel.B - _WallColors[i].Z;
                if (r * r + g * g + b * b < best)
                {
                    best = r * r + g * g + b * b;
                    nearest = i;
                }
            }
            return nearest;
        }

        /// <summary>
        /// Inserts one box wall over the cells from (x, y), width cells along X and length cells
        /// along Z. Heights are in units of HeightScale metres; a kind whose height is 0 takes
        /// DefaultHeight. Boxes are WallBoxSize of a cell across, so neighbouring boxes do not
        /// quite touch.
        /// </summary>
        private void AddWall(int x, int y, int width, int length, int kind)
        {
            float height = (_WallHeights[kind] > 0 ? _WallHeights[kind] : _state.Maze.DefaultHeight) * _state.Maze.HeightScale;

            BoxShapeProperties box = new BoxShapeProperties();
            box.Name = "Wall" + BlockCounter;
            box.Dimensions = new Vector3(width - 1 + _state.Maze.WallBoxSize, height, length - 1 + _state.Maze.WallBoxSize);
            box.DiffuseColor = new Vector4(_WallColors[kind].X / 255, _WallColors[kind].Y / 255, _WallColors[kind].Z / 255, 1);
            box.TextureFileName = _WallTextures[kind];
            box.MassDensity = new MassDensity();
            box.MassDensity.Mass = _WallMasses[kind];

            SingleShapeEntity block = new SingleShapeEntity(new BoxShape(box),
                new Vector3(x + (width - 1) / 2f - xOffset, height / 2, y + (length - 1) / 2f - yOffset));
            block.State.Name = "Wall" + BlockCounter++;
            _simEnginePort.Insert(block);
        }

        /// <summary>
        /// A camera high over the middle of the maze, looking straight down on it
        /// </summary>
        private void AddCameras()
        {
            CameraEntity top = new CameraEntity(640, 480);
            top.State.Name = "TopCamera";
            top.Location = new Microsoft.Xna.Framework.Vector3(0, 25, 0.01f);
            top.LookAt = new Microsoft.Xna.Framework.Vector3(0, 0, 0);
            _simEnginePort.Insert(top);
        }

        /// <summary>
        /// Inserts Pioneer 3DX number n (1, 2, 3 in the order of the calls) at the position,
        /// facing -Z: the drive entity "p3dxdrive_n" with its laser "p3dxsick_n", bumpers
        /// "p3dxbumpers_n" and webcam "p3dxwebcam_n". The simulator starts their services at
        /// /p3dxdrive_n/drive and so on, and its insert notification lets
        /// InsertEntityNotificationHandler bind them.
        /// </summary>
        private void AddPioneer3DXRobot(Vector3 position)
        {
            int n = ++_robotCount;

            DifferentialDriveEntity robot = new DifferentialDriveEntity();
            robot.State.Name = "p3dxdrive_" + n;
            robot.ServiceContract = drive.Contract.Identifier;
            Pose pose = new Pose();
            pose.Position = position;
            pose.Orientation.W = 1;
            robot.State.Pose = pose;
            robot.MASS = 9;

            LaserRangeFinderEntity laser = new LaserRangeFinderEntity();
            laser.State.Name = "p3dxsick_" + n;
            laser.ServiceContract = sicklrf.Contract.Identifier;
            robot.InsertEntity(laser);

            BumperArrayEntity bumpers = new BumperArrayEntity();
            bumpers.State.Name = "p3dxbumpers_" + n;
            bumpers.ServiceContract = bumper.Contract.Identifier;
            robot.InsertEntity(bumpers);

            // The webcam sits CameraPosition above the robot and looks ahead
            CameraEntity camera = new CameraEntity(320, 240);
            camera.State.Name = "p3dxwebcam_" + n;
            camera.ServiceContract = webcam.Contract.Identifier;
            camera.Location = new Microsoft.Xna.Framework.Vector3(_state.Maze.CameraPosition.X, _state.Maze.CameraPosition.Y, _state.Maze.CameraPosition.Z);
            camera.LookAt = new Microsoft.Xna.Framework.Vector3(_state.Maze.CameraPosition.X, _state.Maze.CameraPosition.Y, _state.Maze.CameraPosition.Z - 1);
            robot.InsertEntity(camera);

            EntitySubscribeRequestType request = new EntitySubscribeRequestType();
            request.Name = robot.State.Name;
            _simEnginePort.Subscribe(request, _notificationTarget);
            _simEnginePort.Insert(robot);
        }
        #endregion

        #region Map and VFH
        /// <summary>
        /// Adds a robot's scan to the team's occupancy map (slot 0 of _map) and shows it in the
        /// map window. The map's plane is the ground seen from above turned half a turn, as in
        /// JaguarControl: its x is -X, its y is Z and its angle the heading less 90 degrees, so the
        /// window shows X to the right and Z downwards, like the maze bitmap.
        /// </summary>
        private IEnumerator<ITask> UpdateMap(int AngularRange, int[] DistanceMeasurements, int robotID)
        {
            if (DistanceMeasurements != null)
            {
                Bitmap bmp;
                lock (_map)
                {
                    if (_map[0] == null)
                    {
                        // The readings span the angular range end to end, centred on the heading
                        double range_start = AngularRange / 2.0;
                        double range_step = AngularRange / (double)(DistanceMeasurements.Length - 1);

                        _map[0] = new Mapper();
                        _map[0].mode = _state.Map.DrawingMode;
                        _mapBitmap[0] = _map[0].Init(DistanceMeasurements.Length, _state.Map.MapMaxRange, range_start,
                                                     range_step, _state.Map.MapWidth, _state.Map.MapHeight, _state.Map.MapResolution);
                        _map[0].Clear();
                    }
                    _map[0].Add((float)-_state.P3DX[robotID].Pose.X_pose, (float)_state.P3DX[robotID].Pose.Z_pose,
                        (float)_state.P3DX[robotID].Pose.Heading - 90, DistanceMeasurements.Length, DistanceMeasurements);
                    bmp = _map[0].MapToImage();
                }
                DisplayMap(bmp, 0);
            }
            yield break;
        }

        /// <summary>
        /// Draws a robot's scan (cylinder and top views), its polar histogram and its free sectors
        /// in the robot's VFH window, which its first scan opens
        /// </summary>
        private IEnumerator<ITask> UpdateVFH(sicklrf.State laser, int robotID)
        {
            if (laser.DistanceMeasurements != null)
            {
                if (_vfhForm[robotID] == null)
                {
                    // NumForm hands the robot number to the window thread, so one window is opened
                    // at a time, after the windows posted before; a scan that comes meanwhile is
                    // not drawn
                    if (!Monitor.TryEnter(_vfhForm))
                        yield break;
                    try
                    {
                        if (_vfhForm[robotID] == null)
                        {
                            WaitForWindows();
                            MakeFormVFH(robotID);
                            WaitForWindows();
                        }
                    }
                    finally
                    {
                        Monitor.Exit(_vfhForm);
                    }
                    // Nothing to draw in where no window could be opened
                    if (_vfhForm[robotID] == null)
                        yield break;
                }

                Fault fault = null;
                FormInvoke draw = new FormInvoke(delegate()
                {
                    if (!_vfhForm[robotID].IsDisposed)
                        _vfhForm[robotID].LrfToImage(laser, _state.VFH);
                });
                WinFormsServicePort.Post(draw);
                yield return Arbiter.Choice(draw.ResultPort,
                    delegate(EmptyValue success) { },
                    delegate(Exception e) { fault = Fault.FromException(e); }
                );
                if (fault != null)
                {
                    LogError(null, "Unable to draw the VFH of robot " + robotID, fault);
                    yield break;
                }
                DisplayVFH(robotID);
            }
            yield break;
        }

        /// <summary>
        /// Returns once the window thread has run what was posted to it before, or has failed to
        /// (10 s at most)
        /// </summary>
        private void WaitForWindows()
        {
            ManualResetEvent done = new ManualResetEvent(false);
            FormInvoke mark = new FormInvoke(delegate() { });
            WinFormsServicePort.Post(mark);
            Activate(Arbiter.Choice(mark.ResultPort,
                delegate(EmptyValue success) { done.Set(); },
                delegate(Exception e) { done.Set(); }
            ));
            done.WaitOne(10000);
        }
        #endregion
    }
}
