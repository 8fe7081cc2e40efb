/*
 * Declares the serializable state records for a robot control service: map grid settings, VFH
 * thresholds, a maze scene description, pose and motion values, sensor readings, behavior request
 * flags and a trail of waypoints. Each class is a plain container marked with DataContract and
 * DataMember so the service framework can serialize it. None of these classes calls another, and
 * the only shared state is the static DefaultColors table in Maze. WallColors stays null until
 * Maze.State is called, so that call must come before the colors are read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Timers;

using Microsoft.Ccr.Adapters.WinForms;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.DsspHttp;

using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.ServiceModel.Dssp;

using Submgr = Microsoft.Dss.Services.SubscriptionManager;

using Microsoft.Robotics.PhysicalModel;
using Microsoft.Robotics.Services.WebCam.Proxy;
using MapMode = JaguarControl.MapMode;

using W3C.Soap;
namespace SimPioneersControl
{       
    // Map
    [DataContract]
    public class Map
    {
        /// <summary>
        /// MapWidth and MapHeight both default to 20.0. MapResolution defaults to 0.15 and
        /// MapMaxRange to 7.99, and nothing in this class checks these values against each other.
        /// </summary>
        [DataMember]
        public double MapWidth = 20.0;
        [DataMember]
        public double MapHeight = 20.0;
        [DataMember]
        public double MapResolution = 0.15;
        [DataMember]
        public double MapMaxRange = 7.99;
        [DataMember]
        public bool DrawMap = true;
        /// <summary>
        /// MapMode comes from JaguarControl through the alias at the top of the file, so new maps
        /// start in its Counting mode.
        /// </summary>
        [DataMember]
        public MapMode DrawingMode = MapMode.Counting;
    }   // End of class Map

    // VFH
    [DataContract]
    public class VFH
    {
        [DataMember]
        public bool DrawVFH = true;
        /// <summary>
        /// Thresh (1000) and Min4Candid (100) are plain integer settings, and nothing here keeps
        /// one larger than the other.
        /// </summary>
        [DataMember]
        public int Thresh = 1000;
        [DataMember]
        public int Min4Candid = 100;

    }

    // class MAZE
    [DataContract]
    public class Maze
    {
        /// <summary>
        /// MazeFile and GroundTexture have no defaults and stay null until they are assigned or
        /// deserialized.
        /// </summary>
        [DataMember]
        public string MazeFile;
        [DataMember]
        public string GroundTexture;
        [DataMember]
        public Vector3[] WallColors;
        /// <summary>
        /// Fills WallColors with 16 new Vector3 values copied from DefaultColors, so later edits to
        /// WallColors leave the shared static table alone. This is a method, not a constructor, so
        /// a new or deserialized Maze keeps WallColors null until it is called. Calling it again
        /// discards any edited colors. The loop bound of 16 matches the length of DefaultColors.
        /// </summary>
        public void State()
        {
            WallColors = new Vector3[16];
            for (int i = 0; i < 16; i++)
                WallColors[i] = new Vector3(DefaultColors[i].X, DefaultColors[i].Y, DefaultColors[i].Z);
        }
        /// <summary>
        /// The 16 texture paths share their index with DefaultColors, HeightMap, MassMap and
        /// UseSphere. For example, index 1 pairs SolidRed.bmp with color (255,0,0) and height 5,
        /// and index 8 pairs SolidDarkGrey.bmp with height 0.
        /// </summary>
        [DataMember]
        public string[] WallTextures = { "Maze_Textures/SolidBlack.bmp", "Maze_Textures/SolidRed.bmp", "Maze_Textures/SolidLime.bmp", "Maze_Textures/SolidYellow.bmp",
                                            "Maze_Textures/SolidBlue.bmp", "Maze_Textures/SolidMagenta.bmp", "Maze_Textures/SolidCyan.bmp", "Maze_Textures/SolidWhite.bmp",
                                            "Maze_Textures/SolidDarkGrey.bmp", "Maze_Textures/SolidMaroon.bmp", "Maze_Textures/SolidGreen.bmp", "Maze_Textures/SolidOlive.bmp",
                                            "Maze_Textures/SolidNavy.bmp", "Maze_Textures/SolidPurple.bmp", "Maze_Textures/SolidCobalt.bmp", "Maze_Textures/SolidGrey.bmp" };
        /// <summary>
        /// This holds one height per index, and its defaults range from 0 to 20. Index 8 is the
        /// only entry set to zero.
        /// </summary>
        [DataMember]
        public float[] HeightMap = { 3, 5, 10, 8, 10, 15, 15, 20, 0, 5, 5, 5, 5, 5, 5, 5 };
        /// <summary>
        /// All 16 masses default to 0, and UseSphere below defaults to all false.
        /// </summary>
        [DataMember]
        public float[] MassMap = new float[16];
        [DataMember]
        public bool[] UseSphere = new bool[16];
        [DataMember]
        public Vector3 CameraPosition = new Vector3(0.0f, 0.5f, 0.0f);
        [DataMember]
        public float CameraTiltAngle = 0.0f;

        [DataMember]
        public float WallBoxSize = 0.98f;
        [DataMember]
        public float GridSpacing = 0.1f;
        [DataMember]
        public float HeightScale = 0.1f;
        [DataMember]
        public float DefaultHeight = 10;
        [DataMember]
        public float SphereScale = 0.1f;
        [DataMember]
        public float BounceThreshold = 0.0f;
        /// <summary>
        /// This field is static and carries no DataMember attribute, so it is shared by all Maze
        /// instances and is never serialized. Readonly protects only the array reference: its
        /// elements can still be overwritten, which is why State copies each entry. Color
        /// components are on a 0 to 255 scale.
        /// </summary>
        public static readonly Vector3[] DefaultColors = { 
                                                             new Vector3(0,0,0),         // black
                                                             new Vector3(255,0,0),       // red
                                                             new Vector3(0,255,0),       // lime
                                                             new Vector3(255,255,0),     // yellow
                                                             new Vector3(0,0,255),       // blue 
                                                             new Vector3(255,0,255),     // magenta
                                                             new Vector3(0,255,255),     // cyan
                                                             new Vector3(255,255,255),   // white
                                                             new Vector3(128,128,128),   // dark gray
                                                             new Vector3(128,0,0),       // maroon 
                                                             new Vector3(0,128,0),       // green 
                                                             new Vector3(128,128,0),     // olive 
                                                             new Vector3(0,0,128),       // navy 
                                                             new Vector3(128,0,128),     // purple 
                                                             new Vector3(0,128,128),     // teal 
                                                             new Vector3(192,192,192),   // silver
                                                         };
    }   // End of class Maze
    // class Physics
    [DataContract]
    public class Physics
    {   
        /// <summary>
        /// Every field defaults to zero or to an empty struct. Heading and pose are kept both as
        /// scalars (X_pose, Z_pose) and as vectors, and nothing in this class keeps the two forms
        /// in step.
        /// </summary>
        [DataMember]
        public double Speed;
        [DataMember]
        public double Heading;
        [DataMember]
        public double X_pose;
        [DataMember]
        public double Z_pose;
        [DataMember]
        public Vector3 PositionVector;
        [DataMember]
        public Vector3 VelocityVector;
        [DataMember]
        public Quaternion OrientationVector;
        [DataMember]
        public double Mass;
        [DataMember]
        public Vector2 ID2Pose; 
    }   // End of class Physics

    /// <summary>
    /// WebcamData, WebcamBitmap and LRF stay null and BumperPressed stays false until a reader
    /// fills them in. The DataMember attributes apply to the field lines that follow the comments.
    /// </summary>
    [DataContract]
    public class Sensors
    {
        [DataMember]
        // webcam data
        public QueryFrameResponse WebcamData;
        [DataMember]
        public Bitmap WebcamBitmap;
        [DataMember]
        // LRF
        public Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State LRF;
        [DataMember]
        // bumper
        public bool BumperPressed;
    }   // End of class Sensors

    // Behaviors Flags   
    [DataContract]
    public class Flags
    {
        /// <summary>
        /// Every flag starts false and is an independent bool. Nothing in this class stops several
        /// request flags from being true at once, so any rules about which may coexist must be
        /// enforced by whatever sets them.
        /// </summary>
        [DataMember]
        public bool WakeUpRequest = false;
        [DataMember]
        public bool ResumeRequest = false;
        [DataMember]
        public bool WaitRequest = false;
        [DataMember]
        public bool HandleCollisionRequest = false;
        [DataMember]
        public bool WaypointsOverload = false;
        [DataMember]
        public bool LocateRequest = false;
        [DataMember]
        public bool DriveTowardsRequest = false;
        [DataMember]
        public bool SafeWanderRequest = false;
        [DataMember]
        public bool SeekRequest = false;
        [DataMember]
        public bool PathPlanRequest = false;
        [DataMember]
        public bool EnoughMap = false;

        [DataMember]
        public bool AggregateRequest = false;
        [DataMember]
        public bool LineFormRequest = false;
        [DataMember]
        public bool ColumnFormRequest = false;
        [DataMember]
        public bool DiamondFormRequest = false;
        [DataMember]
        public bool WedgeFormRequest = false;
        [DataMember]
        public bool HoldFormationRequest = false;
        [DataMember]
        public bool LostRequest = false;
        [DataMember]
        public bool FlockRequest = false;
        [DataMember]
        public bool FlockIsReady = false;
        [DataMember]
        public bool DisperseRequest = false;
        [DataMember]
        public bool FieldCoverRequest = false;
        [DataMember]
        public bool FieldCoverIsReady = false;
        [DataMember]
        public bool WallFollowRequest = false;

        [DataMember]
        public bool InsideRoom = false;
        [DataMember]
        public bool InLocalMinima = false;
        [DataMember]
        public bool EscapeRequest = false;
        [DataMember]
        public bool ReportRequest = false;
        [DataMember]
        public bool TrackRequest = false;
        [DataMember]
        public bool InspectRequest = false;

        [DataMember]
        public bool VictimDetected = false;
        [DataMember]
        public bool ThreatDetected = false;
        [DataMember]
        public bool KinHelpRequest = false;
        [DataMember]
        public bool GiveAidRequest = false;       
        [DataMember]
        public bool AidTransportRequest = false;
        [DataMember]
        public bool AidDisplayInfoRequest = false;
        [DataMember]
        public bool AidExtinguishFireRequest = false;
        [DataMember]
        public bool AidAlertHumansRequest = false;

        [DataMember]
        public bool AcquiescentRequest = false;

        [DataMember]
        public bool SysError = false;
    }   // End of class Flages

    // Waypoints
    [DataContract]
    public class Waypoints
    {
        /// <summary>
        /// LastTime defaults to DateTime.MinValue until it is first assigned.
        /// </summary>
        [DataMember]
        public DateTime LastTime;
        /// <summary>
        /// Points starts as an empty list rather than null, so readers can count or iterate it
        /// right away.
        /// </summary>
        [DataMember]
        public List<Points> Points = new List<Points>();
        /// <summary>
        /// LastPoint is created with the parameterless CCR Tuple constructor, so it is non-null
        /// from the start. Its bool and int items keep whatever values that constructor gives them.
        /// </summary>
        [DataMember]
        public Microsoft.Ccr.Core.Tuple<bool, int> LastPoint = new Microsoft.Ccr.Core.Tuple<bool, int>();
        /// <summary>
        /// The trail marker last inserted into the simulation, which Drop deletes; not part of the
        /// contract.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Microsoft.Robotics.Simulation.Engine.VisualEntity ID;

    }
    
    /// <summary>
    /// This is one serialized waypoint entry. X, Z and Steps are plain integers with no range
    /// checks, and each defaults to 0.
    /// </summary>
    [DataContract]
    public class Points
    {
        [DataMember]
        public int X;
        [DataMember]
        public int Z;
        [DataMember]
        public int Steps;
    }
}
