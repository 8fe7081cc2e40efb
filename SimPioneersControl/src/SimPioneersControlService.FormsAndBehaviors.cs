using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using W3C.Soap;
using drive = Microsoft.Robotics.Services.Drive.Proxy;
using sicklrf = Microsoft.Robotics.Services.Sensors.SickLRF.Proxy;

using Microsoft.Robotics.PhysicalModel.Proxy;

using Microsoft.Ccr.Adapters.WinForms;
using Math = System.Math;

namespace SimPioneersControl
{
    /// <summary>
    /// SimPioneersControl is a service for driving a Pioneer P3DX automaton simulation through commands
    /// </summary>
    partial class SimPioneersControlService : DsspServiceBase
    {

        #region Declarations

        /*****************************************/
        /*** LIDAR SICK LMS-200 related methods ***/
        /// <summary>
        /// Performs best from attribute
        /// </summary>
        private int[] FindBestFrom(sicklrf.State laserData, int dx, int dy, int width)
        {
            int length = laserData.DistanceMeasurements.Length;
            double angleRange = Math.PI * laserData.AngularRange / 180;

            // store
            List<RangeData> nodes = new List<RangeData>();
            for (int i = 0; i < length; i++)
            {
                int distance = laserData.DistanceMeasurements[i];
                // Spreads the readings from -range/2 up to just under +range/2 in radians. For
                // example, 4 readings over pi give -pi/2, -pi/4, 0 and pi/4.
                double angle = (angleRange * i) / length - angleRange / 2;
                // To handle the proper dimension distance
                double x = distance * Math.Sin(angle) - dx;
                // Moves the origin by (dx, dy) in the scanner's frame before the heading and
                // distance are recomputed. With dx = dy = 0 the point stays where it is.
                double y = distance * Math.Cos(angle) - dy;
                // The heading is atan2(-x, y), so it has the opposite sign to the scan angle. The
                // return statement negates it again, so a reading at scan angle 30 degrees comes
                // back as 30.
                angle = Math.Atan2(-x, y);
                distance = (int)Math.Sqrt(x * x + y * y);
                // Store
                nodes.Add(new RangeData(distance, angle));
            }

            // Sort inv ascending . The comparer is a static method
            nodes.Sort(RangeData.ByDistance);

            // Corridor geometric rejection
            for (int i = 0; i < nodes.Count; ++i)
            {
                RangeData j = nodes[i];
                // Perform geometric rejection
                double a = Math.Atan2(width, j.Distance);
                double minAngle = j.Heading - a;
                double maxAngle = j.Heading + a;
                for (int k = i + 1; k < nodes.Count; ++k)
                {
                    if (nodes[k].Heading > minAngle && nodes[k].Heading < maxAngle)
                    {
                        nodes.RemoveAt(k);
                        // Step back so that the element which shifted into slot k after RemoveAt
                        // is still tested.
                        k--;
                    }
                }
            }

            // Take the best with some randomization
            nodes.Reverse();
            // The scan must hold at least one reading, or reading nodes[0] throws.
            int bestDistance = nodes[0].Distance;
            double bestAngle = nodes[0].Heading;
            Random rnd = new Random();
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].Distance < bestDistance)
                    break;
                // Node i replaces the pick with probability 1/(i+1), so every node in the leading
                // run whose distance is not below nodes[0].Distance is equally likely to be
                // chosen. At i = 0 the pick is always nodes[0].
                if (rnd.Next(i + 1) == 0)
                {
                    // Take the node
                    bestAngle = nodes[i].Heading;
                }
            }

            // Returns {angle in whole degrees, distance}. A heading of -0.5236 rad becomes 30.
            return new int[2] { -(int)Math.Round((180 * bestAngle) / Math.PI), bestDistance };
        }

        /// <summary>
        /// Finds nearest obstacle on the basis of a corridor size to avoid collisions
        /// Use of lidar entity to get distances to obstacles
        /// </summary>
        /// <param name="laserData"></param>
        /// <param name="width"></param>
        /// <param name="fov"></param>
        /// <returns></returns>
        private int[] FindNearestObstacleInCorridor(sicklrf.State laserData, int width, int fov)
        {
            int i;
            int[] NearestObstacle = new int[2];                 // Create Array to indicate [distance][angle]
            int ClosestDistance = 8192;                         // Store the obstable [distance] found in FOV
            int length = laserData.DistanceMeasurements.Length; // Is 512 for LMS-200 and -> AngularRange = (LeftBound - RightBound)
            double Left = -laserData.AngularRange / 2.0;
            double Right = laserData.AngularRange / 2.0;
            double angleRange = laserData.AngularRange;

            for (i = 0; i < length; i++)
            {
                // To get the angle related to angular resolution of 1.406 (Angular range/distance measurements)
                double angle = Left + angleRange * i / length;
                // First FOV rejection
                if (Math.Abs(angle) < fov)
                {
                    // Transfer to radians
                    angle = angle * Math.PI / 180;

                    int distance = laserData.DistanceMeasurements[i];
                    // Frontier corridor rejection
                    int x = (int)(distance * Math.Sin(angle));
                    int y = (int)(distance * Math.Cos(angle));

                    // width acts as the corridor half-width: only points whose lateral offset is
                    // below it count.
                    if (Math.Abs(x) < width)
                    {
                        // Strict less-than keeps the lowest index on ties, and readings of 8192 or
                        // more are never taken.
                        if (distance < ClosestDistance)
                        {
                            ClosestDistance = distance;
                            NearestObstacle[0] = ClosestDistance;
                            // Element 1 is the scan index i, not an angle. HandleCollision turns
                            // it into a turn by its offset from 180.
                            NearestObstacle[1] = i;
                        }
                    }
                }
            }

            // If no reading qualifies, both elements are still 0.
            return NearestObstacle;

        }
        /*****************************************/

        /*************************************/
        /*** VFH related ***/

        /// <summary>
        /// Create a form
        /// </summary>
        /// <returns></returns>
        private bool MakeForm(int robotID)
        {
            Fault fault = null;
            // Make winform
            RunForm[] runForm = new RunForm[4];
            // CreateMapForm runs on the WinForms thread and reads NumForm rather than a parameter,
            // so NumForm is set before the post. robotID must be 0 to 3 to index runForm.
            NumForm = robotID;
            runForm[robotID] = new RunForm(CreateMapForm);
            base.WinFormsServicePort.Post(runForm[robotID]);
            Arbiter.Choice(runForm[robotID].pResult,
                success => { },
                delegate(Exception e) { fault = Fault.FromException(e); }
            );
            if (fault != null)
            {
                LogError(null, "Failed to create Map window number: " + robotID, fault);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Just use a number to distinguish robot from team
        /// </summary>
        /// <returns></returns>
        private Form CreateMapForm()
        {
            _mapForm[NumForm] = new MapForm();
            // Slot 0 is the team map, and the other slots are per-robot maps.
            if (NumForm != 0)
                _mapForm[NumForm].Text = "Map from Robot " + NumForm;
            else _mapForm[NumForm].Text = "Map from Team";
            return _mapForm[NumForm];
        }

        /// <summary>
        /// Display the image inside each Form
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="robotID"></param>
        /// <returns></returns>
        private bool DisplayMap(Bitmap bmp, int robotID)
        {
            Fault fault = null;
            FormInvoke display = new FormInvoke(delegate()
            {
                // pre-check for disposed form:
                if (_mapForm[robotID].IsDisposed) return;

                // You can only check some winform properties or call ToString()
                // on the winform thread because the winform message queue
                // also contains messages to update the display.

                _mapForm[robotID].setImage(bmp);
            });
            // The disposed check and the image update both run inside the delegate on the WinForms
            // thread. A closed window is skipped without raising an error.
            base.WinFormsServicePort.Post(display);
            Arbiter.Choice(display.ResultPort,
                success => { },
                delegate(Exception e) { fault = Fault.FromException(e); }
            );
            if (fault != null)
            {
                LogError(null, "Unable to set Map image on form" + robotID, fault);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Create a form
        /// </summary>
        /// <returns></returns>
        private bool MakeFormVFH(int robotID)
        {
            Fault fault = null;
            // Make winform
            RunForm[] runForm = new RunForm[4];
            // This is the same hand-off as MakeForm: CreateVFHForm reads NumForm, and robotID must
            // be 0 to 3.
            NumForm = robotID;
            runForm[robotID] = new RunForm(CreateVFHForm);
            base.WinFormsServicePort.Post(runForm[robotID]);
            Arbiter.Choice(runForm[robotID].pResult,
                success => { },
                delegate(Exception e) { fault = Fault.FromException(e); }
            );
            if (fault != null)
            {
                LogError(null, "Failed to create VFH window number: " + robotID, fault);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Just use a number to distinguish robot from team
        /// </summary>
        /// <returns></returns>
        private Form CreateVFHForm()
        {
            _vfhForm[NumForm] = new VFHForm();
            // For slot 0 the error is logged, but the form is still created and returned, with no
            // title set.
            if (NumForm != 0)
                _vfhForm[NumForm].Text = "Robot " + NumForm + " VFH";
            else LogError(null, "Failed to create VFH window number: " + NumForm);
            return _vfhForm[NumForm];
        }

        /// <summary>
        /// Display the image inside each Form
        /// </summary>
        /// <param name="robotID"></param>
        /// <returns></returns>
        private bool DisplayVFH(int robotID)
        {
            Fault fault = null;
            FormInvoke display = new FormInvoke(delegate()
            {
                // pre-check for disposed form:
                if (_vfhForm[robotID].IsDisposed) return;

                // You can only check some winform properties or call ToString()
                // on the winform thread because the winform message queue
                // also contains messages to update the display.

                _vfhForm[robotID].invalidatePictureBox();
            });
            base.WinFormsServicePort.Post(display);
            Arbiter.Choice(display.ResultPort,
                success => { },
                delegate(Exception e) { fault = Fault.FromException(e); }
            );
            if (fault != null)
            {
                LogError(null, "Unable to set VFH image on form" + robotID, fault);
                return false;
            }
            return true;
        }

        /*************************************/


        private void WakeUp(int robotID)
        {
            _state.P3DX[robotID].Behavior = ActiveBehavior.WakeUp;
            _state.P3DX[robotID].ID = robotID;
            _state.P3DX[robotID].Role = Role.PoliceForce;    // To be defined per game or robot id and color team
            _state.P3DX[robotID].Task = Task.Explore_Map;
            _state.P3DX[robotID].Flags.SafeWanderRequest = true;
        }

        private void Resume(int robotID)
        {
            _state.P3DX[robotID].Behavior = ActiveBehavior.Resume;
            _state.P3DX[robotID].Role = Role.PoliceForce;    // To be defined per game or robot id and color team
            _state.P3DX[robotID].Task = Task.Explore_Map;
            // Reset Variables
            _state.P3DX[robotID].ResetStatus();
            _state.P3DX[robotID].ResetFlags();
            _state.P3DX[robotID].ResetVars();
            // This is set after the Reset calls so that they cannot clear it.
            _state.P3DX[robotID].Flags.SafeWanderRequest = true;
        }

        /// <summary>
        /// Seek action
        /// </summary>
        /// <param name="goalx"></param>
        /// <param name="goaly"></param>
        private void Seek(double goalx, double goaly, int robotID)
        {
            _state.P3DX[robotID].Behavior = ActiveBehavior.Seek;

            double distance = CalculateDistance(goalx, goaly, robotID);

            _state.P3DX[robotID].InGoal = false;
            // Inside DistanceTolerance the robot stops, and InGoal then skips the rest of the
            // method.
            if (distance < DistanceTolerance)
            {
                // Stop and Finish
                _state.P3DX[robotID].InGoal = true;
                StopMoving(robotID);

            }

            if (!_state.P3DX[robotID].InGoal)
            {
                double startx = 0;
                double starty = 0;

                // Max linear speed
                double vMax = 3.0;
                // Max angular speed
                double wMax = 8.0;

                // K gains
                double kV = -1.5;

                // Call to VFH
                Microsoft.Ccr.Core.Tuple<double, double> data = new Microsoft.Ccr.Core.Tuple<double, double>();
                // CalculateHeading gives degrees, while VFH and the control law below work in
                // radians.
                double targetAngle = CalculateHeading(goalx, goaly, robotID) * Math.PI / 180;
                // Both an exact +pi and an exact -pi become the same positive value just below pi.
                if (targetAngle == Math.PI || targetAngle == -Math.PI) targetAngle = 3.139847324337799;
                double dist = CalculateDistance(goalx, goaly, robotID);
                double dtheta, v, w;

                Fault fault = null;
                // Invoke form to update displayed image
                FormInvoke display = new FormInvoke(delegate()
                {
                    // VFH runs on the WinForms thread inside the form, and its result reaches this
                    // method only through data.
                    data =
                        _vfhForm[robotID].CalcAngle(targetAngle,
                                              _state.P3DX[robotID].Sensors.LRF);
                    _vfhForm[robotID].invalidatePictureBox();
                });
                base.WinFormsServicePort.Post(display);
                Arbiter.Choice(display.ResultPort,
                    success => { },
                    delegate(Exception e) { fault = Fault.FromException(e); }
                );
                if (fault != null)
                {
                    LogError(null,
                             "Unable to call VFH form, using no-obstacle control" + robotID,
                             fault);

                    dtheta = -_state.P3DX[robotID].Pose.Heading * Math.PI / 180 - targetAngle;
                    v = vMax * dist;
                    w = wMax * targetAngle + kV * dtheta;
                }
                else
                {
                    LogInfo("Called VFH and received angle and speed limits with success");

                    dtheta = -_state.P3DX[robotID].Pose.Heading * Math.PI / 180 - data.Item1;
                    // This reduces to vMax * dist * Item0 / 8192. For example, Item0 = 4096 and
                    // dist = 2 give 3.0, which the cap below lowers to 0.5.
                    v = vMax * dist * (1 - (8192 - data.Item0) / 8192);
                    w = wMax * data.Item1 + kV * dtheta;
                }

                // v is capped only from above, while w is held within plus or minus pi/3.
                if (v > 0.5) v = 0.5;
                if (w > Math.PI / 3) w = Math.PI / 3;
                if (w < -Math.PI / 3) w = -Math.PI / 3;

                // Just to fix indirect movements! (negative linear speed where it shouldn't)
                double Vd = 0;
                double Vi = 0;
                // When the chosen direction lies outside (-pi/2, pi/2], v is negated and the robot
                // drives backwards.
                if ((fault != null && targetAngle > -Math.PI / 2 && targetAngle <= Math.PI / 2) || (fault == null && data.Item1 > -Math.PI / 2 && data.Item1 <= Math.PI / 2))
                {
                    // Differential split: Vd = v - L*w/2 and Vi = 2v - Vd = v + L*w/2. With v =
                    // 0.5, L = 0.3 and w = 1 this gives Vd = 0.35 and Vi = 0.65.
                    Vd = (v - ((_state.P3DX[robotID].DriveState.DistanceBetweenWheels * w) / 2));
                    Vi = 2 * v - Vd;
                }
                else
                {
                    Vd = -v - ((_state.P3DX[robotID].DriveState.DistanceBetweenWheels * w) / 2);
                    Vi = 2 * -v - Vd;
                }

                // Both wheel speeds are scaled by the same factor, so ControlledZone changes speed
                // but not the ratio between the wheels.
                Vd *= ControlledZone;
                Vi *= ControlledZone;

                SetSpeed(Vi, Vd, robotID);
            }
        }

        private void Locate(string attribute, double goalx, double goaly, int robotID)
        {
            _state.P3DX[robotID].Behavior = ActiveBehavior.Locate;
            double angle;

            // Matching ignores case, which is why SafeWander can pass "OA". A null attribute
            // throws.
            switch (attribute.ToLower())
            {
                case "xy":
                    // Align with target (x,y)
                    angle = CalculateHeading(goalx, goaly, robotID);
                    // The robot turns only when it is off by more than DegreesTolerance.
                    if (Math.Abs(angle) > DegreesTolerance)
                        Turn(angle, robotID);
                    break;
                case "oa":
                    // Gaze obstacle-free region
                    int angleToGaze = FindBestFrom(_state.P3DX[robotID].Sensors.LRF, 0, 0, CorridorWidth)[0];
                    int SafeRange = FindBestFrom(_state.P3DX[robotID].Sensors.LRF, 0, 0, CorridorWidth)[1];
                    if (SafeRange >= SafeDistance) Turn(angleToGaze, robotID);
                    break;
                default:
                    System.Console.WriteLine("Missed attribute for locating");
                    break;
            }
        }

        private void DriveTowards(double goalx, double goaly, int robotID)
        {
            _state.P3DX[robotID].Behavior = ActiveBehavior.DriveTowards;

            double distance = CalculateDistance(goalx, goaly, robotID);

            // Speed steps down as the goal nears: over 5 gives 500, over 1 gives FlockingSpeed,
            // over 0.33 gives 325, and anything closer gives 250.
            if (distance > 5)
                MoveForward(500, robotID);
            else if (distance > 1)
                MoveForward(FlockingSpeed, robotID);
            else if (distance > 0.33)
                MoveForward(325, robotID);
            else MoveForward(250, robotID);

            // This comes after the forward command, so under 0.125 the stop is the last command
            // sent.
            if (distance < 0.125)
                StopMoving(robotID);
        }

        /// <summary>
        /// Action to follow a wall in a given side (left, right) of the robot
        /// Synchronic move timing (error when timeslice moves to other simulation threads)
        /// </summary>
        /// <param name="side"></param>
        /// <param name="robotID"></param>
        private void WallFollow(string side, int robotID)
        {
            _state.P3DX[robotID].Behavior = ActiveBehavior.WallFollow;

            sicklrf.State laserData = _state.P3DX[robotID].Sensors.LRF;

            side = side.ToLower();

            // Set index values for control
            int front, adjacent, adjacent2, adjacent3, adjacent4, side2, side2Adj, side2Adj2;
            front = adjacent = adjacent2 = adjacent3 = adjacent4 = side2 = side2Adj = side2Adj2 = 0;
            // side must be "left" or "right" in any case. Otherwise every index stays 0 and
            // adjacent2 - 1 reads index -1, which throws.
            if (side == "left")
            {
                // The left set reaches index 360 and the right set mostly mirrors it around 180,
                // so the scan needs at least 361 readings.
                front = 150;
                adjacent = 180;
                adjacent2 = 210;
                adjacent3 = 240;
                adjacent4 = 270;
                side2 = 300;
                side2Adj = 330;
                side2Adj2 = 360;
            }
            else if (side == "right")
            {
                front = 210;
                adjacent = 180;
                adjacent2 = 150;
                adjacent3 = 120;
                adjacent4 = 90;
                side2 = 60;
                side2Adj = 30;
                side2Adj2 = 0;
            }


            // Front obstacles
            if (laserData.DistanceMeasurements[front] < CorridorWidth || laserData.DistanceMeasurements[adjacent] < CorridorWidth || laserData.DistanceMeasurements[adjacent2] < CorridorWidth)
            {
                if (side == "left")
                {
                    Turn(-30.0, robotID);
                }
                else
                {
                    Turn(30.0, robotID);
                }
            }

            // Adjust angle 25, if able continue parallel
            if (laserData.DistanceMeasurements[adjacent2 - 1] < 450 || laserData.DistanceMeasurements[adjacent2 + 1] < 450 || laserData.DistanceMeasurements[adjacent3] < 450 || laserData.DistanceMeasurements[adjacent4] < 450)
            {
                if (side == "left")
                {
                    Turn(-25.0, robotID);
                }
                else
                {
                    Turn(25.0, robotID);
                }
            }

            // Adjust angle 20, if able continue and adjust parallel
            if (laserData.DistanceMeasurements[adjacent4 - 1] < 250 || laserData.DistanceMeasurements[adjacent4 + 1] < 250 || laserData.DistanceMeasurements[side2] < 250 || laserData.DistanceMeasurements[side2Adj] < 250)
            {
                if (side == "left")
                {
                    Turn(-20.0, robotID);
                }
                else
                {
                    Turn(20.0, robotID);
                }
            }

            // Adjust angle 15, left side
            if (laserData.DistanceMeasurements[side2Adj - 1] < 150 || laserData.DistanceMeasurements[side2Adj + 1] < 150 || laserData.DistanceMeasurements[side2Adj2] < 150)
            {
                if (side == "left")
                {
                    Turn(-15.0, robotID);
                }
                else
                {
                    Turn(15.0, robotID);
                }
            }

            // Free side, strong turn just a little when clear again. With Beacon behaviors could be better
            if ((laserData.DistanceMeasurements[side2Adj] > 1150 || laserData.DistanceMeasurements[side2Adj2] > 1150) && (laserData.DistanceMeasurements[front] >= 600 && laserData.DistanceMeasurements[adjacent] >= 600 && laserData.DistanceMeasurements[adjacent2] >= 600 && laserData.DistanceMeasurements[adjacent2] >= 480 && laserData.DistanceMeasurements[adjacent3] >= 480))
            {
                if (side == "left")
                {
                    Turn(10.0, robotID);
                }
                else
                {
                    Turn(-10.0, robotID);
                }
            }

            // Saturation speed reduction
            MoveForward(FlockingSpeed, robotID);
        }

        private void SafeWander(int robotID)
        {
            _state.P3DX[robotID].Behavior = ActiveBehavior.SafeWander;
            _state.P3DX[robotID].FSMstate = OperationsState.Wandering;

            Random rnd = new Random();
            double epsilon = 0.15; // Random induced orientation

            // Wander control
            HandleCollision(robotID);
            // NextDouble() > 0.85 holds about 15% of the time.
            if (rnd.NextDouble() > 1.0 - epsilon)
                Locate("OA", 0, 0, robotID);

            // Forward motion is always commanded last, after any turn or translation above.
            MoveForward(500, robotID); // Wander task just to pass
        }

        private void HandleCollision(int robotID)
        {
            _state.P3DX[robotID].Behavior = ActiveBehavior.HandleCollision;
            Random rnd = new Random();
            double angle;

            // Both calls return the same result, since the search has no randomness.
            int NearestDistance = FindNearestObstacleInCorridor(
                _state.P3DX[robotID].Sensors.LRF, CorridorWidth, FieldOfView)[0];
            int NearestAngle = FindNearestObstacleInCorridor(
                _state.P3DX[robotID].Sensors.LRF, CorridorWidth, FieldOfView)[1];

            Microsoft.Ccr.Core.Tuple<bool, string> Corner = InCorner(robotID);

            // Randomize
            if (rnd.NextDouble() > 0.5d)
                angle = -30;  // no high random induced orientation (50%)
            else
                angle = 30;   // no high random induced orientation (50%)

            // Corner escapes
            if (Corner.Item0)
            {
                // A left corner gives -90 and a right corner gives 90. A front corner gives a
                // random turn from 90 up to just under 270.
                if (Corner.Item1 == "left")
                    Turn(-90d, robotID);
                else if (Corner.Item1 == "front")
                    Turn(90d + (rnd.NextDouble() * 180d), robotID);
                else if (Corner.Item1 == "right")
                    Turn(90d, robotID);
            }

            // Specific to Pioneer2DX-Technologic Systems robot bumper sensor
            // Proximity theoretically handle collisions
            if (_state.P3DX[robotID].Sensors.BumperPressed)
            {
                double bumperAngle = 0.0;
                if (Math.Abs(_state.P3DX[3].Pose.VelocityVector.X) > 0.05 ||
                    Math.Abs(_state.P3DX[3].Pose.VelocityVector.Z) > 0.05)
                    bumperAngle = Math.Atan2(_state.P3DX[3].Pose.VelocityVector.X,
                                             _state.P3DX[3].Pose.VelocityVector.Z) *
                                  180 / Math.PI;

                // Everything is stopped first. The robot then backs 700 if anything within 670
                // lies at the nearest point or at indices 330, 180 or 30, and otherwise
                // moves forward 700.
                StopMoving(robotID);
                StopTurning(robotID);
                StopTranslating(robotID);
                // Check corner with moving back rather than forward
                if (NearestDistance <= AwareOfObstacleDistance || _state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[330] <= AwareOfObstacleDistance || _state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[180] <= AwareOfObstacleDistance || _state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[30] <= AwareOfObstacleDistance)
                {
                    Translate(-700, robotID);
                }
                else Translate(700, robotID);
            }

            // Proximity-based avoidance
            if (NearestDistance < AwareOfObstacleDistance)
            {
                // Below 223 the robot first backs away 350 and still turns afterwards.
                if (NearestDistance < 223)
                    Translate(-BackupDistance, robotID);


                // Turns by the index's offset from 180: index 200 gives -20, and index 150 gives
                // 30.
                if (NearestAngle >= 180)
                    angle = -Math.Abs(NearestAngle - 180);
                else if (NearestAngle < 180)
                    angle = Math.Abs(NearestAngle - 180);

                // Avoid rotating towards an obstacle
                if (_state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[0] < NearestDistance)
                    Turn(15d * rnd.NextDouble(), robotID); // with induced random orientation
                else if (_state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[360] < NearestDistance)
                    Turn(-15d * rnd.NextDouble(), robotID); // with induced random orientation
                else Turn(angle, robotID);
            }

            // If distance to any other robot is too short
            for (int r = 1; r < 3; r++)
            {
                 if (r != robotID && CalculateDistance(_state.P3DX[r].Pose.X_pose, _state.P3DX[r].Pose.Z_pose, robotID) < 0) // Was 0.5 involves mutually exclusive areas with wall, put 0 (also sensor precision issues)
                {
                    // Angle already relative
                     double angle2 = CalculateHeading(_state.P3DX[r].Pose.X_pose, _state.P3DX[r].Pose.Z_pose, robotID) + 90;

                     if (rnd.NextDouble() < 0.7)
                        Turn(angle2, robotID);
                     else Translate(100, robotID);

                    r = 3;
                }
            }

            
        }

        #endregion
    }
}
