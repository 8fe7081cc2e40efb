/*
 * Handles the DSSP service messages for a simulation of several differential-drive robots, and
 * provides the geometry, waypoint, formation and drive helpers the robot control logic uses.
 * Robots are addressed by an integer ID that indexes both the simulated entities in _p3dx and the
 * per-robot entries in _state.P3DX. UpdatePhysics copies entity odometry into that state, and the
 * distance, heading, corner, waypoint and formation helpers then read only from it. Movement
 * helpers post requests to each robot's drive port and use the per-robot DriveInProcess flag to
 * skip new commands while one is pending. Shutdown goes through DropHandler, which deletes the
 * robot and marker entities before the base drop completes.
 */
using System;
using System.Collections.Generic;

using W3C.Soap;

using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using Microsoft.Dss.Services.Constructor;
using Microsoft.Dss.Core;

using Microsoft.Robotics.Simulation;
using Microsoft.Robotics.Simulation.Engine;
using Microsoft.Robotics.Simulation.Physics;
using Microsoft.Robotics.Services.Drive.Proxy;

using W3C.Soap;
using submgr = Microsoft.Dss.Services.SubscriptionManager;


using System.Linq; 
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

using Microsoft.Robotics.PhysicalModel;

using LRFStateProxy = Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State;

namespace SimPioneersControl
{
    partial class SimPioneersControlService : DsspServiceBase
    {
        #region Service handlers
        #region Drop/Get/Replace/HttpGet/Subscribe
        /// <summary>
        /// Default Drop handler
        /// </summary>
        /// <param name="drop"></param>
        public void DropHandler(DsspDefaultDrop drop)
        {
            //Stop Action has finished
            simtime.Stop();

            // The timer was stopped on the line above, so the elapsed time printed next is fixed
            // at the moment the drop arrived.
            Console.WriteLine("Simulation dropped !");
            Console.WriteLine("Simulation time: {0}", simtime.Elapsed);
            
            // Entity deletion must wait on simulation engine responses, so it runs as a CCR
            // iterator instead of inline in this handler.
            SpawnIterator(drop, DoDrop);
        }

        /// <summary>
        /// Do DSSP Service drop 
        /// Drops the pioneer entity from the simulation
        /// </summary>
        /// <param name="drop"></param>
        /// <returns></returns>
        IEnumerator<ITask> DoDrop(DsspDefaultDrop drop)
        {
            // Each yield waits on Choice, which resumes on success or fault alike, so deletions
            // run one after another and a failed delete does not stop the rest; robots 1, 2 and 3
            // are removed here.
            yield return _simEnginePort.Delete(_p3dx[1]).Choice();
            yield return _simEnginePort.Delete(_p3dx[2]).Choice();
            yield return _simEnginePort.Delete(_p3dx[3]).Choice();
            // Waypoints.ID holds only the most recently inserted marker entity for each robot
            // (UpdateWaypoints overwrites it each time it draws), so one marker per robot is
            // deleted here.
            yield return _simEnginePort.Delete(_state.P3DX[1].Waypoints.ID).Choice();
            yield return _simEnginePort.Delete(_state.P3DX[2].Waypoints.ID).Choice();
            yield return _simEnginePort.Delete(_state.P3DX[3].Waypoints.ID).Choice();
            // The base drop runs only after all six deletions have answered, so the service stays
            // alive until the entities are gone.
            base.DefaultDropHandler(drop);
            yield break;
        }

        /// <summary>
        /// Get handler
        /// </summary>
        /// <param name="get"></param>
        void GetHandler(Get get)
        {
            // Posts the live state object itself rather than a copy built here.
            get.ResponsePort.Post(_state);
        }

        /// <summary>
        /// Replace handler
        /// </summary>
        /// <param name="replace"></param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Exclusive)]
        public IEnumerator<ITask> ReplaceHandler(Replace replace)
        {
            // Swaps in the whole incoming state object; no notification is sent to subscribers
            // from this handler.
            _state = replace.Body;
            // The handler is marked Exclusive, so no Concurrent handler such as Get or HttpGet can
            // read _state halfway through the swap.
            replace.ResponsePort.Post(DefaultReplaceResponseType.Instance);
            yield break;
        }

        /// <summary>
        /// HttpGetHandler. Used to display the state of the service in a webpage
        /// </summary>
        /// <param name="get"></param>
        /// <returns></returns>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public IEnumerator<ITask> HttpGetHandler(HttpGet get)
        {
            // The state is serialised into the HTTP response as it stands when this runs.
            get.ResponsePort.Post(new HttpResponseType(_state));
            yield break;
        } 

        /// <summary>
        /// Subscribe handler. Used to subscribe other services to the state of this service
        /// </summary>
        /// <param name="subscribe"></param>
        [ServiceHandler(ServiceHandlerBehavior.Concurrent)]
        public void SubscribeHandler(Subscribe subscribe)
        {
            // Registration with the subscription manager comes first, so the subscriber is known
            // before the initial notification below is addressed to it.
            SubscribeHelper(_submgrPort, subscribe.Body, subscribe.ResponsePort);

            //Send notification for current members
            SendNotificationToTarget<Replace>(subscribe.Body.Subscriber, _submgrPort, this._state);


        }

        #endregion

        #region Utility methods
        /// <summary>
        /// Updates the pioneer entity using the odometry of the DifferentialDriveEntity
        /// </summary>
        /// <param name="robotID"></param>
        private void UpdatePhysics(int robotID)
        {
            // Robots whose entity has not been created yet are skipped, leaving their state
            // untouched.
            if (_p3dx[robotID] != null)
            {
                // CurrentHeading is in radians and is converted to degrees, the unit
                // CalculateHeading compares against; e.g. pi/2 becomes 90.
                _state.P3DX[robotID].Pose.Heading = _p3dx[robotID].CurrentHeading * 180 / Math.PI;
                // Ground speed uses only the X and Z velocity components, ignoring vertical
                // motion; e.g. velocity (3, y, 4) gives a speed of 5.
                _state.P3DX[robotID].Pose.Speed = Math.Sqrt(Math.Pow(_p3dx[robotID].State.Velocity.X, 2) + Math.Pow(_p3dx[robotID].State.Velocity.Z, 2));
                _state.P3DX[robotID].Pose.X_pose = _p3dx[robotID].State.Pose.Position.X;
                _state.P3DX[robotID].Pose.Z_pose = _p3dx[robotID].State.Pose.Position.Z;
                // The full position, velocity and orientation vectors are kept next to the scalar
                // fields so that later code can use either form.
                _state.P3DX[robotID].Pose.PositionVector = _p3dx[robotID].State.Pose.Position;
                _state.P3DX[robotID].Pose.VelocityVector = _p3dx[robotID].State.Velocity;
                _state.P3DX[robotID].Pose.OrientationVector = _p3dx[robotID].State.Pose.Orientation;
                _state.P3DX[robotID].Pose.Mass = _p3dx[robotID].MASS;
            }
        }

        /// <summary>
        /// Calculates distance from current pose, to an x,y point passed as input
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="robotID"></param>
        /// <returns></returns>
        private double CalculateDistance(double x, double y, int robotID)
        {
           // Plain Euclidean distance in the ground plane, where the y argument is compared
           // against Z_pose; e.g. from pose (0, 0) to (3, 4) the result is 5.
           double step = Math.Sqrt(((x - _state.P3DX[robotID].Pose.X_pose) * (x - _state.P3DX[robotID].Pose.X_pose)) + ((y - _state.P3DX[robotID].Pose.Z_pose) * (y - _state.P3DX[robotID].Pose.Z_pose)));
           return step;
        }

        /// <summary>
        /// Calculates heading, from current pose to an x,y point passed as input
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="robotID"></param>
        /// <returns></returns>
        private double CalculateHeading(double x, double y, int robotID)
        {
            double alfa = 0;
            double angle = 0;

            // Angle of the target relative to the robot in degrees, measured by Atan2 from the +X
            // axis with Z as the second axis; e.g. robot at (0,0) and target (1,1) give 45.
            alfa = Math.Atan2((y - _state.P3DX[robotID].Pose.Z_pose), (x - _state.P3DX[robotID].Pose.X_pose)) * 180 / Math.PI;
            // Targets with larger Z become 180 - alfa and targets with smaller Z become 180 +
            // (-alfa), both in the 0..360 range; when the Z values are equal alfa is left as Atan2
            // gave it, 0 or 180.
            if (y > _state.P3DX[robotID].Pose.Z_pose) alfa = 180 - alfa;
            else if (y < _state.P3DX[robotID].Pose.Z_pose) alfa = 180 + -alfa;
            // The robot heading, shifted by 90, is subtracted to give a turn relative to the
            // current heading; alfa above 180 is first wrapped by -360. E.g. target (1,-1) from
            // (0,0) with heading 90: alfa -45 becomes 225, so angle = 225 - 360 - 0 = -135.
            if (alfa > 180) angle = alfa - 360 - (_state.P3DX[robotID].Pose.Heading - 90);
            if (alfa <= 180) angle = alfa - (_state.P3DX[robotID].Pose.Heading - 90);
            // These two lines fold the result into -180..180 so the caller gets the shorter turn;
            // e.g. target (1,1) with heading 90 gives 135 - 0 = 135, already in range.
            if (angle < -180) angle = 360 + angle;
            if (angle > 180) angle = angle - 360;
            return angle;
        }

        /// <summary>
        /// Calculates the centroid of the police force agents
        /// </summary>
        /// <returns></returns>
        private Vector2 CalculateCentroid()
        {
            // X accumulates X_pose and Y accumulates Z_pose, so the returned Vector2 is a
            // ground-plane point whose Y means world Z.
            Vector2 aux = new Vector2(0.0f, 0.0f);
            int members = 0;
            // Formation = Centroid (position) of the squad

            for (int i = 1; i <= num_of_robots; i++)
            {
                // Only robots whose Role is PoliceForce count toward the centroid; robot IDs run
                // from 1 to num_of_robots.
                if (_state.P3DX[i].Role == Role.PoliceForce)
                {
                    aux.X += (float)_state.P3DX[i].Pose.X_pose;
                    aux.Y += (float)_state.P3DX[i].Pose.Z_pose;
                    members++;
                }
            }
            // The averages are taken in float; e.g. police robots at X 2 and 4 give a centroid X
            // of 3.
            aux.X /= members;
            aux.Y /= members;

            return aux;
        }

        /// <summary>
        /// Classifies whether the robot is closing in on a corner by testing fixed laser indices,
        /// returning (true, "left"/"front"/"right") or (false, "") when nothing matches or no scan
        /// exists.
        /// </summary>
        private Microsoft.Ccr.Core.Tuple<bool, string> InCorner(int robotID)
        {
            Microsoft.Ccr.Core.Tuple<bool, string> incorner = new Microsoft.Ccr.Core.Tuple<bool, string>();
            incorner.Item0 = false;
            incorner.Item1 = "";

            // With no laser scan yet the method returns the default (false, "") without indexing
            // into the measurements.
            if (_state.P3DX[robotID].Sensors.LRF.DistanceMeasurements != null)
            {

                // Check if robot is closing in over left corner
                if ((_state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[360] < 600 ||
                    _state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[330] < 600) &&
                    (_state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[280] < 850 ||
                    _state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[260] < 850) &&
                    (_state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[210] < 600 ||
                    _state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[150] < 600))
                {
                    incorner.Item0 = true;
                    incorner.Item1 = "left";
                }

                // Check if robot is closing in over front corner
                else if ((_state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[300] < 600 ||
                    _state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[270] < 600) &&
                    (_state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[220] < 850 ||
                    _state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[160] < 850) &&
                    (_state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[110] < 600 ||
                    _state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[80] < 600))
                {
                    incorner.Item0 = true;
                    incorner.Item1 = "front";
                }

                // Check if robot is closing in over right corner
                else if ((_state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[0] < 600 ||
                    _state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[30] < 600) &&
                    (_state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[80] < 850 ||
                    _state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[100] < 850) &&
                    (_state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[150] < 600 ||
                    _state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[210] < 600))
                {
                    incorner.Item0 = true;
                    incorner.Item1 = "right";
                }
            }

            return incorner;
        }

        /// <summary>
        /// Updates Waypoints
        /// </summary>
        /// <param name="robotID"></param>
        /// <returns></returns>
        private Microsoft.Ccr.Core.Tuple<bool, int> UpdateWaypoints(int robotID, List<Points> Waypoints)
        {
            // Ends true only when the last waypoint examined was not matched; a match resets it to
            // false and ends the loop, so after the loop it is true exactly when the list is
            // non-empty and no waypoint lies within PastMark of the robot.
            bool Rewrite = false;
            int WayKey = 0;
            // The nearest-point search starts at ControlledZone, so only waypoints closer than
            // that can become nearestpoint; otherwise it stays 0.
            double euclideandist = ControlledZone;
            int nearestpoint = 0;
            double dist = 0;
            Points newpoint = new Points();

            //Update the performed steps to each of the Waypoints
            for (int i = 0; i < Waypoints.Count; i++)
            {
                Rewrite = false;
                dist = Math.Abs(CalculateDistance(Waypoints[i].X, Waypoints[i].Z, robotID));
                if (dist < euclideandist)
                {
                    euclideandist = dist;
                    nearestpoint = i;
                }
                // A waypoint counts as the current one when it lies within PastMark of the robot
                // on both X and Z, a square window rather than a circle.
                if ((_state.P3DX[robotID].Pose.X_pose - PastMark <= Waypoints[i].X && _state.P3DX[robotID].Pose.X_pose + PastMark >= Waypoints[i].X) && (_state.P3DX[robotID].Pose.Z_pose - PastMark <= Waypoints[i].Z && _state.P3DX[robotID].Pose.Z_pose + PastMark >= Waypoints[i].Z))
                {
                    // Counts one more visit to the matched waypoint and records its index; setting
                    // i to Count ends the loop at the first match, so later waypoints are neither
                    // counted nor checked for distance.
                    Waypoints[i].Steps++;
                    WayKey = i;
                    i = Waypoints.Count;
                }
                else Rewrite = true;
            }

            //If the point is not visited we create a new one
            if (Rewrite || Waypoints.Count == 0)
            {
                // When the robot is within 1.5 of an existing waypoint, the new point is placed
                // one unit away from that nearest point, toward the robot, keeping points on a
                // unit grid; otherwise a fresh point is made at the robot's rounded position.
                if (Waypoints.Count != 0 && euclideandist < 1.5)
                {                    
                    // The four diagonal cases are checked before the four single-axis ones. For
                    // example, if PastMark were 0.5, a robot at (2.6, 0.1) near waypoint (2, 0)
                    // matches only the X case, so (3, 0) is added.
                    if ((_state.P3DX[robotID].Pose.X_pose <= Waypoints[nearestpoint].X - PastMark) && (_state.P3DX[robotID].Pose.Z_pose <= Waypoints[nearestpoint].Z - PastMark))
                    {
                        newpoint.X = Waypoints[nearestpoint].X - 1;
                        newpoint.Z = Waypoints[nearestpoint].Z - 1;
                        newpoint.Steps = 0;
                        Waypoints.Add(newpoint);
                    }
                    else if ((_state.P3DX[robotID].Pose.X_pose >= Waypoints[nearestpoint].X + PastMark) && (_state.P3DX[robotID].Pose.Z_pose >= Waypoints[nearestpoint].Z + PastMark))
                    {
                        newpoint.X = Waypoints[nearestpoint].X + 1;
                        newpoint.Z = Waypoints[nearestpoint].Z + 1;
                        newpoint.Steps = 0;
                        Waypoints.Add(newpoint);
                    }
                    else if ((_state.P3DX[robotID].Pose.X_pose <= Waypoints[nearestpoint].X - PastMark) && (_state.P3DX[robotID].Pose.Z_pose >= Waypoints[nearestpoint].Z + PastMark))
                    {
                        newpoint.X = Waypoints[nearestpoint].X - 1;
                        newpoint.Z = Waypoints[nearestpoint].Z + 1;
                        newpoint.Steps = 0;
                        Waypoints.Add(newpoint);
                    }
                    else if ((_state.P3DX[robotID].Pose.X_pose >= Waypoints[nearestpoint].X + PastMark) && (_state.P3DX[robotID].Pose.Z_pose <= Waypoints[nearestpoint].Z - PastMark))
                    {
                        newpoint.X = Waypoints[nearestpoint].X + 1;
                        newpoint.Z = Waypoints[nearestpoint].Z - 1;
                        newpoint.Steps = 0;
                        Waypoints.Add(newpoint);
                    }
                    else if ((_state.P3DX[robotID].Pose.X_pose <= Waypoints[nearestpoint].X - PastMark))
                    {
                        newpoint.X = Waypoints[nearestpoint].X - 1;
                        newpoint.Z = Waypoints[nearestpoint].Z;
                        newpoint.Steps = 0;
                        Waypoints.Add(newpoint);
                    }
                    else if ((_state.P3DX[robotID].Pose.X_pose >= Waypoints[nearestpoint].X + PastMark))
                    {
                        newpoint.X = Waypoints[nearestpoint].X + 1;
                        newpoint.Z = Waypoints[nearestpoint].Z;
                        newpoint.Steps = 0;
                        Waypoints.Add(newpoint);
                    }
                    else if ((_state.P3DX[robotID].Pose.Z_pose <= Waypoints[nearestpoint].Z - PastMark))
                    {
                        newpoint.X = Waypoints[nearestpoint].X;
                        newpoint.Z = Waypoints[nearestpoint].Z - 1;
                        newpoint.Steps = 0;
                        Waypoints.Add(newpoint);
                    }
                    else if ((_state.P3DX[robotID].Pose.Z_pose >= Waypoints[nearestpoint].Z + PastMark))
                    {
                        newpoint.X = Waypoints[nearestpoint].X;
                        newpoint.Z = Waypoints[nearestpoint].Z + 1;
                        newpoint.Steps = 0;
                        Waypoints.Add(newpoint);
                    }
                }
                else
                {
                    // Used for an empty list or when no waypoint is within 1.5; e.g. pose (2.6,
                    // -1.4) gives point (3, -1) with zero steps.
                    newpoint.X = (int)Math.Round(_state.P3DX[robotID].Pose.X_pose);
                    newpoint.Z = (int)Math.Round(_state.P3DX[robotID].Pose.Z_pose);
                    newpoint.Steps = 0;
                    Waypoints.Add(newpoint);    
                }
                
                // Optionally draws a thin 1 by 1 box, tinted by robot ID, at the last entry of
                // this robot's state waypoint list, just above the ground.
                if (DrawWaypoints)
                {
                    BoxShapeProperties dimpoint = new BoxShapeProperties();
                    dimpoint.Dimensions = new Vector3(1f, 0.0001f, 1f);

                    if (robotID == 1) dimpoint.DiffuseColor = new Vector4(20, 0, 0, 0);
                    else if (robotID == 2) dimpoint.DiffuseColor = new Vector4(0, 20, 0, 0);
                    else dimpoint.DiffuseColor = new Vector4(0, 0, 20, 0);

                    // The marker position is read from _state.P3DX[robotID].Waypoints.Points, not
                    // from the Waypoints argument, so the marker sits on the newly added point
                    // only when the caller passed that same list.
                    SingleShapeEntity point = new SingleShapeEntity(new BoxShape(dimpoint),new Vector3(_state.P3DX[robotID].Waypoints.Points[_state.P3DX[robotID].Waypoints.Points.Count-1].X, 0.009f, _state.P3DX[robotID].Waypoints.Points[_state.P3DX[robotID].Waypoints.Points.Count-1].Z));
                    // A unique name is needed for each inserted entity; this yields Point_1,
                    // Point_2, and so on.
                    point.State.Name = GetStringWithUniquePostfix("Point");
                    _simEnginePort.Insert(point);
                    _state.P3DX[robotID].Waypoints.ID = point;
                }
            }
            // Returns (whether a new point was added, index of the matched waypoint); WayKey is 0
            // both when waypoint 0 matched and when nothing matched, so Item0 is what tells the
            // cases apart.
            return new Microsoft.Ccr.Core.Tuple<bool, int>(Rewrite, WayKey);
        }

        /// <summary>
        /// Calculates the new pose (destination) of the robot according to the centroid, passed with the formation pattern
        /// </summary>
        /// <param name="robotID"></param>
        /// <param name="formation"></param>
        private void CalculateID2Pose(int robotID, string formation)
        {
            // Formation = Centroid (position) of the squad
            // Number of busy police agents - robots with IDs less than this
            int left = 0;
            // left counts police robots with a lower ID and right those with a higher ID; left
            // fixes this robot's slot in the formation.
            int right = 0;
            for (int i = 1; i <= num_of_robots; i++)
            {
                if (i < robotID && _state.P3DX[i].Role == Role.PoliceForce)
                    left++;
                else if (i > robotID && _state.P3DX[i].Role == Role.PoliceForce)
                    right++;
            }

            // Formation names are matched case-insensitively.
            switch (formation.ToLower())
            {
                
                case "line":
                    // The target is computed only when the robot enters the Forming state, so
                    // repeated calls while forming keep the first target instead of chasing a
                    // centroid that moves as robots move.
                    if (_state.P3DX[robotID].FSMstate != OperationsState.Forming)
                    {
                        _state.P3DX[robotID].FSMstate = OperationsState.Forming;
                        Vector2 centroid = CalculateCentroid();

                        // A line spreads along X from the centroid; e.g. with spacing 2 and
                        // centroid (5, 3), the robot with left = 2 targets (9, 3).
                        _state.P3DX[robotID].Pose.ID2Pose.X = centroid.X + FormationSpacing * left;
                        _state.P3DX[robotID].Pose.ID2Pose.Y = centroid.Y;
                    }
                    break;

                case "column":
                    if (_state.P3DX[robotID].FSMstate != OperationsState.Forming)
                    {
                        _state.P3DX[robotID].FSMstate = OperationsState.Forming;
                        Vector2 centroid = CalculateCentroid();

                        _state.P3DX[robotID].Pose.ID2Pose.X = centroid.X;
                        // A column stacks robots behind the centroid along negative Y (world Z);
                        // left = 2 with spacing 2 and centroid (5, 3) targets (5, -1).
                        _state.P3DX[robotID].Pose.ID2Pose.Y = centroid.Y - FormationSpacing * left;
                    }
                    break;

                case "wedge":
                    if (_state.P3DX[robotID].FSMstate != OperationsState.Forming)
                    {
                        _state.P3DX[robotID].FSMstate = OperationsState.Forming;
                        Vector2 centroid = CalculateCentroid();
                        // The centroid is rounded to whole units before slots are placed around
                        // it.
                        centroid.X = (float)Math.Round(centroid.X);
                        centroid.Y = (float)Math.Round(centroid.Y);

                        if (left == 0)
                        {
                            _state.P3DX[robotID].Pose.ID2Pose.X = centroid.X;
                            _state.P3DX[robotID].Pose.ID2Pose.Y = centroid.Y;
                        }
                        else
                        {
                            // Odd slots go to the minus-X side and even slots to the plus-X side,
                            // both moving back in +Y. With spacing s: left 1 goes to (-s, +s),
                            // left 2 to (+s, +s), left 3 to (-2s, +2s), left 4 to (+2s, +2s).
                            if (left % 2 != 0)
                            {
                                _state.P3DX[robotID].Pose.ID2Pose.X = centroid.X - FormationSpacing * ((float)Math.Floor((float)left / 2) + 1);
                                _state.P3DX[robotID].Pose.ID2Pose.Y = centroid.Y + FormationSpacing * ((float)Math.Floor((float)left / 2) + 1);
                            }
                            if (left % 2 == 0)
                            {
                                _state.P3DX[robotID].Pose.ID2Pose.X = centroid.X + FormationSpacing * (float)Math.Floor((float)left / 2);
                                _state.P3DX[robotID].Pose.ID2Pose.Y = centroid.Y + FormationSpacing * (float)Math.Floor((float)left / 2);
                            }
                        }
                    }
                    break;

                case "diamond":
                    if (_state.P3DX[robotID].FSMstate != OperationsState.Forming)
                    {
                        _state.P3DX[robotID].FSMstate = OperationsState.Forming;
                        Vector2 centroid = CalculateCentroid();
                        centroid.X = (float)Math.Round(centroid.X);
                        centroid.Y = (float)Math.Round(centroid.Y);

                        // The leading slot (left = 0) sits on the rounded centroid; the later
                        // even-slot test also matches 0 but gives the same point, since floor(0/2)
                        // is 0.
                        if (left == 0)
                        {
                            _state.P3DX[robotID].Pose.ID2Pose.X = centroid.X;
                            _state.P3DX[robotID].Pose.ID2Pose.Y = centroid.Y;
                        }
                        else if (left % 2 != 0 && right > 0)
                        {
                            // Same as the wedge, except that an odd slot held by the last police
                            // robot (right = 0) is centred on X to close the shape; e.g. with four
                            // police robots, left 3 targets (centroid X, centroid Y + 2s).
                            _state.P3DX[robotID].Pose.ID2Pose.X = centroid.X - FormationSpacing * ((float)Math.Floor((float)left / 2) + 1);
                            _state.P3DX[robotID].Pose.ID2Pose.Y = centroid.Y + FormationSpacing * ((float)Math.Floor((float)left / 2) + 1);
                        }
                        else if (left % 2 != 0 && right == 0)
                        {
                            _state.P3DX[robotID].Pose.ID2Pose.X = centroid.X;
                            _state.P3DX[robotID].Pose.ID2Pose.Y = centroid.Y + FormationSpacing * ((float)Math.Floor((float)left / 2) + 1);
                        }
                        if (left % 2 == 0)
                        {
                            _state.P3DX[robotID].Pose.ID2Pose.X = centroid.X + FormationSpacing * (float)Math.Floor((float)left / 2);
                            _state.P3DX[robotID].Pose.ID2Pose.Y = centroid.Y + FormationSpacing * (float)Math.Floor((float)left / 2);
                        }
                    }
                    break;

                default:
                    // Unknown names only print a red warning and restore white console text; the
                    // robot's state and target are left unchanged.
                    Console.ForegroundColor = ConsoleColor.Red;
                    Console.WriteLine("Bad formation request");
                    Console.ForegroundColor = ConsoleColor.White;
                    break;

            }
        }

        /// <summary>
        /// Make a bitmap from image
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="imageData"></param>
        /// <returns></returns>
        private Bitmap MakeBitmap(int width, int height, byte[] imageData)
        {
            {
                // Bytes are copied straight into the locked buffer as 24-bit pixels, so imageData
                // must already follow the bitmap's row layout and must not be longer than the
                // buffer.
                Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height),
                                              ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                Marshal.Copy(imageData, 0, data.Scan0, imageData.Length);
                // Unlocking commits the copied bytes to the bitmap; the caller owns the returned
                // Bitmap and must dispose of it.
                bmp.UnlockBits(data);
                return bmp;
            }
        }

        /// <summary>
        /// Returns a String with a unique postfix appended
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        private String GetStringWithUniquePostfix(string name)
        {
            // When the name is new, TryGetValue leaves intValue at 0, so both branches return
            // intValue + 1; e.g. the first call with "Point" gives "Point_1" and the second gives
            // "Point_2".
            int intValue;
            if (_stringToIntMapping.TryGetValue(name, out intValue))
            {
                // Map INT value
                _stringToIntMapping[name] = intValue + 1;
            }
            else
            {
                // add it
                _stringToIntMapping[name] = 1;            }
            // The method is marked Synchronized, so concurrent callers cannot read the same
            // counter value and receive duplicate names.
            return name + "_" + (intValue + 1).ToString();
        }
        #endregion

        #region Movement operations
        /// <summary>
        /// Moves the robot forward
        /// </summary>
        /// <param name="speed"></param>
        /// <param name="robotID"></param>
        /// <returns></returns>
        private PortSet<DefaultUpdateResponseType,Fault> MoveForward(double speed,  int robotID)
        {
            // Both wheels get the same speed, so the robot drives straight; a speed of 0 stops it.
            SetDriveSpeedRequest request = new SetDriveSpeedRequest();

            // Speed is divided by ControlledZone before it is sent; e.g. if ControlledZone were
            // 10, a speed of 5 would send 0.5 to each wheel.
            request.LeftWheelSpeed = speed / ControlledZone;
            request.RightWheelSpeed = speed / ControlledZone;

            // While a rotate or distance command is pending, no request is sent and null is
            // returned, so callers must check for null before waiting on the result.
            if (!_state.P3DX[robotID].DriveInProcess)
            {
                // The enable request is posted but not awaited; it is queued on the same drive
                // port before the speed request.
                if (!_state.P3DX[robotID].DriveState.IsEnabled)
                    EnableMotor(robotID);
                // The requested wheel speeds are mirrored into the state so other code can read
                // the last command without asking the drive.
                _state.P3DX[robotID].leftSpeed = request.LeftWheelSpeed;
                _state.P3DX[robotID].rightSpeed = request.RightWheelSpeed;
                return _drivePort[robotID].SetDriveSpeed(request);
            }
            else
                return null;
        }

        /// <summary>
        /// Sets the speed for each wheel, passed by parameter
        /// </summary>
        /// <param name="Vr"></param>
        /// <param name="Vl"></param>
        /// <param name="robotID"></param>
        /// <returns></returns>
        private PortSet<DefaultUpdateResponseType,Fault> SetSpeed(double Vr, double Vl, int robotID)
        {
            SetDriveSpeedRequest request = new SetDriveSpeedRequest();

            // Vr goes to the right wheel and Vl to the left, both scaled by ControlledZone as in
            // MoveForward; unequal values make the robot curve toward the slower wheel.
            request.LeftWheelSpeed = Vl / ControlledZone;
            request.RightWheelSpeed = Vr / ControlledZone;

            if (!_state.P3DX[robotID].DriveInProcess)
            {
                if (!_state.P3DX[robotID].DriveState.IsEnabled)
                    EnableMotor(robotID);
                _state.P3DX[robotID].leftSpeed = request.LeftWheelSpeed;
                _state.P3DX[robotID].rightSpeed = request.RightWheelSpeed;
                return _drivePort[robotID].SetDriveSpeed(request);
            }
            else
                return null;
        }

        /// <summary>
        /// Make the robot turn a number of degrees
        /// </summary>
        /// <param name="angle"></param>
        /// <param name="robotID"></param>
        /// <returns></returns>
        private PortSet<DefaultUpdateResponseType, Fault> Turn(double angle, int robotID)
        {
            RotateDegreesRequest rotate;
            // A zero angle means cancel: that request is sent even while DriveInProcess is true,
            // so a pending rotation can always be stopped.
            if (angle != 0)
            {
                rotate = new RotateDegreesRequest();
                rotate.Degrees = angle;
                // Rotation runs at a fixed power of 0.15.
                rotate.Power = 0.15f;
                if (!_state.P3DX[robotID].DriveInProcess)
                {

                    if (!_state.P3DX[robotID].DriveState.IsEnabled)
                        EnableMotor(robotID);
                    // The flag is set before posting, which blocks further speed, rotate and
                    // distance commands for this robot until something clears it.
                    _state.P3DX[robotID].DriveInProcess = true;
                    return _drivePort[robotID].RotateDegrees(rotate);
                }
                else
                    return null;
            }
            else
            {
                rotate = new RotateDegreesRequest();
                // A cancel request carries only the Canceled stage; DriveInProcess is not reset
                // here.
                rotate.RotateDegreesStage = DriveStage.Canceled;
                return _drivePort[robotID].RotateDegrees(rotate);
            }
        }

        /// <summary>
        /// Translates the robot a number of steps, passed as parameter
        /// </summary>
        /// <param name="step"></param>
        /// <param name="robotID"></param>
        /// <returns></returns>
        private PortSet<DefaultUpdateResponseType,Fault> Translate(double step, int robotID)
        {
            DriveDistanceRequest req;

            // As with Turn, a zero step sends a cancel request that bypasses the DriveInProcess
            // check.
            if (step != 0)
            {
                if (!_state.P3DX[robotID].DriveInProcess)
                {
                    req = new DriveDistanceRequest();
                    req.Power = 0.15f;
                    // Distance is scaled by ControlledZone like the wheel speeds and cast to
                    // float; e.g. if ControlledZone were 10, a step of 20 would request 2.
                    req.Distance = (float)step / ControlledZone;
                    if (!_state.P3DX[robotID].DriveState.IsEnabled)
                        EnableMotor(robotID);
                    _state.P3DX[robotID].DriveInProcess = true;
                    return _drivePort[robotID].DriveDistance(req);
                }
                else
                    return null;
            }
            else
            {
                req = new DriveDistanceRequest();
                req.DriveDistanceStage = DriveStage.Canceled;
                return _drivePort[robotID].DriveDistance(req);
            }
        }
        #endregion

        #region Stop methods
        //Stoping methods ////////////////////

        /// <summary>
        /// Stops horizontal moving
        /// </summary>
        /// <param name="robotID"></param>
        /// <returns></returns>
        private PortSet<DefaultUpdateResponseType, Fault> StopMoving(int robotID)
        {
            // Routes through MoveForward, so it also returns null and sends nothing while a rotate
            // or distance command is pending.
            return MoveForward(0, robotID);
        }

        /// <summary>
        /// Stops turning
        /// </summary>
        /// <param name="robotID"></param>
        /// <returns></returns>
        private PortSet<DefaultUpdateResponseType, Fault> StopTurning(int robotID)
        {
            // Sends the cancel form of a rotate request, which goes through even while a drive
            // command is pending.
            return Turn(0, robotID);
        }

        /// <summary>
        /// Stops Translating
        /// </summary>
        /// <param name="robotID"></param>
        /// <returns></returns>
        private PortSet<DefaultUpdateResponseType, Fault> StopTranslating(int robotID)
        {
            // Sends the cancel form of a distance request, which goes through even while a drive
            // command is pending.
            return Translate(0, robotID);
        }

        /// <summary>
        /// Enables motors
        /// </summary>
        /// <param name="robotID"></param>
        /// <returns></returns>
        private PortSet<DefaultUpdateResponseType, Fault> EnableMotor(int robotID)
        {
            return EnableMotor(true, robotID);
        }

        /// <summary>
        /// Disables motors
        /// </summary>
        /// <param name="robotID"></param>
        /// <returns></returns>
        private PortSet<DefaultUpdateResponseType, Fault> DisableMotor(int robotID)
        {
            return EnableMotor(false, robotID);
        }

        /// <summary>
        /// Implements the command to enable or disable the motors
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="robotID"></param>
        /// <returns></returns>
        private PortSet<DefaultUpdateResponseType, Fault> EnableMotor(bool enable, int robotID)
        {
            EnableDriveRequest drivereq = new EnableDriveRequest();
            drivereq.Enable = enable;
            // Returns the drive port's response set; the helpers in this file that enable motors
            // do not wait on it.
            return _drivePort[robotID].EnableDrive(drivereq);
        }
        #endregion

        #region LRF for split maze (0,1) and connection to (-1,-1,-1)
        //Find best matching Composite readings for front LRF
        private int[] FindBestComposite(LRFStateProxy south, LRFStateProxy north)
        {
            // Builds one 720-reading, 360-degree scan out of two scans, each of which must hold at
            // least 360 readings.
            LRFStateProxy front = new LRFStateProxy();
            front.DistanceMeasurements = new int[720];
            // Index mapping: front 0..179 takes south 180..359, front 180..539 takes north 0..359,
            // and front 540..719 takes south 0..179; e.g. front[0] = south[180], front[180] =
            // north[0], front[540] = south[0].
            for (int i = 0; i < 720; i++)
            {
                if (i < 180)
                    front.DistanceMeasurements[i] = south.DistanceMeasurements[i + 180];
                else if (i < 540)
                    front.DistanceMeasurements[i] = north.DistanceMeasurements[i - 180];
                else
                    front.DistanceMeasurements[i] = south.DistanceMeasurements[i - 540];
            }
            // 720 readings at 0.5 degrees cover the declared 360-degree range; units are copied
            // from the north scan only.
            front.AngularResolution = 0.5;
            front.AngularRange = 360;
            front.Units = north.Units;
            // North and South readings are separated (to what's believed) just for simulation (seems to be less)
            // Actual call to algorithms, with the padding to fig the composite to the front LRF
            return FindBestFrom(front, 0, 0, 500);
        }
        #endregion
        #endregion
    }
}
