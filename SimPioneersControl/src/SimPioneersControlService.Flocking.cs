/*
 * Runs group behaviours for the simulated robots: flocking in a named formation behind a leader,
 * steering a follower to its slot in that formation, spreading out to cover the field, and
 * waiting. All of them read and write the shared per-robot state in _state.P3DX, indexed by robot
 * ID from 1, and coordinate through each robot's FSMstate, Role, IsDocked and Flags. Each call
 * makes one round of decisions from the current state and then issues Turn, Locate or MoveForward
 * commands. Flock hands followers to HoldFormation. FieldCover walks a robot through the Forming,
 * Dispersed and FieldCoverReady states, and Wait can block the calling thread.
 */
using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using System;
using System.ComponentModel.Design;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using W3C.Soap;
using submgr = Microsoft.Dss.Services.SubscriptionManager;
using pxwebcam = Microsoft.Robotics.Services.WebCam.Proxy;
using Mapper = JaguarControl.Mapper;


namespace SimPioneersControl
{
    /// <summary>
    /// SimPioneersControl service is the simulated version of a PioneerControl service, intending to serve as
    /// the base for simulation tests before going towards real implementations.  The main difference resides in 
    /// that here the control is for 3 pioneer robots, while in PioneerControl is only for one robot (multiple 
    /// instances for multiple robots).  Entities and evironment are all created within C# according to MSRDS
    /// Samples.
    /// </summary>
    partial class SimPioneersControlService : DsspServiceBase
    {
        static int NumForm = 0;

        /// <summary>
        /// These display and map settings are static, so one value is shared by every instance of
        /// the service in the process.
        /// </summary>
        static bool DrawMaps = true;
        static bool DrawWaypoints = true;
        static bool DrawVFH = true;
        /// <summary>
        /// Four Mapper slots, where Mapper is the JaguarControl.Mapper alias from the using list.
        /// </summary>
        static Mapper[] _map = new Mapper[4];
        static int WallCellColorThresh = -10000000;
        static bool OptimizeBlocks = true;
        static bool UseBackgroundColor = true;
        static bool CenterMaze = true;

        //explicit rangedata implementation to hold VFH map
        class RangeData
        {
            /// <summary>
            /// Distance is an integer and heading a double; both are set only in the constructor
            /// and exposed read-only.
            /// </summary>
            int _distance = 0;
            double _heading = 0;

            public RangeData(int distance, double heading)
            {
                _distance = distance;
                _heading = heading;
            }

            public int Distance { get { return _distance; } }
            public double Heading { get { return _heading; } }

            /// <summary>
            /// Comparison that orders by distance ascending, suitable for sorting a list of
            /// readings; equal distances compare as 0.
            /// </summary>
            public static int ByDistance(RangeData first, RangeData second) { return first._distance.CompareTo(second._distance); }
        }

        /// <summary>
        /// Flock
        /// </summary>
        /// <param name="robotID"></param>
        /// <param name="formation"></param>
        private void Flock(int robotID, string formation)
        {                  
            // Until this robot reaches FlockingReady it is only sent toward the unit centre for
            // the formation; the flocking logic runs only once it is ready.
            if (_state.P3DX[robotID].FSMstate != OperationsState.FlockingReady)
            {
                // line, column, wedge, diamond
                switch (formation.ToLower())
                {
                    case "line":
                        UnitCenterLine(robotID);
                        break;
                    case "column":
                        UnitCenterColumn(robotID);
                        break;
                    case "wedge":
                        UnitCenterWedge(robotID);
                        break;
                    case "diamond":
                        UnitCenterDiamond(robotID);
                        break;
                    // Any other formation name falls back to the wedge centring.
                    default:
                        UnitCenterWedge(robotID);
                        break;
                }                   
            }
            else
            {
                // The minimum starts at 3 and drops only for ready robots with a lower ID. With
                // robots 2 and 3 ready the leader is 2; if only robot 4 were ready it would stay
                // 3.
                int minimum = 3;
                int numReady = 0;
                int numPoliceForce = 0;
                for (int n = 1; n <= num_of_robots; n++)
                {
                    if (_state.P3DX[n].FSMstate == OperationsState.FlockingReady)
                    {
                        if (n < minimum)
                            minimum = n;
                        numReady++;
                    }
                    // Police robots are counted whether or not they are ready.
                    if (_state.P3DX[n].Role == Role.PoliceForce)
                        numPoliceForce++;
                }
                // Nothing moves until the ready count equals the police count. With 3 police and 2
                // ready, this call issues no command.
                if (numPoliceForce == numReady)
                {
                    if (minimum == robotID)
                    {
                        _state.P3DX[robotID].Behavior = ActiveBehavior.Flock;
                        Random rand = new Random();
                        double p = 0.15;
                        HandleCollision(robotID);
                        // NextDouble is in [0, 1), so exceeding 1 - 0.15 = 0.85 gives the leader
                        // about a 15% chance per call to look for a better heading.
                        if (rand.NextDouble() > (1 - p))
                        {
                            // Index 0 of the FindBestFrom result is used as the turn and index 1
                            // as the free distance. The search width scales with the group, for
                            // example 3 ready robots give 3 * CorridorWidth.
                            int turn2 = FindBestFrom(_state.P3DX[robotID].Sensors.LRF, 0, 0, (CorridorWidth * numReady))[0];
                            int distance2 = FindBestFrom(_state.P3DX[robotID].Sensors.LRF, 0, 0, (CorridorWidth * numReady))[1];
                            if (distance2 >= SafeDistance)
                                Turn(turn2, robotID);
                        }
                        // The leader moves forward at 320 on every call, whether or not it turned.
                        MoveForward(320, robotID);
                    }
                    else
                    {
                        // Followers steer toward their slot relative to the leader, and the
                        // hold-formation request flag is then raised for this robot.
                        HoldFormation(minimum, robotID, formation);
                        _state.P3DX[robotID].Flags.HoldFormationRequest = true;
                    }
                }                
            }
        }

        /// <summary>
        /// HoldFormation
        /// </summary>
        /// <param name="leaderID"></param>
        /// <param name="robotID"></param>
        /// <param name="formation"></param>
        private void HoldFormation(int leaderID, int robotID, string formation)
        {
            _state.P3DX[robotID].Behavior = ActiveBehavior.HoldFormation;
            double tolerance = 0.165;
            // numBefore and numAfter count police robots with lower and higher IDs than this one.
            // numBefore acts as the slot index in the formation formulas below.
            int numBefore = 0;
            int numAfter = 0;
            double desiredX = 0;
            double desiredY = 0;
            double distance = 0;
            for (int k = 1; k <= num_of_robots; k++)
            {
                if (_state.P3DX[k].Role == Role.PoliceForce && k < robotID)
                    numBefore++;
                if (_state.P3DX[k].Role == Role.PoliceForce && k > robotID)
                    numAfter++;
            }
            // line, column, wedge, diamond
            switch (formation.ToLower())
            {
                case "line":
                    // Line: each earlier police robot shifts the slot one spacing along X at the
                    // leader's Z. With numBefore 2 the slot is X + 2S.
                    desiredX = _state.P3DX[leaderID].Pose.X_pose + (FormationSpacing * numBefore);
                    desiredY = _state.P3DX[leaderID].Pose.Z_pose;
                    break;
                case "column":
                    desiredX = _state.P3DX[leaderID].Pose.X_pose;
                    // Column: each earlier police robot places the slot one spacing further back
                    // along Z.
                    desiredY = _state.P3DX[leaderID].Pose.Z_pose - (FormationSpacing * numBefore);
                    break;
                case "wedge":
                    // Wedge alternates sides. numBefore 1 gives (X - S, Z + S), 2 gives (X + S, Z
                    // + S), 3 gives (X - 2S, Z + 2S), and 0 gives the leader's own point.
                    if(numBefore%2 != 0)
                    {
                        desiredX = _state.P3DX[leaderID].Pose.X_pose - (FormationSpacing * ((numBefore / 2) + 1));
                        desiredY = _state.P3DX[leaderID].Pose.Z_pose + (FormationSpacing * ((numBefore / 2) + 1));         
                    }
                    else
                    {
                        desiredX = _state.P3DX[leaderID].Pose.X_pose + (FormationSpacing * (numBefore/2));
                        desiredY = _state.P3DX[leaderID].Pose.Z_pose + (FormationSpacing * (numBefore/2));
                    }
                    break;
                case "diamond":                                       
                    // Diamond follows the wedge pattern, except that the last police robot with an
                    // odd index goes onto the leader's X axis. With four police robots, numBefore
                    // 3 and numAfter 0 give (X, Z + 2S).
                    if ((numBefore % 2 != 0) && (numAfter > 0))
                    {
                        desiredX = _state.P3DX[leaderID].Pose.X_pose - (FormationSpacing * ((numBefore / 2) + 1));
                        desiredY = _state.P3DX[leaderID].Pose.Z_pose + (FormationSpacing * ((numBefore / 2) + 1));
                    }
                    else if ((numBefore % 2 != 0) && (numAfter == 0))
                    {
                        desiredX = _state.P3DX[leaderID].Pose.X_pose;
                        desiredY = _state.P3DX[leaderID].Pose.Z_pose + (FormationSpacing * ((numBefore / 2) + 1));
                    }
                    else
                    {
                        desiredX = _state.P3DX[leaderID].Pose.X_pose + (FormationSpacing * (numBefore / 2));
                        desiredY = _state.P3DX[leaderID].Pose.Z_pose + (FormationSpacing * (numBefore / 2));
                    }
                    break;
                // An unrecognised formation leaves the target at (0, 0).
                default:
                    break;
            }                                          
            // The leader's Z_pose serves as the Y coordinate of the target, since the robots move
            // in the X-Z plane.
            distance = CalculateDistance(desiredX, desiredY, robotID);
            HandleCollision(robotID);                                
            // Beyond BallisticZone the robot only raises LostRequest and gets no motion command in
            // this call.
            if (distance > BallisticZone)                                       // Condition too far, out of range, lost
            {            
                 _state.P3DX[robotID].Flags.LostRequest = true;
            }            
            else if (Math.Round(distance) > tolerance)                     // Condition far, one needs to arrive to the position
            {
                // Four separate quadrant tests on the signs of the velocity vector. If either
                // component is exactly zero, none match and this branch issues no command. In each
                // quadrant, a robot that is already past the target on both axes in its direction
                // of travel re-aims and creeps at 200; otherwise it re-aims and moves at 600.
                if ((_state.P3DX[robotID].Pose.VelocityVector.X < 0) && (_state.P3DX[robotID].Pose.VelocityVector.Z < 0))
                    if ((_state.P3DX[robotID].Pose.X_pose < desiredX) && (_state.P3DX[robotID].Pose.Z_pose < desiredY))                  // Conditions not too far, arrived, still needs a bit 
                    {                                                                                                                    // Velocity vector in X and Z indicates robot direction in a Top Front View
                        // Locate receives the target coordinates rounded to integers.
                        Locate("XY", (int)Math.Round(desiredX), (int)Math.Round(desiredY), robotID);
                        MoveForward(200, robotID);
                    }
                    else
                    {                    
                        Locate("XY", (int)Math.Round(desiredX), (int)Math.Round(desiredY), robotID);
                        MoveForward(600, robotID);
                    }
                // Moving +X and -Z, the robot counts as past the target when its X is greater and
                // its Z is smaller than the target's.
                if ((_state.P3DX[robotID].Pose.VelocityVector.X > 0) && (_state.P3DX[robotID].Pose.VelocityVector.Z < 0))   
                    if ((_state.P3DX[robotID].Pose.X_pose > desiredX) && (_state.P3DX[robotID].Pose.Z_pose < desiredY))
                    {                       
                        Locate("XY", (int)Math.Round(desiredX), (int)Math.Round(desiredY), robotID);
                        MoveForward(200, robotID);
                    }                   
                    else
                    {                      
                        Locate("XY", (int)Math.Round(desiredX), (int)Math.Round(desiredY), robotID);
                        MoveForward(600, robotID);
                    }
                // Moving +X and +Z, the robot counts as past the target when both coordinates
                // exceed the target's.
                if ((_state.P3DX[robotID].Pose.VelocityVector.X > 0) && (_state.P3DX[robotID].Pose.VelocityVector.Z > 0))
                    if ((_state.P3DX[robotID].Pose.X_pose > desiredX) && (_state.P3DX[robotID].Pose.Z_pose > desiredY))
                    {
                        Locate("XY", (int)Math.Round(desiredX), (int)Math.Round(desiredY), robotID);
                        MoveForward(200, robotID);
                    }                    
                    else
                    {                        
                        Locate("XY", (int)Math.Round(desiredX), (int)Math.Round(desiredY), robotID);                        
                        MoveForward(600, robotID);
                    }
                // Moving -X and +Z, the robot counts as past the target when its X is smaller and
                // its Z is greater than the target's.
                if ((_state.P3DX[robotID].Pose.VelocityVector.X < 0) && (_state.P3DX[robotID].Pose.VelocityVector.Z > 0))
                    if ((_state.P3DX[robotID].Pose.X_pose < desiredX) && (_state.P3DX[robotID].Pose.Z_pose > desiredY))
                    {                      
                        Locate("XY", (int)Math.Round(desiredX), (int)Math.Round(desiredY), robotID);
                        MoveForward(200, robotID);
                    }
                    else
                    {                        
                        Locate("XY", (int)Math.Round(desiredX), (int)Math.Round(desiredY), robotID);
                        MoveForward(600, robotID);
                    }                                                       
            }
            else                                                                // Condition close, one just needs to moveforward
            {                   
                // The first test already requires a positive heading, so re-aiming happens only
                // for headings strictly between 30 and 135; any other heading keeps the current
                // course.
                if (((CalculateHeading(desiredX, desiredY, robotID) > 30) && ((Math.Abs(CalculateHeading(desiredX, desiredY, robotID))) < 135)))                                 
                    Locate("XY", (int)Math.Round(desiredX), (int)Math.Round(desiredY), robotID);
                // Close to the slot, the robot always advances at FlockingSpeed.
                MoveForward(FlockingSpeed, robotID);               
            }            
        }

        /// <summary>
        /// FieldCover
        /// </summary>
        /// <param name="robotID"></param>
        private void FieldCover(int robotID)
        {
            if (_state.P3DX[robotID].FSMstate != OperationsState.FieldCoverReady)
            {
                // Counts police robots that are dispersed, police robots in total, robots of any
                // role that are forming, and police robots that are docked.
                int numberOfDispersedRobots = 0;
                int numberOfPoliceRobots = 0;
                int numberOfFormingRobots = 0;
                int numberAlreadyDocked = 0;

                //We verify or declare if we need to disperse based on globaly known variables
                for (int i = 1; i <= num_of_robots; i++)
                {
                    if (_state.P3DX[i].Role == Role.PoliceForce && _state.P3DX[i].FSMstate == OperationsState.Dispersed)
                        numberOfDispersedRobots++;

                    if (_state.P3DX[i].Role == Role.PoliceForce)
                        numberOfPoliceRobots++;

                    if (_state.P3DX[i].FSMstate == OperationsState.Forming)
                        numberOfFormingRobots++;

                    if (_state.P3DX[i].Role == Role.PoliceForce && _state.P3DX[i].IsDocked == true)
                        numberAlreadyDocked++;
                }

                // Once every police robot is docked, this robot becomes FieldCoverReady. With no
                // police robots, 0 < 0 is false, so it becomes ready at once.
                if (numberAlreadyDocked < numberOfPoliceRobots)
                {
                    // A robot that is not yet dispersed keeps forming and dispersing while some
                    // police robot is not dispersed or any robot is still forming. For example,
                    // with 3 police and 2 dispersed, the third robot disperses again.
                    if ((numberOfDispersedRobots < numberOfPoliceRobots || numberOfFormingRobots > 0) && _state.P3DX[robotID].FSMstate != OperationsState.Dispersed)
                    {
                        //Move for a bit
                        _state.P3DX[robotID].FSMstate = OperationsState.Forming;
                        Disperse(robotID);
                        _state.P3DX[robotID].IsDocked = false;
                    }
                    else if (_state.P3DX[robotID].FSMstate == OperationsState.Dispersed)
                    {
                        // A dispersed robot marks itself docked, which raises the docked count on
                        // later calls until all police robots are docked.
                        _state.P3DX[robotID].IsDocked = true;
                    }                                        
                }
                else
                    _state.P3DX[robotID].FSMstate = OperationsState.FieldCoverReady;
            }
            else                                                // Dispersed already 
            {
                int i, nearPeers = 0;  
                double distanceToOtherRobots = 0;
                double minDistanceToArena = 3000;
                // The scan covers IDs 1 to 3 only, not num_of_robots. With ControlledZone 2, for
                // example, the neighbour threshold is 3000 / 2 = 1500.
                for (i = 1; i <= 3; i++)
                {
                    distanceToOtherRobots = CalculateDistance(_state.P3DX[i].Pose.X_pose, _state.P3DX[i].Pose.Z_pose, robotID);                   
                        // nearPeers counts other police robots nearer than 3000 / ControlledZone.
                        // Any such neighbour sends this robot back to Forming, so the next call
                        // re-enters dispersion.
                        if ((i != robotID) && (_state.P3DX[i].Role == Role.PoliceForce) && (distanceToOtherRobots < (minDistanceToArena / ControlledZone)))
                        {
                            nearPeers++;
                        }
                }

                // Falling back to Forming does not end this call; the field cover movement below
                // still runs once.
                if (nearPeers > 0)
                {
                    _state.P3DX[robotID].FSMstate = OperationsState.Forming;
                    _state.P3DX[robotID].IsDocked = false;
                }

                _state.P3DX[robotID].Behavior = ActiveBehavior.FieldCover;
                Random rand = new Random();
                // With p = 0.05, a turn search is attempted on about 5% of calls.
                double p = 0.05;
                Microsoft.Ccr.Core.Tuple<bool, string> corner;
                // Only Item0 of the tuple, the in-corner test, is read here.
                corner = InCorner(robotID);
                HandleCollision(robotID);
                if ((!corner.Item0) && (!_state.P3DX[robotID].Flags.EnoughMap))     //Not in corner and not having a good map
                {
                    if (rand.NextDouble() > (1 - p))
                    {
                        int turn = FindBestFrom(_state.P3DX[robotID].Sensors.LRF, 0, 0, CorridorWidth)[0];
                        int distance = FindBestFrom(_state.P3DX[robotID].Sensors.LRF, 0, 0, CorridorWidth)[1];
                        // Besides a free distance of at least SafeDistance, the turn also needs
                        // the LRF readings at indices 200, 180 and 160 all below 4000.
                        if ((distance >= SafeDistance)
                            && (_state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[200] < 4000)
                            && (_state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[180] < 4000)
                            && (_state.P3DX[robotID].Sensors.LRF.DistanceMeasurements[160] < 4000))
                            Turn(turn, robotID);
                    }
                    // The robot moves forward at 500 on every call that passes the corner and map
                    // test. When it is in a corner or the map is good enough, no motion command is
                    // issued here.
                    MoveForward(500, robotID);             
                }
            }
        }

        /// <summary>
        /// Wait
        /// </summary>
        /// <param name="robotID"></param>
        /// <param name="attribute"></param>
        /// <param name="value"></param>
        private void Wait(int robotID, string attribute, int value)
        {
            // The behaviour is recorded before any blocking happens, so other readers of the state
            // see Wait while this thread is held.
            _state.P3DX[robotID].Behavior = ActiveBehavior.Wait;
            // Lowercasing makes the attribute match regardless of case. A null attribute would
            // throw here.
            attribute = attribute.ToLower();
            switch (attribute)
            {
                case "time":
                    // For "time", value is the number of milliseconds the calling thread is
                    // blocked.
                    Thread.Sleep(value);
                    break;
                case "docked":
                    // This blocks until each other police robot reports docked, and non-police
                    // robots are passed over. Index 0 is skipped. The inner loop pauses briefly
                    // between checks and ends only when IsDocked is set from elsewhere; setting
                    // tempI to i + 1 is what exits it.
                    for (int i = 1; i < _state.P3DX.Length; i++)
                    {
                        if (i != robotID)
                        {
                            int tempI = i;
                            while((tempI == i) && (_state.P3DX[i].Role == Role.PoliceForce))
                            {
                                // The full barrier makes each pass read IsDocked fresh from
                                // memory, so a value written by another thread is seen instead of
                                // a cached one.
                                Thread.MemoryBarrier();
                                if (_state.P3DX[i].IsDocked == true)
                                    tempI = (i + 1);
                                else
                                    Thread.Sleep(1);
                            }
                        }
                    }
                    break;
                default: 
                    // An unknown attribute only logs to the console; the behaviour stays set to
                    // Wait.
                    Console.WriteLine("Missed attribute for waiting");
                    break;
            }
        }
    }
}
