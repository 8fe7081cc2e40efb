/*
 * Converts the simulated-robot control service's state and request objects to and from their
 * matching Proxy types, in both directions, and registers every converter with the DSS
 * TransformBase class. Registration runs from the static constructor, so the first use of this
 * class installs all nine pairs of mappings. Each converter creates a fresh target, casts its
 * object argument to the expected type, and copies members across. Nested objects go through the
 * converter for their own type, so converting the top-level state walks from the SimJaguar array
 * to each robot, and on to its sensors, pose, map, VFH and waypoints, down to their Points. Plain
 * members are assigned directly, webcam and laser data are copied through IDssSerializable.CopyTo
 * into new instances, and the bitmap is cloned.
 */
using System;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core.Transforms;
namespace Dss.Transforms.TransformSimJaguarsControl
{
    /// <summary>
    /// Has only static members. It derives from TransformBase so that Register can reach the static
    /// AddProxyTransform and AddSourceTransform calls.
    /// </summary>
    public class Transforms : TransformBase
    {
        /// <summary>
        /// The runtime runs this once, before any static member is first used, so calling a
        /// converter or Register itself installs the mappings first. Calling Register explicitly
        /// afterwards repeats every Add call.
        /// </summary>
        static Transforms()
        {
            // add in transform registration for this assembly
            Register();
        }

        /// <summary>
        /// Pairs each type with the converter that reads that type. AddProxyTransform is keyed on a
        /// Proxy type and receives the Proxy-to-service converter; AddSourceTransform is keyed on
        /// the service type and receives the reverse one. Nested members are converted by direct
        /// calls, not through these tables, so a new member type needs entries here, two converters
        /// below, and a call from its parent converter.
        /// </summary>
        public static void Register()
        {
            //Add Proxy to Source transform mappings
            TransformBase.AddProxyTransform(typeof(global::SimJaguarsControl.Proxy.SimJaguarsControlState), new Transform(SimJaguarsControl_Proxy_SimJaguarsControlState_TO_SimJaguarsControl_SimJaguarsControlState));
            //Add Source to Proxy transform mappings
            TransformBase.AddSourceTransform(typeof(global::SimJaguarsControl.SimJaguarsControlState), new Transform(SimJaguarsControl_SimJaguarsControlState_TO_SimJaguarsControl_Proxy_SimJaguarsControlState));
            //Add Proxy to Source transform mappings
            TransformBase.AddProxyTransform(typeof(global::SimJaguarsControl.Proxy.SimRobot), new Transform(SimJaguarsControl_Proxy_SimRobot_TO_SimJaguarsControl_SimRobot));
            //Add Source to Proxy transform mappings
            TransformBase.AddSourceTransform(typeof(global::SimJaguarsControl.SimRobot), new Transform(SimJaguarsControl_SimRobot_TO_SimJaguarsControl_Proxy_SimRobot));
            //Add Proxy to Source transform mappings
            TransformBase.AddProxyTransform(typeof(global::SimJaguarsControl.Proxy.SimSensors), new Transform(SimJaguarsControl_Proxy_SimSensors_TO_SimJaguarsControl_SimSensors));
            //Add Source to Proxy transform mappings
            TransformBase.AddSourceTransform(typeof(global::SimJaguarsControl.SimSensors), new Transform(SimJaguarsControl_SimSensors_TO_SimJaguarsControl_Proxy_SimSensors));
            //Add Proxy to Source transform mappings
            TransformBase.AddProxyTransform(typeof(global::SimJaguarsControl.Proxy.Physics), new Transform(SimJaguarsControl_Proxy_Physics_TO_SimJaguarsControl_Physics));
            //Add Source to Proxy transform mappings
            TransformBase.AddSourceTransform(typeof(global::SimJaguarsControl.Physics), new Transform(SimJaguarsControl_Physics_TO_SimJaguarsControl_Proxy_Physics));
            //Add Proxy to Source transform mappings
            TransformBase.AddProxyTransform(typeof(global::SimJaguarsControl.Proxy.Map), new Transform(SimJaguarsControl_Proxy_Map_TO_SimJaguarsControl_Map));
            //Add Source to Proxy transform mappings
            TransformBase.AddSourceTransform(typeof(global::SimJaguarsControl.Map), new Transform(SimJaguarsControl_Map_TO_SimJaguarsControl_Proxy_Map));
            //Add Proxy to Source transform mappings
            TransformBase.AddProxyTransform(typeof(global::SimJaguarsControl.Proxy.VFH), new Transform(SimJaguarsControl_Proxy_VFH_TO_SimJaguarsControl_VFH));
            //Add Source to Proxy transform mappings
            TransformBase.AddSourceTransform(typeof(global::SimJaguarsControl.VFH), new Transform(SimJaguarsControl_VFH_TO_SimJaguarsControl_Proxy_VFH));
            //Add Proxy to Source transform mappings
            TransformBase.AddProxyTransform(typeof(global::SimJaguarsControl.Proxy.Waypoints), new Transform(SimJaguarsControl_Proxy_Waypoints_TO_SimJaguarsControl_Waypoints));
            //Add Source to Proxy transform mappings
            TransformBase.AddSourceTransform(typeof(global::SimJaguarsControl.Waypoints), new Transform(SimJaguarsControl_Waypoints_TO_SimJaguarsControl_Proxy_Waypoints));
            //Add Proxy to Source transform mappings
            TransformBase.AddProxyTransform(typeof(global::SimJaguarsControl.Proxy.Points), new Transform(SimJaguarsControl_Proxy_Points_TO_SimJaguarsControl_Points));
            //Add Source to Proxy transform mappings
            TransformBase.AddSourceTransform(typeof(global::SimJaguarsControl.Points), new Transform(SimJaguarsControl_Points_TO_SimJaguarsControl_Proxy_Points));
            //Add Proxy to Source transform mappings
            TransformBase.AddProxyTransform(typeof(global::SimJaguarsControl.Proxy.WatchDogUpdateRequest), new Transform(SimJaguarsControl_Proxy_WatchDogUpdateRequest_TO_SimJaguarsControl_WatchDogUpdateRequest));
            //Add Source to Proxy transform mappings
            TransformBase.AddSourceTransform(typeof(global::SimJaguarsControl.WatchDogUpdateRequest), new Transform(SimJaguarsControl_WatchDogUpdateRequest_TO_SimJaguarsControl_Proxy_WatchDogUpdateRequest));

        }

        /// <summary>
        /// Rebuilds the service-side state from a proxy state. The argument must be a
        /// Proxy.SimJaguarsControlState: any other type throws InvalidCastException at the cast,
        /// and a null argument passes the cast but throws NullReferenceException when SimJaguar is
        /// read.
        /// </summary>
        public static object SimJaguarsControl_Proxy_SimJaguarsControlState_TO_SimJaguarsControl_SimJaguarsControlState(object transformFrom)
        {
            global::SimJaguarsControl.SimJaguarsControlState transformTo = new global::SimJaguarsControl.SimJaguarsControlState();

            //copy from SimJaguarsControl.Proxy.SimJaguarsControlState to SimJaguarsControl.SimJaguarsControlState
            global::SimJaguarsControl.Proxy.SimJaguarsControlState impl = (global::SimJaguarsControl.Proxy.SimJaguarsControlState)transformFrom;
            //member copy
			if (impl.SimJaguar != null)
			{
				// The length is kept as it is, so an empty proxy array becomes an empty array, not
				// null.
				int n = impl.SimJaguar.Length;
				// A new array is allocated, so the result never shares its array with the proxy
				// object.
				global::SimJaguarsControl.SimRobot[] col = new global::SimJaguarsControl.SimRobot[n];
				for (int i = 0; i < n; i++)
				{
					global::SimJaguarsControl.SimRobot t = null;
					// Null slots stay null at the same index. For a proxy array [a, null, b], the
					// result has length 3 and holds [A, null, B], where A and B are new SimRobot
					// objects.
					if (impl.SimJaguar[i] != null)
					{
						// Each robot goes through the SimRobot converter, which in turn converts
						// its sensors, pose, map, VFH and waypoints. The result is therefore made
						// of new objects down to the members those converters assign directly.
						t = (global::SimJaguarsControl.SimRobot)SimJaguarsControl_Proxy_SimRobot_TO_SimJaguarsControl_SimRobot(impl.SimJaguar[i]);
					}
					else
					{
						t = null;
					}

					// Indexed assignment keeps every converted robot in its original position.
					col[i] = t;
				}
				transformTo.SimJaguar = col;
			}
			else
			{
				// A null proxy array stays null; it does not become an empty array.
				transformTo.SimJaguar = null;
			}
            // The result is typed object to fit the Transform delegate that Register wraps around
            // this method. Callers cast it back, as the nested calls in this class do.
            return transformTo;
        }

        /// <summary>
        /// Reverse of the converter above, with one difference: when SimJaguar is null, nothing is
        /// assigned, so the target keeps whatever value the Proxy.SimJaguarsControlState
        /// constructor gives it.
        /// </summary>
        public static object SimJaguarsControl_SimJaguarsControlState_TO_SimJaguarsControl_Proxy_SimJaguarsControlState(object transformFrom)
        {
            global::SimJaguarsControl.Proxy.SimJaguarsControlState transformTo = new global::SimJaguarsControl.Proxy.SimJaguarsControlState();

            //copy from SimJaguarsControl.SimJaguarsControlState to SimJaguarsControl.Proxy.SimJaguarsControlState
            global::SimJaguarsControl.SimJaguarsControlState impl = (global::SimJaguarsControl.SimJaguarsControlState)transformFrom;
            //member copy
			global::SimJaguarsControl.SimRobot[] isimJaguar_col = impl.SimJaguar;
			// Reading the array into a local once means every later step sees the same array
			// reference.
			if (isimJaguar_col != null)
			{
				int n = isimJaguar_col.Length;
				global::SimJaguarsControl.Proxy.SimRobot[] col = new global::SimJaguarsControl.Proxy.SimRobot[n];
				for (int i = 0; i < n; i++)
				{
					global::SimJaguarsControl.Proxy.SimRobot t = null;
					// A null element skips the conversion, and the default null in t is stored in
					// that slot.
					global::SimJaguarsControl.SimRobot source_isimJaguar_col = isimJaguar_col[i];
					if (source_isimJaguar_col != null)
					{
						// Converts the robot with the SimRobot-to-proxy converter, which recurses
						// into the robot's own members in the same way.
						t = (global::SimJaguarsControl.Proxy.SimRobot)SimJaguarsControl_SimRobot_TO_SimJaguarsControl_Proxy_SimRobot(source_isimJaguar_col);
					}
					col[i] = t;
				}
				transformTo.SimJaguar = col;
			}
            return transformTo;
        }

        /// <summary>
        /// Converts the five object members of a robot independently. A non-null member goes to its
        /// own converter, and a null member is set to null explicitly. For example, a robot with a
        /// pose but no sensors comes out with a converted Pose and a null Sensors.
        /// </summary>
        public static object SimJaguarsControl_Proxy_SimRobot_TO_SimJaguarsControl_SimRobot(object transformFrom)
        {
            global::SimJaguarsControl.SimRobot transformTo = new global::SimJaguarsControl.SimRobot();

            //copy from SimJaguarsControl.Proxy.SimRobot to SimJaguarsControl.SimRobot
            global::SimJaguarsControl.Proxy.SimRobot impl = (global::SimJaguarsControl.Proxy.SimRobot)transformFrom;
			if (impl.Sensors != null)
			{
				// The sensor converter copies the webcam frame, the bitmap and the laser data into
				// new objects.
				transformTo.Sensors = (global::SimJaguarsControl.SimSensors)SimJaguarsControl_Proxy_SimSensors_TO_SimJaguarsControl_SimSensors(impl.Sensors);
			}
			else
			{
				transformTo.Sensors = null;
			}
			if (impl.Pose != null)
			{
				// Pose is of type Physics, so it goes through the Physics converter and its eleven
				// plain assignments.
				transformTo.Pose = (global::SimJaguarsControl.Physics)SimJaguarsControl_Proxy_Physics_TO_SimJaguarsControl_Physics(impl.Pose);
			}
			else
			{
				transformTo.Pose = null;
			}
			if (impl.MAP != null)
			{
				// The map converter also maps the DrawingMode enum by its numeric value.
				transformTo.MAP = (global::SimJaguarsControl.Map)SimJaguarsControl_Proxy_Map_TO_SimJaguarsControl_Map(impl.MAP);
			}
			else
			{
				transformTo.MAP = null;
			}
			if (impl.VFH != null)
			{
				transformTo.VFH = (global::SimJaguarsControl.VFH)SimJaguarsControl_Proxy_VFH_TO_SimJaguarsControl_VFH(impl.VFH);
			}
			else
			{
				transformTo.VFH = null;
			}
			if (impl.Waypoints != null)
			{
				// The waypoint converter rebuilds the Points list element by element, keeping null
				// entries.
				transformTo.Waypoints = (global::SimJaguarsControl.Waypoints)SimJaguarsControl_Proxy_Waypoints_TO_SimJaguarsControl_Waypoints(impl.Waypoints);
			}
			else
			{
				transformTo.Waypoints = null;
			}
            return transformTo;
        }

        /// <summary>
        /// Handles the same five members as the converter above, but reads each into a local first.
        /// A null member is skipped rather than assigned, which leaves the value from the
        /// Proxy.SimRobot constructor in place.
        /// </summary>
        public static object SimJaguarsControl_SimRobot_TO_SimJaguarsControl_Proxy_SimRobot(object transformFrom)
        {
            global::SimJaguarsControl.Proxy.SimRobot transformTo = new global::SimJaguarsControl.Proxy.SimRobot();

            //copy from SimJaguarsControl.SimRobot to SimJaguarsControl.Proxy.SimRobot
            global::SimJaguarsControl.SimRobot impl = (global::SimJaguarsControl.SimRobot)transformFrom;
			global::SimJaguarsControl.SimSensors isensors = impl.Sensors;
			if (isensors != null)
			{
            transformTo.Sensors = (global::SimJaguarsControl.Proxy.SimSensors)SimJaguarsControl_SimSensors_TO_SimJaguarsControl_Proxy_SimSensors(isensors);
			}
			global::SimJaguarsControl.Physics ipose = impl.Pose;
			if (ipose != null)
			{
            transformTo.Pose = (global::SimJaguarsControl.Proxy.Physics)SimJaguarsControl_Physics_TO_SimJaguarsControl_Proxy_Physics(ipose);
			}
			global::SimJaguarsControl.Map iMAP = impl.MAP;
			if (iMAP != null)
			{
            transformTo.MAP = (global::SimJaguarsControl.Proxy.Map)SimJaguarsControl_Map_TO_SimJaguarsControl_Proxy_Map(iMAP);
			}
			global::SimJaguarsControl.VFH iVFH = impl.VFH;
			if (iVFH != null)
			{
            transformTo.VFH = (global::SimJaguarsControl.Proxy.VFH)SimJaguarsControl_VFH_TO_SimJaguarsControl_Proxy_VFH(iVFH);
			}
			global::SimJaguarsControl.Waypoints iWaypoints = impl.Waypoints;
			if (iWaypoints != null)
			{
            transformTo.Waypoints = (global::SimJaguarsControl.Proxy.Waypoints)SimJaguarsControl_Waypoints_TO_SimJaguarsControl_Proxy_Waypoints(iWaypoints);
			}
            return transformTo;
        }

        /// <summary>
        /// Copies three sensor members, and none of them goes through a converter of this class.
        /// The webcam frame and the laser state are types from other services, and the bitmap is a
        /// System.Drawing.Image.
        /// </summary>
        public static object SimJaguarsControl_Proxy_SimSensors_TO_SimJaguarsControl_SimSensors(object transformFrom)
        {
            global::SimJaguarsControl.SimSensors transformTo = new global::SimJaguarsControl.SimSensors();

            //copy from SimJaguarsControl.Proxy.SimSensors to SimJaguarsControl.SimSensors
            global::SimJaguarsControl.Proxy.SimSensors impl = (global::SimJaguarsControl.Proxy.SimSensors)transformFrom;
			if (impl.WebcamData != null)
			{
				// A new QueryFrameResponse must exist before the copy, because CopyTo receives the
				// target as its argument. Both sides are cast to IDssSerializable to reach that
				// method.
				transformTo.WebcamData = new Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse();
				((Microsoft.Dss.Core.IDssSerializable)impl.WebcamData).CopyTo((Microsoft.Dss.Core.IDssSerializable)transformTo.WebcamData);
			}
			else
			{
				transformTo.WebcamData = null;
			}
			if (impl.WebcamBitmap != null)
			{
				// Image.Clone returns object, hence the cast. Because the target holds a cloned
				// image, disposing one image leaves the other usable.
				transformTo.WebcamBitmap = (System.Drawing.Image)impl.WebcamBitmap.Clone();
			}
			else
			{
				transformTo.WebcamBitmap = null;
			}
			if (impl.laserData != null)
			{
				// Follows the same pattern as the webcam frame, using the SickLRF proxy State type
				// as the target instance.
				transformTo.laserData = new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State();
				((Microsoft.Dss.Core.IDssSerializable)impl.laserData).CopyTo((Microsoft.Dss.Core.IDssSerializable)transformTo.laserData);
			}
			else
			{
				transformTo.laserData = null;
			}
            return transformTo;
        }

        /// <summary>
        /// Mirrors the sensor converter above, except that null members are skipped instead of set
        /// to null. Both sides use the same webcam and laser proxy types; only the outer SimSensors
        /// type changes.
        /// </summary>
        public static object SimJaguarsControl_SimSensors_TO_SimJaguarsControl_Proxy_SimSensors(object transformFrom)
        {
            global::SimJaguarsControl.Proxy.SimSensors transformTo = new global::SimJaguarsControl.Proxy.SimSensors();

            //copy from SimJaguarsControl.SimSensors to SimJaguarsControl.Proxy.SimSensors
            global::SimJaguarsControl.SimSensors impl = (global::SimJaguarsControl.SimSensors)transformFrom;
			Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse webcamData = impl.WebcamData;
			if (webcamData != null)
			{
				// The target instance is created before CopyTo, exactly as in the opposite
				// direction.
				transformTo.WebcamData = new Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse();
				((Microsoft.Dss.Core.IDssSerializable)webcamData).CopyTo((Microsoft.Dss.Core.IDssSerializable)transformTo.WebcamData);
			}
			System.Drawing.Image webcamBitmap = impl.WebcamBitmap;
			if (webcamBitmap != null)
			{
				// The image is cloned here too, so the proxy and the service object never hold the
				// same Image.
				transformTo.WebcamBitmap = (System.Drawing.Image)webcamBitmap.Clone();
			}
			Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State ilaserData = impl.laserData;
			if (ilaserData != null)
			{
				// The laser state is copied through CopyTo into a fresh SickLRF proxy State.
				transformTo.laserData = new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State();
				((Microsoft.Dss.Core.IDssSerializable)ilaserData).CopyTo((Microsoft.Dss.Core.IDssSerializable)transformTo.laserData);
			}
            return transformTo;
        }

        /// <summary>
        /// Copies eleven members by plain assignment: Speed, Roll, Pitch, Yaw, the three pose
        /// coordinates and the four wheel speeds. Nothing is null-checked or converted. A member
        /// added to Physics must be added here and in the reverse converter, or a round trip loses
        /// it.
        /// </summary>
        public static object SimJaguarsControl_Proxy_Physics_TO_SimJaguarsControl_Physics(object transformFrom)
        {
            global::SimJaguarsControl.Physics transformTo = new global::SimJaguarsControl.Physics();

            //copy from SimJaguarsControl.Proxy.Physics to SimJaguarsControl.Physics
            global::SimJaguarsControl.Proxy.Physics impl = (global::SimJaguarsControl.Proxy.Physics)transformFrom;
            //member copy
            transformTo.Speed = impl.Speed;
            //member copy
            transformTo.Roll = impl.Roll;
            //member copy
            transformTo.Pitch = impl.Pitch;
            //member copy
            transformTo.Yaw = impl.Yaw;
            //member copy
            transformTo.X_pose = impl.X_pose;
            //member copy
            transformTo.Y_pose = impl.Y_pose;
            //member copy
            transformTo.Z_pose = impl.Z_pose;
            //member copy
            transformTo.LeftFrontSpeed = impl.LeftFrontSpeed;
            //member copy
            transformTo.LeftRearSpeed = impl.LeftRearSpeed;
            //member copy
            transformTo.RightFrontSpeed = impl.RightFrontSpeed;
            //member copy
            transformTo.RightRearSpeed = impl.RightRearSpeed;
            return transformTo;
        }

        /// <summary>
        /// Reverse of the pose converter, with the same eleven assignments in the same order.
        /// </summary>
        public static object SimJaguarsControl_Physics_TO_SimJaguarsControl_Proxy_Physics(object transformFrom)
        {
            global::SimJaguarsControl.Proxy.Physics transformTo = new global::SimJaguarsControl.Proxy.Physics();

            //copy from SimJaguarsControl.Physics to SimJaguarsControl.Proxy.Physics
            global::SimJaguarsControl.Physics impl = (global::SimJaguarsControl.Physics)transformFrom;
            //member copy
            transformTo.Speed = impl.Speed;
            //member copy
            transformTo.Roll = impl.Roll;
            //member copy
            transformTo.Pitch = impl.Pitch;
            //member copy
            transformTo.Yaw = impl.Yaw;
            //member copy
            transformTo.X_pose = impl.X_pose;
            //member copy
            transformTo.Y_pose = impl.Y_pose;
            //member copy
            transformTo.Z_pose = impl.Z_pose;
            //member copy
            transformTo.LeftFrontSpeed = impl.LeftFrontSpeed;
            //member copy
            transformTo.LeftRearSpeed = impl.LeftRearSpeed;
            //member copy
            transformTo.RightFrontSpeed = impl.RightFrontSpeed;
            //member copy
            transformTo.RightRearSpeed = impl.RightRearSpeed;
            return transformTo;
        }

        /// <summary>
        /// Copies five map settings by assignment and converts DrawingMode with an explicit enum
        /// cast. That cast carries the underlying numeric value across, not the member name, so if
        /// the two MapMode enums number their members differently, the mode changes meaning.
        /// </summary>
        public static object SimJaguarsControl_Proxy_Map_TO_SimJaguarsControl_Map(object transformFrom)
        {
            global::SimJaguarsControl.Map transformTo = new global::SimJaguarsControl.Map();

            //copy from SimJaguarsControl.Proxy.Map to SimJaguarsControl.Map
            global::SimJaguarsControl.Proxy.Map impl = (global::SimJaguarsControl.Proxy.Map)transformFrom;
            //member copy
            transformTo.MapWidth = impl.MapWidth;
            //member copy
            transformTo.MapHeight = impl.MapHeight;
            //member copy
            transformTo.MapResolution = impl.MapResolution;
            //member copy
            transformTo.MapMaxRange = impl.MapMaxRange;
            //member copy
            transformTo.DrawMap = impl.DrawMap;
            //member copy
            transformTo.DrawingMode = (global::JaguarControl.MapMode)impl.DrawingMode;
            return transformTo;
        }

        /// <summary>
        /// Reverse of the map converter. DrawingMode is cast to Proxy.MapMode by its numeric value,
        /// as in the other direction.
        /// </summary>
        public static object SimJaguarsControl_Map_TO_SimJaguarsControl_Proxy_Map(object transformFrom)
        {
            global::SimJaguarsControl.Proxy.Map transformTo = new global::SimJaguarsControl.Proxy.Map();

            //copy from SimJaguarsControl.Map to SimJaguarsControl.Proxy.Map
            global::SimJaguarsControl.Map impl = (global::SimJaguarsControl.Map)transformFrom;
            //member copy
            transformTo.MapWidth = impl.MapWidth;
            //member copy
            transformTo.MapHeight = impl.MapHeight;
            //member copy
            transformTo.MapResolution = impl.MapResolution;
            //member copy
            transformTo.MapMaxRange = impl.MapMaxRange;
            //member copy
            transformTo.DrawMap = impl.DrawMap;
            //member copy
            transformTo.DrawingMode = (global::SimJaguarsControl.Proxy.MapMode)impl.DrawingMode;
            return transformTo;
        }

        /// <summary>
        /// Copies the three VFH settings, DrawVFH, Thresh and Min4Candid, by assignment. There is
        /// no nested object here, so there are no null checks.
        /// </summary>
        public static object SimJaguarsControl_Proxy_VFH_TO_SimJaguarsControl_VFH(object transformFrom)
        {
            global::SimJaguarsControl.VFH transformTo = new global::SimJaguarsControl.VFH();

            //copy from SimJaguarsControl.Proxy.VFH to SimJaguarsControl.VFH
            global::SimJaguarsControl.Proxy.VFH impl = (global::SimJaguarsControl.Proxy.VFH)transformFrom;
            //member copy
            transformTo.DrawVFH = impl.DrawVFH;
            //member copy
            transformTo.Thresh = impl.Thresh;
            //member copy
            transformTo.Min4Candid = impl.Min4Candid;
            return transformTo;
        }

        /// <summary>
        /// Reverse of the VFH converter, copying the same three members.
        /// </summary>
        public static object SimJaguarsControl_VFH_TO_SimJaguarsControl_Proxy_VFH(object transformFrom)
        {
            global::SimJaguarsControl.Proxy.VFH transformTo = new global::SimJaguarsControl.Proxy.VFH();

            //copy from SimJaguarsControl.VFH to SimJaguarsControl.Proxy.VFH
            global::SimJaguarsControl.VFH impl = (global::SimJaguarsControl.VFH)transformFrom;
            //member copy
            transformTo.DrawVFH = impl.DrawVFH;
            //member copy
            transformTo.Thresh = impl.Thresh;
            //member copy
            transformTo.Min4Candid = impl.Min4Candid;
            return transformTo;
        }

        /// <summary>
        /// Copies LastTime and LastPoint by assignment and rebuilds the Points list element by
        /// element through the Points converter.
        /// </summary>
        public static object SimJaguarsControl_Proxy_Waypoints_TO_SimJaguarsControl_Waypoints(object transformFrom)
        {
            global::SimJaguarsControl.Waypoints transformTo = new global::SimJaguarsControl.Waypoints();

            //copy from SimJaguarsControl.Proxy.Waypoints to SimJaguarsControl.Waypoints
            global::SimJaguarsControl.Proxy.Waypoints impl = (global::SimJaguarsControl.Proxy.Waypoints)transformFrom;
            //member copy
            transformTo.LastTime = impl.LastTime;
			if (impl.Points != null)
			{
				// Count is read once, so the loop covers exactly the elements present at that
				// moment.
				int n = impl.Points.Count;
				// The capacity is preset to n, so Add does not need to grow the list. Order and
				// null entries are kept: a proxy list of two elements gives a list of two
				// elements.
				System.Collections.Generic.List<global::SimJaguarsControl.Points> col = new System.Collections.Generic.List<global::SimJaguarsControl.Points>(n);
				for (int i = 0; i < n; i++)
				{
					global::SimJaguarsControl.Points t = null;
					// A null entry is added as null, so indexes still line up with the source
					// list.
					if (impl.Points[i] != null)
					{
						t = (global::SimJaguarsControl.Points)SimJaguarsControl_Proxy_Points_TO_SimJaguarsControl_Points(impl.Points[i]);
					}
					else
					{
						t = null;
					}

					col.Add(t);
				}
				transformTo.Points = col;
			}
			else
			{
				// A null list stays null, while an empty list becomes a new empty list.
				transformTo.Points = null;
			}

            //member copy
            transformTo.LastPoint = impl.LastPoint;
            return transformTo;
        }

        /// <summary>
        /// Reverse of the waypoint converter. A null Points list is skipped, which leaves the value
        /// from the Proxy.Waypoints constructor in place.
        /// </summary>
        public static object SimJaguarsControl_Waypoints_TO_SimJaguarsControl_Proxy_Waypoints(object transformFrom)
        {
            global::SimJaguarsControl.Proxy.Waypoints transformTo = new global::SimJaguarsControl.Proxy.Waypoints();

            //copy from SimJaguarsControl.Waypoints to SimJaguarsControl.Proxy.Waypoints
            global::SimJaguarsControl.Waypoints impl = (global::SimJaguarsControl.Waypoints)transformFrom;
            //member copy
            transformTo.LastTime = impl.LastTime;
			System.Collections.Generic.List<global::SimJaguarsControl.Points> iPoints_col = impl.Points;
			if (iPoints_col != null)
			{
				int n = iPoints_col.Count;
				// The new list is presized to the source count and filled in source order.
				System.Collections.Generic.List<global::SimJaguarsControl.Proxy.Points> col = new System.Collections.Generic.List<global::SimJaguarsControl.Proxy.Points>(n);
				for (int i = 0; i < n; i++)
				{
					global::SimJaguarsControl.Proxy.Points t = null;
					global::SimJaguarsControl.Points source_iPoints_col = iPoints_col[i];
					if (source_iPoints_col != null)
					{
						// Each non-null element is converted by the Points-to-proxy converter. A
						// null element is added as null through t's default.
						t = (global::SimJaguarsControl.Proxy.Points)SimJaguarsControl_Points_TO_SimJaguarsControl_Proxy_Points(source_iPoints_col);
					}
					col.Add(t);
				}
				transformTo.Points = col;
			}

            //member copy
            transformTo.LastPoint = impl.LastPoint;
            return transformTo;
        }

        /// <summary>
        /// Copies the three members X, Z and Steps by plain assignment.
        /// </summary>
        public static object SimJaguarsControl_Proxy_Points_TO_SimJaguarsControl_Points(object transformFrom)
        {
            global::SimJaguarsControl.Points transformTo = new global::SimJaguarsControl.Points();

            //copy from SimJaguarsControl.Proxy.Points to SimJaguarsControl.Points
            global::SimJaguarsControl.Proxy.Points impl = (global::SimJaguarsControl.Proxy.Points)transformFrom;
            //member copy
            transformTo.X = impl.X;
            //member copy
            transformTo.Z = impl.Z;
            //member copy
            transformTo.Steps = impl.Steps;
            return transformTo;
        }

        /// <summary>
        /// Reverse of the Points converter, copying the same three members.
        /// </summary>
        public static object SimJaguarsControl_Points_TO_SimJaguarsControl_Proxy_Points(object transformFrom)
        {
            global::SimJaguarsControl.Proxy.Points transformTo = new global::SimJaguarsControl.Proxy.Points();

            //copy from SimJaguarsControl.Points to SimJaguarsControl.Proxy.Points
            global::SimJaguarsControl.Points impl = (global::SimJaguarsControl.Points)transformFrom;
            //member copy
            transformTo.X = impl.X;
            //member copy
            transformTo.Z = impl.Z;
            //member copy
            transformTo.Steps = impl.Steps;
            return transformTo;
        }

        /// <summary>
        /// Copies TimeStamp, the only member this converter carries across.
        /// </summary>
        public static object SimJaguarsControl_Proxy_WatchDogUpdateRequest_TO_SimJaguarsControl_WatchDogUpdateRequest(object transformFrom)
        {
            global::SimJaguarsControl.WatchDogUpdateRequest transformTo = new global::SimJaguarsControl.WatchDogUpdateRequest();

            //copy from SimJaguarsControl.Proxy.WatchDogUpdateRequest to SimJaguarsControl.WatchDogUpdateRequest
            global::SimJaguarsControl.Proxy.WatchDogUpdateRequest impl = (global::SimJaguarsControl.Proxy.WatchDogUpdateRequest)transformFrom;
            //member copy
            transformTo.TimeStamp = impl.TimeStamp;
            return transformTo;
        }

        /// <summary>
        /// Reverse of the watchdog converter, copying only TimeStamp.
        /// </summary>
        public static object SimJaguarsControl_WatchDogUpdateRequest_TO_SimJaguarsControl_Proxy_WatchDogUpdateRequest(object transformFrom)
        {
            global::SimJaguarsControl.Proxy.WatchDogUpdateRequest transformTo = new global::SimJaguarsControl.Proxy.WatchDogUpdateRequest();

            //copy from SimJaguarsControl.WatchDogUpdateRequest to SimJaguarsControl.Proxy.WatchDogUpdateRequest
            global::SimJaguarsControl.WatchDogUpdateRequest impl = (global::SimJaguarsControl.WatchDogUpdateRequest)transformFrom;
            //member copy
            transformTo.TimeStamp = impl.TimeStamp;
            // The new proxy request is returned as object, like every converter registered in
            // Register.
            return transformTo;
        }

    }
}
