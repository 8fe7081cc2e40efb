/*
 * Converts SimJaguars service data, and the simulation and physics types nested inside it, between
 * each type's proxy form and its own form, in both directions. The static constructor creates four
 * shared instances and then calls Register, which hands every converter to TransformBase:
 * AddProxyTransform for the proxy-to-source direction and AddSourceTransform for the reverse. Each
 * converter casts its object argument, creates a new target, assigns plain fields and passes
 * nested objects to the matching converter. A SimJaguarsState conversion therefore walks through
 * Robot, Sensors and Physics down to Vector3 and Quaternion, and an entity conversion walks
 * through wheels, shapes, joints and EntityState. Proxy-to-source converters write null for null
 * nested members, while the reverse converters leave such fields at the target constructor's
 * default. The Wheel and Shape converters ignore their input and return one shared object per
 * direction.
 */
using Microsoft.Dss.Core.Attributes;
using Microsoft.Dss.Core.Transforms;

namespace Dss.Transforms.TransformSimJaguars
{
    
    
    /// <summary>
    /// Holds only static state and static converters. Every converter takes and returns object so
    /// that it fits the Transform delegate built in Register, which means callers must cast the
    /// result back. Method names pair a from-type with a to-type, but many repeat "Proxy" on both
    /// sides. The casts inside each method show the real direction: a name ending in 0 builds the
    /// proxy form, and the same name without the 0 builds the engine or service form.
    /// </summary>
    public class Transforms : Microsoft.Dss.Core.Transforms.TransformBase
    {
        
        /// <summary>
        /// Shared proxy Wheel that the Wheel-to-proxy converter returns for every input. Every
        /// caller gets this same object, so a change one caller makes to it is seen by every later
        /// caller.
        /// </summary>
        private static SimJaguars.Proxy.Wheel _cachedInstance0;
        
        /// <summary>
        /// Shared SimJaguars.Wheel that the converter registered for SimJaguars.Proxy.Wheel returns
        /// whatever it is given. No member of the incoming proxy Wheel is ever copied into it.
        /// </summary>
        private static SimJaguars.Wheel _cachedInstance;
        
        /// <summary>
        /// Shared proxy Shape that the converter registered for Physics.Shape hands out. The
        /// contents of the shape being converted never reach it.
        /// </summary>
        private static Microsoft.Robotics.Simulation.Physics.Proxy.Shape _cachedInstance2;
        
        /// <summary>
        /// Shared Physics.Shape that the converter registered for Proxy.Shape returns. One object
        /// serves every call.
        /// </summary>
        private static Microsoft.Robotics.Simulation.Physics.Shape _cachedInstance1;
        
        /// <summary>
        /// Runs once, before the first use of any static member of this class, so the shared
        /// instances exist before any converter that returns them can be called. It then calls
        /// Register, so touching this class for the first time is enough to register every
        /// converter with TransformBase.
        /// </summary>
        static Transforms()
        {
            // The four shared instances are built with their parameterless constructors, so they
            // hold only those constructors' defaults.
            _cachedInstance0 = new SimJaguars.Proxy.Wheel();

            _cachedInstance = new SimJaguars.Wheel();

            _cachedInstance2 = new Microsoft.Robotics.Simulation.Physics.Proxy.Shape();

            _cachedInstance1 = new Microsoft.Robotics.Simulation.Physics.Shape();
            // Called last, so the shared instances that the Wheel and Shape converters return are
            // already set by the time those converters are registered.
            Register();
        }
        
        /// <summary>
        /// Registers thirty-seven types, each in both directions, for seventy-four calls.
        /// AddProxyTransform keys a proxy type to the converter that builds the SimJaguars or
        /// engine form. AddSourceTransform keys the SimJaguars or engine type to the converter that
        /// builds the proxy form. Some types that the converters handle themselves are not
        /// registered here: the webcam response, the laser state and System.Drawing.Image are
        /// copied directly through CopyTo or Clone. Entity and VisualEntity get their own pairs
        /// even though the entity converters also copy those members inline.
        /// </summary>
        public static void Register()
        {
            // The proxy state type is keyed to the converter that builds
            // SimJaguars.SimJaguarsState. The call after it registers the reverse converter, keyed
            // by the source state type.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(SimJaguars.Proxy.SimJaguarsState), new Microsoft.Dss.Core.Attributes.Transform(
                        SimJaguars_Proxy_SimJaguarsState_TO_SimJaguars_SimJaguarsState));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(SimJaguars.SimJaguarsState), new Microsoft.Dss.Core.Attributes.Transform(
                        SimJaguars_SimJaguarsState_TO_SimJaguars_Proxy_SimJaguarsState));

            // Robot, Sensors and Physics are the pieces that the state converters reach when they
            // walk the jaguar array. Registering them separately also lets a lone Robot, Sensors
            // or Physics be converted without a surrounding state.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(SimJaguars.Proxy.Robot), new Microsoft.Dss.Core.Attributes.Transform(
                        SimJaguars_Proxy_Robot_TO_SimJaguars_Robot));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(SimJaguars.Robot), new Microsoft.Dss.Core.Attributes.Transform(
                        SimJaguars_Robot_TO_SimJaguars_Proxy_Robot));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(SimJaguars.Proxy.Sensors), new Microsoft.Dss.Core.Attributes.Transform(
                        SimJaguars_Proxy_Sensors_TO_SimJaguars_Sensors));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(SimJaguars.Sensors), new Microsoft.Dss.Core.Attributes.Transform(
                        SimJaguars_Sensors_TO_SimJaguars_Proxy_Sensors));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(SimJaguars.Proxy.Physics), new Microsoft.Dss.Core.Attributes.Transform(
                        SimJaguars_Proxy_Physics_TO_SimJaguars_Physics));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(SimJaguars.Physics), new Microsoft.Dss.Core.Attributes.Transform(
                        SimJaguars_Physics_TO_SimJaguars_Proxy_Physics));

            // The request type has flat members only, so its two converters need no nested calls.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(SimJaguars.Proxy.UpdateSuccessMsgRequest), new Microsoft.Dss.Core.Attributes.Transform(
                        SimJaguars_Proxy_UpdateSuccessMsgRequest_TO_SimJaguars_UpdateSuccessMsgRequest));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(SimJaguars.UpdateSuccessMsgRequest), new Microsoft.Dss.Core.Attributes.Transform(
                        SimJaguars_UpdateSuccessMsgRequest_TO_SimJaguars_Proxy_UpdateSuccessMsgRequest));

            // The JaguarEntity and RotatingWheelEntity converters copy their inherited
            // VisualEntity and Entity members inline rather than calling the converters registered
            // for those base types.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(SimJaguars.Proxy.JaguarEntity), new Microsoft.Dss.Core.Attributes.Transform(
                        SimJaguars_Proxy_JaguarEntity_TO_SimJaguars_JaguarEntity));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(SimJaguars.JaguarEntity), new Microsoft.Dss.Core.Attributes.Transform(
                        SimJaguars_JaguarEntity_TO_SimJaguars_Proxy_JaguarEntity));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(SimJaguars.Proxy.RotatingWheelEntity), new Microsoft.Dss.Core.Attributes.Transform(
                        SimJaguars_Proxy_RotatingWheelEntity_TO_SimJaguars_RotatingWheelEntity));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(SimJaguars.RotatingWheelEntity), new Microsoft.Dss.Core.Attributes.Transform(
                        SimJaguars_RotatingWheelEntity_TO_SimJaguars_Proxy_RotatingWheelEntity));

            // Both directions for Wheel resolve to a converter that returns a shared instance
            // instead of a copy of the input.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(SimJaguars.Proxy.Wheel), new Microsoft.Dss.Core.Attributes.Transform(
                        SimJaguars_Proxy_Wheel_TO_SimJaguars_Wheel));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(SimJaguars.Wheel), new Microsoft.Dss.Core.Attributes.Transform(
                        SimJaguars_Wheel_TO_SimJaguars_Proxy_Wheel));

            // Registered for the proxy Vector3, this converter's cast shows that it builds the
            // PhysicalModel Vector3. The converter registered next for PhysicalModel.Vector3 has
            // the same name plus a trailing 0 and builds the proxy Vector3. Every engine type pair
            // below follows the same naming.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.PhysicalModel.Proxy.Vector3), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.PhysicalModel.Vector3), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.PhysicalModel.Proxy.Quaternion), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_Quaternion_TO_Microsoft_Robotics_PhysicalModel_Proxy_Quaternion));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.PhysicalModel.Quaternion), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_Quaternion_TO_Microsoft_Robotics_PhysicalModel_Proxy_Quaternion0));

            // WheelEntity is the base that RotatingWheelEntity is converted through. Its own pair
            // covers plain wheel entities as well.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Engine_Proxy_WheelEntity_TO_Microsoft_Robotics_Simulation_Engine_Proxy_WheelEntity));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Simulation.Engine.WheelEntity), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Engine_Proxy_WheelEntity_TO_Microsoft_Robotics_Simulation_Engine_Proxy_WheelEntity0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Simulation.Physics.Proxy.WheelShape), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_WheelShape_TO_Microsoft_Robotics_Simulation_Physics_Proxy_WheelShape));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Simulation.Physics.WheelShape), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_WheelShape_TO_Microsoft_Robotics_Simulation_Physics_Proxy_WheelShape0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Simulation.Physics.Proxy.WheelShapeProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_WheelShapeProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_WheelShapeProperties));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Simulation.Physics.WheelShapeProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_WheelShapeProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_WheelShapeProperties0));

            // SpringProperties is reached from four places: the wheel suspension, material
            // springs, joint drives and joint limits.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.PhysicalModel.Proxy.SpringProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.PhysicalModel.SpringProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.PhysicalModel.Proxy.TireForceFunctionDescription), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_TireForceFunctionDescription_TO_Microsoft_Robotics_PhysicalModel_Proxy_TireForceFunctionDescription));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.PhysicalModel.TireForceFunctionDescription), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_TireForceFunctionDescription_TO_Microsoft_Robotics_PhysicalModel_Proxy_TireForceFunctionDescription0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_ShapeProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ShapeProperties));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Simulation.Physics.ShapeProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_ShapeProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ShapeProperties0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Simulation.Physics.Proxy.MaterialProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_MaterialProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialProperties));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Simulation.Physics.MaterialProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_MaterialProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialProperties0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Simulation.Physics.Proxy.MaterialAdvancedProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_MaterialAdvancedProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialAdvancedProperties));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Simulation.Physics.MaterialAdvancedProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_MaterialAdvancedProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialAdvancedProperties0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Simulation.Physics.Proxy.MaterialOpticalProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_MaterialOpticalProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialOpticalProperties));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Simulation.Physics.MaterialOpticalProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_MaterialOpticalProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialOpticalProperties0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Simulation.Physics.Proxy.MassDensity), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Simulation.Physics.MassDensity), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity0));

            // Pose is the shared route for every pose in these types: shape local poses, mass
            // poses and entity poses.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.PhysicalModel.Proxy.Pose), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.PhysicalModel.Pose), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Simulation.Physics.Proxy.ShapeAdvancedProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_ShapeAdvancedProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ShapeAdvancedProperties));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Simulation.Physics.ShapeAdvancedProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_ShapeAdvancedProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ShapeAdvancedProperties0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.PhysicalModel.Proxy.Vector4), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_Vector4_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector4));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.PhysicalModel.Vector4), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_Vector4_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector40));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Simulation.Physics.Proxy.ContactNotificationFilter), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_ContactNotificationFilter_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ContactNotificationFilter));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Simulation.Physics.ContactNotificationFilter), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_ContactNotificationFilter_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ContactNotificationFilter0));

            // Shape is the second type whose converters return shared instances rather than
            // copies.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Simulation.Physics.Proxy.Shape), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_Shape_TO_Microsoft_Robotics_Simulation_Physics_Proxy_Shape));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Simulation.Physics.Shape), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Physics_Proxy_Shape_TO_Microsoft_Robotics_Simulation_Physics_Proxy_Shape0));

            // The VisualEntity pair repeats, for a standalone VisualEntity, the inherited-member
            // copying that the entity converters do inline.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Engine_Proxy_VisualEntity_TO_Microsoft_Robotics_Simulation_Engine_Proxy_VisualEntity));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Simulation.Engine.VisualEntity), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Engine_Proxy_VisualEntity_TO_Microsoft_Robotics_Simulation_Engine_Proxy_VisualEntity0));

            // The joint types form a tree of converters: Joint to JointProperties to connectors,
            // projection, linear and angular groups, and from those to drives, limits and springs.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.PhysicalModel.Proxy.Joint), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_Joint_TO_Microsoft_Robotics_PhysicalModel_Proxy_Joint));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.PhysicalModel.Joint), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_Joint_TO_Microsoft_Robotics_PhysicalModel_Proxy_Joint0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.PhysicalModel.Proxy.JointProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_JointProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointProperties));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.PhysicalModel.JointProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_JointProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointProperties0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.PhysicalModel.Proxy.EntityJointConnector), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_EntityJointConnector_TO_Microsoft_Robotics_PhysicalModel_Proxy_EntityJointConnector));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.PhysicalModel.EntityJointConnector), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_EntityJointConnector_TO_Microsoft_Robotics_PhysicalModel_Proxy_EntityJointConnector0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.PhysicalModel.Proxy.JointProjectionProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_JointProjectionProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointProjectionProperties));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.PhysicalModel.JointProjectionProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_JointProjectionProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointProjectionProperties0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.PhysicalModel.Proxy.JointLinearProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_JointLinearProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLinearProperties));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.PhysicalModel.JointLinearProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_JointLinearProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLinearProperties0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.PhysicalModel.Proxy.JointDriveProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.PhysicalModel.JointDriveProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.PhysicalModel.Proxy.JointLimitProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.PhysicalModel.JointLimitProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.PhysicalModel.Proxy.JointAngularProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_JointAngularProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointAngularProperties));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.PhysicalModel.JointAngularProperties), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_PhysicalModel_Proxy_JointAngularProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointAngularProperties0));

            // Entity and EntityState are registered on their own. Their converters are also called
            // from every entity converter to carry the State member.
            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Simulation.Proxy.Entity), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Proxy_Entity_TO_Microsoft_Robotics_Simulation_Proxy_Entity));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Simulation.Entity), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Proxy_Entity_TO_Microsoft_Robotics_Simulation_Proxy_Entity0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Simulation.Proxy.EntityState), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Proxy_EntityState_TO_Microsoft_Robotics_Simulation_Proxy_EntityState));

            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Simulation.EntityState), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Proxy_EntityState_TO_Microsoft_Robotics_Simulation_Proxy_EntityState0));

            Microsoft.Dss.Core.Transforms.TransformBase.AddProxyTransform(typeof(Microsoft.Robotics.Simulation.Proxy.RenderingAssets), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Proxy_RenderingAssets_TO_Microsoft_Robotics_Simulation_Proxy_RenderingAssets));

            // The last pair. RenderingAssets is reached only through the EntityState converters.
            Microsoft.Dss.Core.Transforms.TransformBase.AddSourceTransform(typeof(Microsoft.Robotics.Simulation.RenderingAssets), new Microsoft.Dss.Core.Attributes.Transform(
                        Microsoft_Robotics_Simulation_Proxy_RenderingAssets_TO_Microsoft_Robotics_Simulation_Proxy_RenderingAssets0));
        }
        
        /// <summary>
        /// Builds a SimJaguars.SimJaguarsState from its proxy form by converting the jaguar array
        /// one element at a time through the Robot converter. The new array has the input's length.
        /// Null elements stay null in the same slot, so indexes match the input: a proxy array
        /// [robotA, null] becomes [converted robotA, null]. An argument of any other type throws
        /// InvalidCastException at the cast.
        /// </summary>
        public static object SimJaguars_Proxy_SimJaguarsState_TO_SimJaguars_SimJaguarsState(object transformFrom)
        {
            SimJaguars.SimJaguarsState transformTo = new SimJaguars.SimJaguarsState() ;
            SimJaguars.Proxy.SimJaguarsState transformFromTyped = ((SimJaguars.Proxy.SimJaguarsState)(transformFrom));
            // A null jaguar array takes the else branch and stays null. A length-zero array takes
            // this branch and becomes a new length-zero array, so the two inputs remain
            // distinguishable.
            if ((transformFromTyped.jaguar != null))
            {
                // The length is read once and used both to size the new array and to bound the
                // loop.
                int _numItems0 = ((int)(transformFromTyped.jaguar.Length));
                SimJaguars.Robot[] _array0 = new SimJaguars.Robot[_numItems0];
                for (int _current0 = 0; (_current0 < _numItems0); _current0 = (_current0 + 1))
                {
                    // Each slot starts as null and is replaced only when the input element is
                    // present, so gaps in the robot array are kept rather than dropped or closed
                    // up.
                    SimJaguars.Robot _arrayElement0 = null;
                    if ((transformFromTyped.jaguar[_current0] != null))
                    {
                        // A non-null robot is converted in full, including its Sensors and Pose,
                        // so the returned state holds new Robot objects rather than the proxy's
                        // own.
                        _arrayElement0 = ((SimJaguars.Robot)(SimJaguars_Proxy_Robot_TO_SimJaguars_Robot(transformFromTyped.jaguar[_current0])));
                    }
                    else
                    {
                        _arrayElement0 = null;
                    }
                    // Writing by index keeps output position i tied to input position i. For three
                    // robots, slot 2 of the result always comes from slot 2 of the input.
                    _array0[_current0] = _arrayElement0;
                }
                transformTo.jaguar = _array0;
            }
            else
            {
                // The explicit null overwrites whatever the new state's constructor put in jaguar,
                // so the result mirrors the input's null.
                transformTo.jaguar = ((SimJaguars.Robot[])(null));
            }
            return transformTo;
        }
        
        /// <summary>
        /// Builds the proxy SimJaguarsState from the source state, converting each Robot through
        /// the Robot-to-proxy converter. Unlike the other direction, there is no else branch for a
        /// null array. A null source array therefore leaves the proxy's jaguar field at whatever
        /// the proxy constructor set.
        /// </summary>
        public static object SimJaguars_SimJaguarsState_TO_SimJaguars_Proxy_SimJaguarsState(object transformFrom)
        {
            SimJaguars.Proxy.SimJaguarsState transformTo = new SimJaguars.Proxy.SimJaguarsState() ;
            SimJaguars.SimJaguarsState transformFromTyped = ((SimJaguars.SimJaguarsState)(transformFrom));
            // The array is read once into a local. The null test, the length and every element
            // access all use that one reference.
            SimJaguars.Robot[] _transform0 = transformFromTyped.jaguar;
            if ((_transform0 != null))
            {
                int _numItems1 = _transform0.Length;
                // The proxy array is sized from the source length before any element is converted,
                // so a source of five robots always yields five proxy slots.
                SimJaguars.Proxy.Robot[] _array1 = new SimJaguars.Proxy.Robot[_numItems1];
                for (int _i0 = 0; (_i0 < _numItems1); _i0 = (_i0 + 1))
                {
                    SimJaguars.Proxy.Robot _arrayElement1 = null;
                    SimJaguars.Robot _transform1 = _transform0[_i0];
                    // A null robot is left as the default null in the new array. For [a, null, c]
                    // the result is [proxy a, null, proxy c].
                    if ((_transform1 != null))
                    {
                        _arrayElement1 = ((SimJaguars.Proxy.Robot)(SimJaguars_Robot_TO_SimJaguars_Proxy_Robot(_transform1)));
                    }
                    _array1[_i0] = _arrayElement1;
                }
                // The array is attached only after the loop finishes. If a robot conversion
                // throws, the exception leaves the method and the partly filled array is never
                // seen.
                transformTo.jaguar = _array1;
            }
            return transformTo;
        }
        
        /// <summary>
        /// Converts a proxy Robot into SimJaguars.Robot by passing its two nested members, Sensors
        /// and Pose, to their converters. Pose is of type Physics, so it goes through the Physics
        /// converter and not through the Pose converter used for engine poses. Each member is
        /// tested for null first. A null member becomes null without calling its converter, which
        /// would otherwise fail on member access of the null input.
        /// </summary>
        public static object SimJaguars_Proxy_Robot_TO_SimJaguars_Robot(object transformFrom)
        {
            SimJaguars.Robot transformTo = new SimJaguars.Robot() ;
            SimJaguars.Proxy.Robot transformFromTyped = ((SimJaguars.Proxy.Robot)(transformFrom));
            if ((transformFromTyped.Sensors != null))
            {
                // The Sensors converter copies the webcam response, bitmap and laser state into
                // new objects, so the returned Robot shares none of them with the proxy.
                transformTo.Sensors = ((SimJaguars.Sensors)(SimJaguars_Proxy_Sensors_TO_SimJaguars_Sensors(transformFromTyped.Sensors)));
            }
            else
            {
                transformTo.Sensors = ((SimJaguars.Sensors)(null));
            }
            if ((transformFromTyped.Pose != null))
            {
                // The Physics converter copies the speeds, heading and coordinates and converts
                // the three vector members.
                transformTo.Pose = ((SimJaguars.Physics)(SimJaguars_Proxy_Physics_TO_SimJaguars_Physics(transformFromTyped.Pose)));
            }
            else
            {
                // The explicit null replaces anything the Robot constructor placed in Pose,
                // matching the missing proxy value.
                transformTo.Pose = ((SimJaguars.Physics)(null));
            }
            return transformTo;
        }
        
        /// <summary>
        /// Builds the proxy Robot from a SimJaguars.Robot. A null Sensors or Pose is skipped, which
        /// leaves the proxy field at its constructor default instead of setting it to null.
        /// </summary>
        public static object SimJaguars_Robot_TO_SimJaguars_Proxy_Robot(object transformFrom)
        {
            SimJaguars.Proxy.Robot transformTo = new SimJaguars.Proxy.Robot() ;
            SimJaguars.Robot transformFromTyped = ((SimJaguars.Robot)(transformFrom));
            // Each member is read into a local once, and both the null test and the conversion use
            // that local.
            SimJaguars.Sensors _transform2 = transformFromTyped.Sensors;
            if ((_transform2 != null))
            {
                transformTo.Sensors = ((SimJaguars.Proxy.Sensors)(SimJaguars_Sensors_TO_SimJaguars_Proxy_Sensors(_transform2)));
            }
            SimJaguars.Physics _transform3 = transformFromTyped.Pose;
            if ((_transform3 != null))
            {
                // The to-proxy Physics converter copies the scalars and converts the vectors, so
                // the proxy pose is a separate object.
                transformTo.Pose = ((SimJaguars.Proxy.Physics)(SimJaguars_Physics_TO_SimJaguars_Proxy_Physics(_transform3)));
            }
            return transformTo;
        }
        
        /// <summary>
        /// Copies a proxy Sensors into SimJaguars.Sensors. The three members have the same types on
        /// both sides, so no converter is called. The webcam response and the laser state are
        /// copied into fresh instances through IDssSerializable.CopyTo, and the bitmap is
        /// duplicated with ICloneable.Clone. Every member is tested for null first, and a null
        /// member stays null.
        /// </summary>
        public static object SimJaguars_Proxy_Sensors_TO_SimJaguars_Sensors(object transformFrom)
        {
            SimJaguars.Sensors transformTo = new SimJaguars.Sensors() ;
            SimJaguars.Proxy.Sensors transformFromTyped = ((SimJaguars.Proxy.Sensors)(transformFrom));
            if ((transformFromTyped.WebcamData != null))
            {
                // -----------------------------------------
                // TO: Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse 
                // FROM: Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse 
                Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse _transform4 = new Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse();
                ((Microsoft.Dss.Core.IDssSerializable)(transformFromTyped.WebcamData)).CopyTo(((Microsoft.Dss.Core.IDssSerializable)(_transform4)));
                // The fresh copy is stored rather than the input's own response, so the two
                // Sensors objects never share one response object.
                transformTo.WebcamData = _transform4;
            }
            else
            {
                // Writing null overwrites anything the Sensors constructor set, so a missing frame
                // in the input is a missing frame in the output.
                transformTo.WebcamData = null;
            }
            // System.Drawing.Image implements ICloneable, so for a non-null bitmap the cast
            // succeeds. Clone returns a separate image, which is cast back to Image before it is
            // stored.
            if ((transformFromTyped.WebcamBitmap != null))
            {
                // -----------------------------------------
                // TO: System.Drawing.Image 
                // FROM: System.Drawing.Image 
                transformTo.WebcamBitmap = ((System.Drawing.Image)(((System.ICloneable)(transformFromTyped.WebcamBitmap)).Clone()));
            }
            else
            {
                transformTo.WebcamBitmap = null;
            }
            // The laser state is handled like the webcam response: a new State object receives the
            // input's data through CopyTo.
            if ((transformFromTyped.laserData != null))
            {
                // -----------------------------------------
                // TO: Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State 
                // FROM: Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State 
                Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State _transform5 = new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State();
                ((Microsoft.Dss.Core.IDssSerializable)(transformFromTyped.laserData)).CopyTo(((Microsoft.Dss.Core.IDssSerializable)(_transform5)));
                // After this point none of the three members of the result refers to an object
                // held by the input.
                transformTo.laserData = _transform5;
            }
            else
            {
                transformTo.laserData = null;
            }
            return transformTo;
        }
        
        /// <summary>
        /// Performs the same copying as the converter above in the opposite direction, building the
        /// proxy Sensors. Each member is read into a local once, and only non-null members are
        /// copied. A null member leaves the proxy field as its constructor left it, because there
        /// are no else branches.
        /// </summary>
        public static object SimJaguars_Sensors_TO_SimJaguars_Proxy_Sensors(object transformFrom)
        {
            SimJaguars.Proxy.Sensors transformTo = new SimJaguars.Proxy.Sensors() ;
            SimJaguars.Sensors transformFromTyped = ((SimJaguars.Sensors)(transformFrom));
            // The source's WebcamData already has the proxy QueryFrameResponse type, so it is
            // copied as-is into a new object of that type rather than converted.
            Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse _transform6 = transformFromTyped.WebcamData;
            if ((_transform6 != null))
            {
                // -----------------------------------------
                // TO: Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse 
                // FROM: Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse 
                Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse _transform7 = new Microsoft.Robotics.Services.WebCam.Proxy.QueryFrameResponse();
                ((Microsoft.Dss.Core.IDssSerializable)(_transform6)).CopyTo(((Microsoft.Dss.Core.IDssSerializable)(_transform7)));
                // The proxy receives the CopyTo copy, so later changes to the source's response do
                // not show up in the proxy.
                transformTo.WebcamData = _transform7;
            }
            // The bitmap is read once into a local for both the null test and the clone.
            System.Drawing.Image _transform8 = transformFromTyped.WebcamBitmap;
            if ((_transform8 != null))
            {
                // -----------------------------------------
                // TO: System.Drawing.Image 
                // FROM: System.Drawing.Image 
                transformTo.WebcamBitmap = ((System.Drawing.Image)(((System.ICloneable)(_transform8)).Clone()));
            }
            // The laser data also already has the proxy State type on the source side, so the same
            // CopyTo copy is used.
            Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State _transform9 = transformFromTyped.laserData;
            if ((_transform9 != null))
            {
                // -----------------------------------------
                // TO: Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State 
                // FROM: Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State 
                Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State _transform10 = new Microsoft.Robotics.Services.Sensors.SickLRF.Proxy.State();
                ((Microsoft.Dss.Core.IDssSerializable)(_transform9)).CopyTo(((Microsoft.Dss.Core.IDssSerializable)(_transform10)));
                transformTo.laserData = _transform10;
            }
            // The returned proxy Sensors owns its own response, bitmap and laser state.
            return transformTo;
        }
        
        /// <summary>
        /// Converts proxy Physics into SimJaguars.Physics. Nine scalar members are assigned, and
        /// the three vector members go through the engine Vector3 and Quaternion converters. The
        /// vector members are passed without a null test, so they are never skipped or left null
        /// the way the optional Sensors or Pose members can be.
        /// </summary>
        public static object SimJaguars_Proxy_Physics_TO_SimJaguars_Physics(object transformFrom)
        {
            SimJaguars.Physics transformTo = new SimJaguars.Physics() ;
            SimJaguars.Proxy.Physics transformFromTyped = ((SimJaguars.Proxy.Physics)(transformFrom));
            // The four wheel speeds, then Speed and Heading, then the three pose coordinates are
            // plain assignments with no scaling or unit change. A proxy LeftFrontSpeed arrives
            // with exactly the same value.
            transformTo.LeftFrontSpeed = transformFromTyped.LeftFrontSpeed;
            transformTo.LeftRearSpeed = transformFromTyped.LeftRearSpeed;
            transformTo.RightFrontSpeed = transformFromTyped.RightFrontSpeed;
            transformTo.RightRearSpeed = transformFromTyped.RightRearSpeed;
            transformTo.Speed = transformFromTyped.Speed;
            transformTo.Heading = transformFromTyped.Heading;
            // X_pose, Y_pose and Z_pose are copied as separate numbers. They are not read from or
            // checked against PositionVector, which travels on its own.
            transformTo.X_pose = transformFromTyped.X_pose;
            transformTo.Y_pose = transformFromTyped.Y_pose;
            transformTo.Z_pose = transformFromTyped.Z_pose;
            // PositionVector and VelocityVector go through the same Vector3 converter, and each
            // call makes its own result, so the two target fields never refer to one object.
            transformTo.PositionVector = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(transformFromTyped.PositionVector)));
            transformTo.VelocityVector = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(transformFromTyped.VelocityVector)));
            // Orientation goes through the Quaternion converter, which keeps all four components.
            // A proxy (0, 0, 0, 1) arrives as (0, 0, 0, 1) with no normalisation.
            transformTo.OrientationVector = ((Microsoft.Robotics.PhysicalModel.Quaternion)(Microsoft_Robotics_PhysicalModel_Proxy_Quaternion_TO_Microsoft_Robotics_PhysicalModel_Proxy_Quaternion(transformFromTyped.OrientationVector)));
            return transformTo;
        }
        
        /// <summary>
        /// Performs the reverse of the converter above, building the proxy Physics. Scalars are
        /// assigned, and the vectors go through the to-proxy Vector3 and Quaternion converters, the
        /// names ending in 0.
        /// </summary>
        public static object SimJaguars_Physics_TO_SimJaguars_Proxy_Physics(object transformFrom)
        {
            SimJaguars.Proxy.Physics transformTo = new SimJaguars.Proxy.Physics() ;
            SimJaguars.Physics transformFromTyped = ((SimJaguars.Physics)(transformFrom));
            // The nine scalars are copied in the same order and without change, so a round trip
            // through both Physics converters returns the same numbers.
            transformTo.LeftFrontSpeed = transformFromTyped.LeftFrontSpeed;
            transformTo.LeftRearSpeed = transformFromTyped.LeftRearSpeed;
            transformTo.RightFrontSpeed = transformFromTyped.RightFrontSpeed;
            transformTo.RightRearSpeed = transformFromTyped.RightRearSpeed;
            transformTo.Speed = transformFromTyped.Speed;
            transformTo.Heading = transformFromTyped.Heading;
            transformTo.X_pose = transformFromTyped.X_pose;
            transformTo.Y_pose = transformFromTyped.Y_pose;
            transformTo.Z_pose = transformFromTyped.Z_pose;
            // Each vector is read into a local and passed straight to its converter. As in the
            // other direction, these members get no null test.
            Microsoft.Robotics.PhysicalModel.Vector3 _transform11 = transformFromTyped.PositionVector;
            transformTo.PositionVector = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform11)));
            Microsoft.Robotics.PhysicalModel.Vector3 _transform12 = transformFromTyped.VelocityVector;
            transformTo.VelocityVector = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform12)));
            Microsoft.Robotics.PhysicalModel.Quaternion _transform13 = transformFromTyped.OrientationVector;
            // The orientation is passed through the to-proxy Quaternion converter, which copies X,
            // Y, Z and W as they are.
            transformTo.OrientationVector = ((Microsoft.Robotics.PhysicalModel.Proxy.Quaternion)(Microsoft_Robotics_PhysicalModel_Proxy_Quaternion_TO_Microsoft_Robotics_PhysicalModel_Proxy_Quaternion0(_transform13)));
            return transformTo;
        }
        
        /// <summary>
        /// Copies an UpdateSuccessMsgRequest from its proxy form: robotID, LeftSpeed and RightSpeed
        /// are assigned, and there is no nested conversion. The values pass through unchanged, so
        /// the robot identified and both speeds are the same on each side.
        /// </summary>
        public static object SimJaguars_Proxy_UpdateSuccessMsgRequest_TO_SimJaguars_UpdateSuccessMsgRequest(object transformFrom)
        {
            SimJaguars.UpdateSuccessMsgRequest transformTo = new SimJaguars.UpdateSuccessMsgRequest() ;
            SimJaguars.Proxy.UpdateSuccessMsgRequest transformFromTyped = ((SimJaguars.Proxy.UpdateSuccessMsgRequest)(transformFrom));
            // The robotID is copied, not checked. Whether it names an existing robot is left to
            // whoever handles the request.
            transformTo.robotID = transformFromTyped.robotID;
            transformTo.LeftSpeed = transformFromTyped.LeftSpeed;
            transformTo.RightSpeed = transformFromTyped.RightSpeed;
            return transformTo;
        }
        
        /// <summary>
        /// Builds the proxy request from the source request with the same three assignments.
        /// </summary>
        public static object SimJaguars_UpdateSuccessMsgRequest_TO_SimJaguars_Proxy_UpdateSuccessMsgRequest(object transformFrom)
        {
            SimJaguars.Proxy.UpdateSuccessMsgRequest transformTo = new SimJaguars.Proxy.UpdateSuccessMsgRequest() ;
            SimJaguars.UpdateSuccessMsgRequest transformFromTyped = ((SimJaguars.UpdateSuccessMsgRequest)(transformFrom));
            // The same three members in the same order, so converting a request to proxy and back
            // yields equal values.
            transformTo.robotID = transformFromTyped.robotID;
            transformTo.LeftSpeed = transformFromTyped.LeftSpeed;
            transformTo.RightSpeed = transformFromTyped.RightSpeed;
            return transformTo;
        }
        
        /// <summary>
        /// Builds a SimJaguars.JaguarEntity from the proxy entity in three layers. First come the
        /// members declared on JaguarEntity: the four wheels through the RotatingWheelEntity
        /// converter, then the encoders and settings by assignment. Next come the members inherited
        /// from VisualEntity, reached by casting both objects to their VisualEntity types. Last
        /// comes Entity.State. Each wheel is converted separately, so the four wheels of the result
        /// are distinct objects even if the proxy's wheel fields pointed at one object.
        /// </summary>
        public static object SimJaguars_Proxy_JaguarEntity_TO_SimJaguars_JaguarEntity(object transformFrom)
        {
            SimJaguars.JaguarEntity transformTo = new SimJaguars.JaguarEntity() ;
            SimJaguars.Proxy.JaguarEntity transformFromTyped = ((SimJaguars.Proxy.JaguarEntity)(transformFrom));
            // A missing wheel stays null while the other three are still converted. An entity with
            // only front wheels comes out with FrontRightWheel and FrontLeftWheel filled and both
            // rear wheels null.
            if ((transformFromTyped.FrontRightWheel != null))
            {
                // The wheel converter brings along the wheel's shape, rotations, visual members
                // and state, so each wheel is complete in itself.
                transformTo.FrontRightWheel = ((SimJaguars.RotatingWheelEntity)(SimJaguars_Proxy_RotatingWheelEntity_TO_SimJaguars_RotatingWheelEntity(transformFromTyped.FrontRightWheel)));
            }
            else
            {
                transformTo.FrontRightWheel = ((SimJaguars.RotatingWheelEntity)(null));
            }
            if ((transformFromTyped.FrontLeftWheel != null))
            {
                transformTo.FrontLeftWheel = ((SimJaguars.RotatingWheelEntity)(SimJaguars_Proxy_RotatingWheelEntity_TO_SimJaguars_RotatingWheelEntity(transformFromTyped.FrontLeftWheel)));
            }
            else
            {
                transformTo.FrontLeftWheel = ((SimJaguars.RotatingWheelEntity)(null));
            }
            if ((transformFromTyped.RearRightWheel != null))
            {
                transformTo.RearRightWheel = ((SimJaguars.RotatingWheelEntity)(SimJaguars_Proxy_RotatingWheelEntity_TO_SimJaguars_RotatingWheelEntity(transformFromTyped.RearRightWheel)));
            }
            else
            {
                transformTo.RearRightWheel = ((SimJaguars.RotatingWheelEntity)(null));
            }
            if ((transformFromTyped.RearLeftWheel != null))
            {
                transformTo.RearLeftWheel = ((SimJaguars.RotatingWheelEntity)(SimJaguars_Proxy_RotatingWheelEntity_TO_SimJaguars_RotatingWheelEntity(transformFromTyped.RearLeftWheel)));
            }
            else
            {
                transformTo.RearLeftWheel = ((SimJaguars.RotatingWheelEntity)(null));
            }
            // The encoder values are copied by assignment. They are not recalculated from the
            // wheels' Rotations, which travel separately inside each converted wheel.
            transformTo.FrontRightEncoder = transformFromTyped.FrontRightEncoder;
            transformTo.FrontLeftEncoder = transformFromTyped.FrontLeftEncoder;
            transformTo.RearRightEncoder = transformFromTyped.RearRightEncoder;
            transformTo.RearLeftEncoder = transformFromTyped.RearLeftEncoder;
            // IsEnabled, MotorTorqueScaling and TimeoutSeconds pass straight through with no range
            // check, so a scaling or timeout value arrives exactly as sent.
            transformTo.IsEnabled = transformFromTyped.IsEnabled;
            transformTo.MotorTorqueScaling = transformFromTyped.MotorTorqueScaling;
            transformTo.TimeoutSeconds = transformFromTyped.TimeoutSeconds;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).Flags = ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).Flags;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).ChildCount = ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).ChildCount;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            if ((((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).ParentJoint != null))
            {
                ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).ParentJoint = ((Microsoft.Robotics.PhysicalModel.Joint)(Microsoft_Robotics_PhysicalModel_Proxy_Joint_TO_Microsoft_Robotics_PhysicalModel_Proxy_Joint(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).ParentJoint)));
            }
            else
            {
                ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).ParentJoint = ((Microsoft.Robotics.PhysicalModel.Joint)(null));
            }
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).ReferenceFrame = ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).ReferenceFrame;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).ServiceContract = ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).ServiceContract;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // TO:   [Element Type: string] [Count: 2147483647]
            // FROM: [Element Type: string] [Count: 2147483647]
            if ((((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).EmbeddedResourceAssemblies != null))
            {
                // The count is read first and used as the capacity of the new list, so AddRange
                // fills it without growing.
                int _transformInt0 = ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).EmbeddedResourceAssemblies.Count;
                // The result is a new List that holds the same strings. Adding to or removing from
                // one list later does not change the other. Two names in gives a new two-item
                // list; an empty list gives a new empty list.
                System.Collections.Generic.List<string> _transformList0 = new System.Collections.Generic.List<string>(_transformInt0);
                _transformList0.AddRange(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).EmbeddedResourceAssemblies);
                ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).EmbeddedResourceAssemblies = _transformList0;
            }
            else
            {
                ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).EmbeddedResourceAssemblies = ((System.Collections.Generic.List<string>)(null));
            }
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).MeshScale = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).MeshScale)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).MeshRotation = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).MeshRotation)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).MeshTranslation = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).MeshTranslation)));
            // State is declared on Entity, so it is tested through the proxy Entity view. If
            // present, it goes through the EntityState converter, which copies the name, assets,
            // pose, velocities, mass data and flags. A null State stays null.
            if ((((Microsoft.Robotics.Simulation.Proxy.Entity)(transformFromTyped)).State != null))
            {
                ((Microsoft.Robotics.Simulation.Entity)transformTo).State = ((Microsoft.Robotics.Simulation.EntityState)(Microsoft_Robotics_Simulation_Proxy_EntityState_TO_Microsoft_Robotics_Simulation_Proxy_EntityState(transformFromTyped.State)));
            }
            else
            {
                ((Microsoft.Robotics.Simulation.Entity)transformTo).State = null;
            }
            // The object returned is a SimJaguars.JaguarEntity even though the signature says
            // object, and callers must cast it back.
            return transformTo;
        }
        
        /// <summary>
        /// Builds the proxy JaguarEntity from the simulation entity in the same three layers as the
        /// converter above. Each nullable member is read into a local first and skipped when null.
        /// A null wheel, ParentJoint, EmbeddedResourceAssemblies or State therefore leaves the
        /// matching proxy field at its constructor value rather than setting it to null.
        /// </summary>
        public static object SimJaguars_JaguarEntity_TO_SimJaguars_Proxy_JaguarEntity(object transformFrom)
        {
            SimJaguars.Proxy.JaguarEntity transformTo = new SimJaguars.Proxy.JaguarEntity() ;
            SimJaguars.JaguarEntity transformFromTyped = ((SimJaguars.JaguarEntity)(transformFrom));
            // The wheels are handled one at a time. A null wheel does not stop the others from
            // being converted.
            SimJaguars.RotatingWheelEntity _transform14 = transformFromTyped.FrontRightWheel;
            if ((_transform14 != null))
            {
                // The to-proxy wheel converter creates a new proxy wheel each time, so four wheels
                // give four proxy objects.
                transformTo.FrontRightWheel = ((SimJaguars.Proxy.RotatingWheelEntity)(SimJaguars_RotatingWheelEntity_TO_SimJaguars_Proxy_RotatingWheelEntity(_transform14)));
            }
            SimJaguars.RotatingWheelEntity _transform15 = transformFromTyped.FrontLeftWheel;
            if ((_transform15 != null))
            {
                transformTo.FrontLeftWheel = ((SimJaguars.Proxy.RotatingWheelEntity)(SimJaguars_RotatingWheelEntity_TO_SimJaguars_Proxy_RotatingWheelEntity(_transform15)));
            }
            SimJaguars.RotatingWheelEntity _transform16 = transformFromTyped.RearRightWheel;
            if ((_transform16 != null))
            {
                transformTo.RearRightWheel = ((SimJaguars.Proxy.RotatingWheelEntity)(SimJaguars_RotatingWheelEntity_TO_SimJaguars_Proxy_RotatingWheelEntity(_transform16)));
            }
            SimJaguars.RotatingWheelEntity _transform17 = transformFromTyped.RearLeftWheel;
            if ((_transform17 != null))
            {
                transformTo.RearLeftWheel = ((SimJaguars.Proxy.RotatingWheelEntity)(SimJaguars_RotatingWheelEntity_TO_SimJaguars_Proxy_RotatingWheelEntity(_transform17)));
            }
            // The encoders and the three settings are copied by assignment, in the same order as
            // in the other direction.
            transformTo.FrontRightEncoder = transformFromTyped.FrontRightEncoder;
            transformTo.FrontLeftEncoder = transformFromTyped.FrontLeftEncoder;
            transformTo.RearRightEncoder = transformFromTyped.RearRightEncoder;
            transformTo.RearLeftEncoder = transformFromTyped.RearLeftEncoder;
            transformTo.IsEnabled = transformFromTyped.IsEnabled;
            transformTo.MotorTorqueScaling = transformFromTyped.MotorTorqueScaling;
            transformTo.TimeoutSeconds = transformFromTyped.TimeoutSeconds;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).Flags = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformFromTyped).Flags;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).ChildCount = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformFromTyped).ChildCount;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            Microsoft.Robotics.PhysicalModel.Joint _transform18 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).ParentJoint;
            // A present ParentJoint is converted in full through the Joint and JointProperties
            // converters, down to connectors, drives, limits and springs. None of those converters
            // leads back to an entity converter, so the recursion ends.
            if ((_transform18 != null))
            {
                ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).ParentJoint = ((Microsoft.Robotics.PhysicalModel.Proxy.Joint)(Microsoft_Robotics_PhysicalModel_Proxy_Joint_TO_Microsoft_Robotics_PhysicalModel_Proxy_Joint0(_transform18)));
            }
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).ReferenceFrame = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformFromTyped).ReferenceFrame;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).ServiceContract = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformFromTyped).ServiceContract;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // TO:   [Element Type: string] [Count: 2147483647]
            // FROM: [Element Type: string] [Count: 2147483647]
            System.Collections.Generic.List<string> _transform19 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).EmbeddedResourceAssemblies;
            // The resource-assembly list is copied only when present. A missing list is skipped,
            // not replaced with an empty one.
            if ((_transform19 != null))
            {
                // Capacity is set from Count before AddRange, so the new list holds the same
                // strings without sharing the source list object.
                int _transformInt1 = _transform19.Count;
                System.Collections.Generic.List<string> _transformList1 = new System.Collections.Generic.List<string>(_transformInt1);
                _transformList1.AddRange(_transform19);
                ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).EmbeddedResourceAssemblies = _transformList1;
            }
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            Microsoft.Robotics.PhysicalModel.Vector3 _transform20 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).MeshScale;
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).MeshScale = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform20)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            Microsoft.Robotics.PhysicalModel.Vector3 _transform21 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).MeshRotation;
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).MeshRotation = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform21)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            Microsoft.Robotics.PhysicalModel.Vector3 _transform22 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).MeshTranslation;
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).MeshTranslation = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform22)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Proxy.Entity 
            // FROM: Microsoft.Robotics.Simulation.Entity 
            Microsoft.Robotics.Simulation.EntityState _transform23 = ((Microsoft.Robotics.Simulation.Entity)(transformFromTyped)).State;
            // State is converted only when present. When it is null, the proxy's State keeps the
            // proxy constructor's value.
            if ((_transform23 != null))
            {
                ((Microsoft.Robotics.Simulation.Proxy.Entity)transformTo).State = ((Microsoft.Robotics.Simulation.Proxy.EntityState)(Microsoft_Robotics_Simulation_Proxy_EntityState_TO_Microsoft_Robotics_Simulation_Proxy_EntityState0(_transform23)));
            }
            // The proxy entity returned shares no wheel, joint, list or state object with the
            // source.
            return transformTo;
        }
        
        /// <summary>
        /// Builds a SimJaguars.RotatingWheelEntity from the proxy wheel. It copies the WheelEntity
        /// layer (WheelShape and Rotations), then the VisualEntity layer, then Entity.State, each
        /// through casts of both objects to the base type that declares the member. The steps match
        /// the plain WheelEntity converter further down; the difference is that this one creates
        /// the RotatingWheelEntity subtype.
        /// </summary>
        public static object SimJaguars_Proxy_RotatingWheelEntity_TO_SimJaguars_RotatingWheelEntity(object transformFrom)
        {
            // Creating the subtype here, rather than calling the WheelEntity converter, is what
            // makes the result fit the RotatingWheelEntity wheel fields of a JaguarEntity.
            SimJaguars.RotatingWheelEntity transformTo = new SimJaguars.RotatingWheelEntity() ;
            SimJaguars.Proxy.RotatingWheelEntity transformFromTyped = ((SimJaguars.Proxy.RotatingWheelEntity)(transformFrom));
            // A present WheelShape is converted through the WheelShape converter, which carries
            // over only its WheelState. A null shape is stored as null.
            if ((((Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity)(transformFromTyped)).WheelShape != null))
            {
                ((Microsoft.Robotics.Simulation.Engine.WheelEntity)transformTo).WheelShape = ((Microsoft.Robotics.Simulation.Physics.WheelShape)(Microsoft_Robotics_Simulation_Physics_Proxy_WheelShape_TO_Microsoft_Robotics_Simulation_Physics_Proxy_WheelShape(((Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity)(transformFromTyped)).WheelShape)));
            }
            else
            {
                ((Microsoft.Robotics.Simulation.Engine.WheelEntity)transformTo).WheelShape = ((Microsoft.Robotics.Simulation.Physics.WheelShape)(null));
            }
            ((Microsoft.Robotics.Simulation.Engine.WheelEntity)transformTo).Rotations = ((Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity)transformFromTyped).Rotations;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).Flags = ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).Flags;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).ChildCount = ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).ChildCount;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            if ((((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).ParentJoint != null))
            {
                ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).ParentJoint = ((Microsoft.Robotics.PhysicalModel.Joint)(Microsoft_Robotics_PhysicalModel_Proxy_Joint_TO_Microsoft_Robotics_PhysicalModel_Proxy_Joint(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).ParentJoint)));
            }
            else
            {
                ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).ParentJoint = ((Microsoft.Robotics.PhysicalModel.Joint)(null));
            }
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).ReferenceFrame = ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).ReferenceFrame;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).ServiceContract = ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).ServiceContract;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // TO:   [Element Type: string] [Count: 2147483647]
            // FROM: [Element Type: string] [Count: 2147483647]
            if ((((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).EmbeddedResourceAssemblies != null))
            {
                // The count comes from the proxy list, whose elements are then copied into a new
                // list of that capacity.
                int _transformInt2 = ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).EmbeddedResourceAssemblies.Count;
                System.Collections.Generic.List<string> _transformList2 = new System.Collections.Generic.List<string>(_transformInt2);
                _transformList2.AddRange(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).EmbeddedResourceAssemblies);
                ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).EmbeddedResourceAssemblies = _transformList2;
            }
            else
            {
                ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).EmbeddedResourceAssemblies = ((System.Collections.Generic.List<string>)(null));
            }
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).MeshScale = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).MeshScale)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).MeshRotation = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).MeshRotation)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).MeshTranslation = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).MeshTranslation)));
            // State is converted through the EntityState converter when present and stored as null
            // otherwise.
            if ((((Microsoft.Robotics.Simulation.Proxy.Entity)(transformFromTyped)).State != null))
            {
                ((Microsoft.Robotics.Simulation.Entity)transformTo).State = ((Microsoft.Robotics.Simulation.EntityState)(Microsoft_Robotics_Simulation_Proxy_EntityState_TO_Microsoft_Robotics_Simulation_Proxy_EntityState(transformFromTyped.State)));
            }
            else
            {
                ((Microsoft.Robotics.Simulation.Entity)transformTo).State = null;
            }
            // The result's runtime type is RotatingWheelEntity, the type the JaguarEntity
            // converter casts to when it fills a wheel field.
            return transformTo;
        }
        
        /// <summary>
        /// Builds the proxy RotatingWheelEntity from the simulation wheel in the same order of
        /// layers. Null members are skipped, so the proxy fields keep their constructor values.
        /// </summary>
        public static object SimJaguars_RotatingWheelEntity_TO_SimJaguars_Proxy_RotatingWheelEntity(object transformFrom)
        {
            SimJaguars.Proxy.RotatingWheelEntity transformTo = new SimJaguars.Proxy.RotatingWheelEntity() ;
            // The input is cast to RotatingWheelEntity. Then WheelEntity, VisualEntity and Entity
            // casts reach the members each base type declares.
            SimJaguars.RotatingWheelEntity transformFromTyped = ((SimJaguars.RotatingWheelEntity)(transformFrom));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.WheelEntity 
            Microsoft.Robotics.Simulation.Physics.WheelShape _transform24 = ((Microsoft.Robotics.Simulation.Engine.WheelEntity)(transformFromTyped)).WheelShape;
            // A null WheelShape is skipped, and the proxy field keeps its default. A present shape
            // goes through the to-proxy WheelShape converter.
            if ((_transform24 != null))
            {
                ((Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity)transformTo).WheelShape = ((Microsoft.Robotics.Simulation.Physics.Proxy.WheelShape)(Microsoft_Robotics_Simulation_Physics_Proxy_WheelShape_TO_Microsoft_Robotics_Simulation_Physics_Proxy_WheelShape0(_transform24)));
            }
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.WheelEntity 
            ((Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity)transformTo).Rotations = ((Microsoft.Robotics.Simulation.Engine.WheelEntity)transformFromTyped).Rotations;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).Flags = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformFromTyped).Flags;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).ChildCount = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformFromTyped).ChildCount;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            Microsoft.Robotics.PhysicalModel.Joint _transform25 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).ParentJoint;
            // A present ParentJoint goes through the to-proxy Joint converter and its nested
            // converters.
            if ((_transform25 != null))
            {
                ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).ParentJoint = ((Microsoft.Robotics.PhysicalModel.Proxy.Joint)(Microsoft_Robotics_PhysicalModel_Proxy_Joint_TO_Microsoft_Robotics_PhysicalModel_Proxy_Joint0(_transform25)));
            }
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).ReferenceFrame = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformFromTyped).ReferenceFrame;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).ServiceContract = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformFromTyped).ServiceContract;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // TO:   [Element Type: string] [Count: 2147483647]
            // FROM: [Element Type: string] [Count: 2147483647]
            System.Collections.Generic.List<string> _transform26 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).EmbeddedResourceAssemblies;
            if ((_transform26 != null))
            {
                // The list is rebuilt at the source count, so an empty source list still yields a
                // new, empty proxy list.
                int _transformInt3 = _transform26.Count;
                System.Collections.Generic.List<string> _transformList3 = new System.Collections.Generic.List<string>(_transformInt3);
                _transformList3.AddRange(_transform26);
                ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).EmbeddedResourceAssemblies = _transformList3;
            }
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            Microsoft.Robotics.PhysicalModel.Vector3 _transform27 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).MeshScale;
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).MeshScale = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform27)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            Microsoft.Robotics.PhysicalModel.Vector3 _transform28 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).MeshRotation;
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).MeshRotation = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform28)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            Microsoft.Robotics.PhysicalModel.Vector3 _transform29 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).MeshTranslation;
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).MeshTranslation = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform29)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Proxy.Entity 
            // FROM: Microsoft.Robotics.Simulation.Entity 
            Microsoft.Robotics.Simulation.EntityState _transform30 = ((Microsoft.Robotics.Simulation.Entity)(transformFromTyped)).State;
            // State is converted only when present.
            if ((_transform30 != null))
            {
                ((Microsoft.Robotics.Simulation.Proxy.Entity)transformTo).State = ((Microsoft.Robotics.Simulation.Proxy.EntityState)(Microsoft_Robotics_Simulation_Proxy_EntityState_TO_Microsoft_Robotics_Simulation_Proxy_EntityState0(_transform30)));
            }
            // The proxy wheel returned holds its own shape, joint, list and state objects.
            return transformTo;
        }
        
        /// <summary>
        /// Ignores transformFrom and returns the one SimJaguars.Wheel made in the static
        /// constructor. No data is read from the proxy Wheel, and every caller receives the same
        /// object.
        /// </summary>
        public static object SimJaguars_Proxy_Wheel_TO_SimJaguars_Wheel(object transformFrom)
        {
            return _cachedInstance;
        }
        
        /// <summary>
        /// Works the same way in the other direction: the input is not read, and the shared proxy
        /// Wheel is returned every time.
        /// </summary>
        public static object SimJaguars_Wheel_TO_SimJaguars_Proxy_Wheel(object transformFrom)
        {
            return _cachedInstance0;
        }
        
        /// <summary>
        /// Despite its name, this converter turns a proxy Vector3 into a PhysicalModel Vector3, as
        /// its casts show. X, Y and Z are copied unchanged, so (1, 2, 3) stays (1, 2, 3). Every
        /// proxy-to-engine converter that holds a vector calls this one.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Vector3 transformTo = new Microsoft.Robotics.PhysicalModel.Vector3() ;
            Microsoft.Robotics.PhysicalModel.Proxy.Vector3 transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(transformFrom));
            // The three components are assigned one by one. No length, normalisation or unit
            // change is applied.
            transformTo.X = transformFromTyped.X;
            transformTo.Y = transformFromTyped.Y;
            transformTo.Z = transformFromTyped.Z;
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy Vector3 converter: it casts a PhysicalModel Vector3 and copies X, Y and Z
        /// into a new proxy Vector3. Every to-proxy converter that holds a vector calls it.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Proxy.Vector3 transformTo = new Microsoft.Robotics.PhysicalModel.Proxy.Vector3() ;
            Microsoft.Robotics.PhysicalModel.Vector3 transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Vector3)(transformFrom));
            // The same three assignments as the other direction, so a vector converted both ways
            // keeps its components.
            transformTo.X = transformFromTyped.X;
            transformTo.Y = transformFromTyped.Y;
            transformTo.Z = transformFromTyped.Z;
            return transformTo;
        }
        
        /// <summary>
        /// Converts a proxy Quaternion into a PhysicalModel Quaternion by copying all four
        /// components with no normalisation. A proxy (0, 0, 0.6, 0.8) keeps those four values
        /// exactly.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_Quaternion_TO_Microsoft_Robotics_PhysicalModel_Proxy_Quaternion(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Quaternion transformTo = new Microsoft.Robotics.PhysicalModel.Quaternion() ;
            Microsoft.Robotics.PhysicalModel.Proxy.Quaternion transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Proxy.Quaternion)(transformFrom));
            transformTo.X = transformFromTyped.X;
            transformTo.Y = transformFromTyped.Y;
            transformTo.Z = transformFromTyped.Z;
            // W is copied along with X, Y and Z. Leaving it out would turn every orientation into
            // a different rotation.
            transformTo.W = transformFromTyped.W;
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy Quaternion converter, used by the Physics, Pose and angular-joint
        /// converters for their orientations.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_Quaternion_TO_Microsoft_Robotics_PhysicalModel_Proxy_Quaternion0(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Proxy.Quaternion transformTo = new Microsoft.Robotics.PhysicalModel.Proxy.Quaternion() ;
            Microsoft.Robotics.PhysicalModel.Quaternion transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Quaternion)(transformFrom));
            // X, Y, Z and W are copied in the same order as in the other direction.
            transformTo.X = transformFromTyped.X;
            transformTo.Y = transformFromTyped.Y;
            transformTo.Z = transformFromTyped.Z;
            transformTo.W = transformFromTyped.W;
            return transformTo;
        }

        /// <summary>
        /// Converts a proxy WheelEntity into the engine WheelEntity. It copies the same layers as
        /// the RotatingWheelEntity converter: WheelShape and Rotations, then the VisualEntity
        /// members, then Entity.State. It creates the base type rather than the subtype.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Engine_Proxy_WheelEntity_TO_Microsoft_Robotics_Simulation_Engine_Proxy_WheelEntity(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Engine.WheelEntity transformTo = new Microsoft.Robotics.Simulation.Engine.WheelEntity() ;
            Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity transformFromTyped = ((Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity)(transformFrom));
            // A present WheelShape is converted through the WheelShape converter, and a null one
            // is stored as null.
            if ((transformFromTyped.WheelShape != null))
            {
                transformTo.WheelShape = ((Microsoft.Robotics.Simulation.Physics.WheelShape)(Microsoft_Robotics_Simulation_Physics_Proxy_WheelShape_TO_Microsoft_Robotics_Simulation_Physics_Proxy_WheelShape(transformFromTyped.WheelShape)));
            }
            else
            {
                transformTo.WheelShape = ((Microsoft.Robotics.Simulation.Physics.WheelShape)(null));
            }
            // Rotations is copied as a plain value. Nothing here ties it to the AxleSpeed inside
            // the shape's WheelState.
            transformTo.Rotations = transformFromTyped.Rotations;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).Flags = ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).Flags;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).ChildCount = ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).ChildCount;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            if ((((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).ParentJoint != null))
            {
                ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).ParentJoint = ((Microsoft.Robotics.PhysicalModel.Joint)(Microsoft_Robotics_PhysicalModel_Proxy_Joint_TO_Microsoft_Robotics_PhysicalModel_Proxy_Joint(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).ParentJoint)));
            }
            else
            {
                ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).ParentJoint = ((Microsoft.Robotics.PhysicalModel.Joint)(null));
            }
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).ReferenceFrame = ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).ReferenceFrame;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).ServiceContract = ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).ServiceContract;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // TO:   [Element Type: string] [Count: 2147483647]
            // FROM: [Element Type: string] [Count: 2147483647]
            if ((((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).EmbeddedResourceAssemblies != null))
            {
                // The resource-assembly list is rebuilt as a new list of the same strings.
                int _transformInt4 = ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).EmbeddedResourceAssemblies.Count;
                System.Collections.Generic.List<string> _transformList4 = new System.Collections.Generic.List<string>(_transformInt4);
                _transformList4.AddRange(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformFromTyped).EmbeddedResourceAssemblies);
                ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).EmbeddedResourceAssemblies = _transformList4;
            }
            else
            {
                ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).EmbeddedResourceAssemblies = ((System.Collections.Generic.List<string>)(null));
            }
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).MeshScale = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).MeshScale)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).MeshRotation = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).MeshRotation)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformTo).MeshTranslation = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).MeshTranslation)));
            // State is converted only when present, and null is written otherwise.
            if ((((Microsoft.Robotics.Simulation.Proxy.Entity)(transformFromTyped)).State != null))
            {
                ((Microsoft.Robotics.Simulation.Entity)transformTo).State = ((Microsoft.Robotics.Simulation.EntityState)(Microsoft_Robotics_Simulation_Proxy_EntityState_TO_Microsoft_Robotics_Simulation_Proxy_EntityState(transformFromTyped.State)));
            }
            else
            {
                ((Microsoft.Robotics.Simulation.Entity)transformTo).State = null;
            }
            // The object returned is an engine WheelEntity.
            return transformTo;
        }
        
        /// <summary>
        /// Builds a proxy WheelEntity from the engine WheelEntity. Null members are skipped rather
        /// than written, so the proxy keeps its constructor values for them.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Engine_Proxy_WheelEntity_TO_Microsoft_Robotics_Simulation_Engine_Proxy_WheelEntity0(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity transformTo = new Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity() ;
            Microsoft.Robotics.Simulation.Engine.WheelEntity transformFromTyped = ((Microsoft.Robotics.Simulation.Engine.WheelEntity)(transformFrom));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.WheelEntity 
            Microsoft.Robotics.Simulation.Physics.WheelShape _transform31 = transformFromTyped.WheelShape;
            // A null WheelShape leaves the proxy's WheelShape untouched.
            if ((_transform31 != null))
            {
                transformTo.WheelShape = ((Microsoft.Robotics.Simulation.Physics.Proxy.WheelShape)(Microsoft_Robotics_Simulation_Physics_Proxy_WheelShape_TO_Microsoft_Robotics_Simulation_Physics_Proxy_WheelShape0(_transform31)));
            }
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.WheelEntity 
            transformTo.Rotations = transformFromTyped.Rotations;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).Flags = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformFromTyped).Flags;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).ChildCount = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformFromTyped).ChildCount;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            Microsoft.Robotics.PhysicalModel.Joint _transform32 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).ParentJoint;
            // A present ParentJoint is converted through the to-proxy Joint converter.
            if ((_transform32 != null))
            {
                ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).ParentJoint = ((Microsoft.Robotics.PhysicalModel.Proxy.Joint)(Microsoft_Robotics_PhysicalModel_Proxy_Joint_TO_Microsoft_Robotics_PhysicalModel_Proxy_Joint0(_transform32)));
            }
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).ReferenceFrame = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformFromTyped).ReferenceFrame;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).ServiceContract = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)transformFromTyped).ServiceContract;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            // TO:   [Element Type: string] [Count: 2147483647]
            // FROM: [Element Type: string] [Count: 2147483647]
            System.Collections.Generic.List<string> _transform33 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).EmbeddedResourceAssemblies;
            // The list is copied only when present.
            if ((_transform33 != null))
            {
                int _transformInt5 = _transform33.Count;
                System.Collections.Generic.List<string> _transformList5 = new System.Collections.Generic.List<string>(_transformInt5);
                _transformList5.AddRange(_transform33);
                ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).EmbeddedResourceAssemblies = _transformList5;
            }
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            Microsoft.Robotics.PhysicalModel.Vector3 _transform34 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).MeshScale;
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).MeshScale = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform34)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            Microsoft.Robotics.PhysicalModel.Vector3 _transform35 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).MeshRotation;
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).MeshRotation = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform35)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity 
            // FROM: Microsoft.Robotics.Simulation.Engine.VisualEntity 
            Microsoft.Robotics.PhysicalModel.Vector3 _transform36 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).MeshTranslation;
            ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)transformTo).MeshTranslation = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform36)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Proxy.Entity 
            // FROM: Microsoft.Robotics.Simulation.Entity 
            Microsoft.Robotics.Simulation.EntityState _transform37 = ((Microsoft.Robotics.Simulation.Entity)(transformFromTyped)).State;
            // State is converted only when present.
            if ((_transform37 != null))
            {
                ((Microsoft.Robotics.Simulation.Proxy.Entity)transformTo).State = ((Microsoft.Robotics.Simulation.Proxy.EntityState)(Microsoft_Robotics_Simulation_Proxy_EntityState_TO_Microsoft_Robotics_Simulation_Proxy_EntityState0(_transform37)));
            }
            // The proxy returned shares no nested object with the source.
            return transformTo;
        }
        
        /// <summary>
        /// Converts a proxy WheelShape by copying only its WheelState through the
        /// WheelShapeProperties converter. No other member of the shape object is carried over, and
        /// a null WheelState stays null.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_WheelShape_TO_Microsoft_Robotics_Simulation_Physics_Proxy_WheelShape(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.WheelShape transformTo = new Microsoft.Robotics.Simulation.Physics.WheelShape() ;
            Microsoft.Robotics.Simulation.Physics.Proxy.WheelShape transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.Proxy.WheelShape)(transformFrom));
            if ((transformFromTyped.WheelState != null))
            {
                // The wheel-shape properties carry the radius, suspension, tire curves and brake
                // torque, and also the inherited shape data such as dimensions, material and pose.
                transformTo.WheelState = ((Microsoft.Robotics.Simulation.Physics.WheelShapeProperties)(Microsoft_Robotics_Simulation_Physics_Proxy_WheelShapeProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_WheelShapeProperties(transformFromTyped.WheelState)));
            }
            else
            {
                transformTo.WheelState = ((Microsoft.Robotics.Simulation.Physics.WheelShapeProperties)(null));
            }
            return transformTo;
        }
        
        /// <summary>
        /// Builds the proxy WheelShape from the engine shape, again carrying only WheelState. A
        /// null WheelState is skipped.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_WheelShape_TO_Microsoft_Robotics_Simulation_Physics_Proxy_WheelShape0(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.Proxy.WheelShape transformTo = new Microsoft.Robotics.Simulation.Physics.Proxy.WheelShape() ;
            Microsoft.Robotics.Simulation.Physics.WheelShape transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.WheelShape)(transformFrom));
            Microsoft.Robotics.Simulation.Physics.WheelShapeProperties _transform38 = transformFromTyped.WheelState;
            if ((_transform38 != null))
            {
                // The to-proxy properties converter makes a new object, so the proxy shape does
                // not share its properties with the engine shape.
                transformTo.WheelState = ((Microsoft.Robotics.Simulation.Physics.Proxy.WheelShapeProperties)(Microsoft_Robotics_Simulation_Physics_Proxy_WheelShapeProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_WheelShapeProperties0(_transform38)));
            }
            return transformTo;
        }
        
        /// <summary>
        /// Builds engine WheelShapeProperties from the proxy form. It first copies the
        /// wheel-specific members: the inner radius, suspension spring, travel, flags, axle speed,
        /// two tire force curves and brake torque. It then copies the ShapeProperties members it
        /// inherits, reached through casts to the base type. Nested objects go to their own
        /// converters, and the vectors, pose and colour go through converters with no null test.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_WheelShapeProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_WheelShapeProperties(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.WheelShapeProperties transformTo = new Microsoft.Robotics.Simulation.Physics.WheelShapeProperties() ;
            Microsoft.Robotics.Simulation.Physics.Proxy.WheelShapeProperties transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.Proxy.WheelShapeProperties)(transformFrom));
            // InnerRadius, SuspensionTravel, Flags, AxleSpeed and BrakeTorque are plain
            // assignments, and no value is clamped.
            transformTo.InnerRadius = transformFromTyped.InnerRadius;
            // The suspension is a SpringProperties object that is converted into its own copy. A
            // null suspension is kept as null.
            if ((transformFromTyped.Suspension != null))
            {
                transformTo.Suspension = ((Microsoft.Robotics.PhysicalModel.SpringProperties)(Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties(transformFromTyped.Suspension)));
            }
            else
            {
                transformTo.Suspension = ((Microsoft.Robotics.PhysicalModel.SpringProperties)(null));
            }
            transformTo.SuspensionTravel = transformFromTyped.SuspensionTravel;
            transformTo.Flags = transformFromTyped.Flags;
            transformTo.AxleSpeed = transformFromTyped.AxleSpeed;
            // The lateral and longitudinal tire curves are converted separately through the same
            // TireForceFunctionDescription converter. Each gets its own object, so changing one
            // does not affect the other even if the proxy used one object for both.
            if ((transformFromTyped.TireLateralForceFunction != null))
            {
                transformTo.TireLateralForceFunction = ((Microsoft.Robotics.PhysicalModel.TireForceFunctionDescription)(Microsoft_Robotics_PhysicalModel_Proxy_TireForceFunctionDescription_TO_Microsoft_Robotics_PhysicalModel_Proxy_TireForceFunctionDescription(transformFromTyped.TireLateralForceFunction)));
            }
            else
            {
                transformTo.TireLateralForceFunction = ((Microsoft.Robotics.PhysicalModel.TireForceFunctionDescription)(null));
            }
            // TireLongitudalForceFunction is spelled this way in both the proxy and the engine
            // type, and the code uses that member name.
            if ((transformFromTyped.TireLongitudalForceFunction != null))
            {
                transformTo.TireLongitudalForceFunction = ((Microsoft.Robotics.PhysicalModel.TireForceFunctionDescription)(Microsoft_Robotics_PhysicalModel_Proxy_TireForceFunctionDescription_TO_Microsoft_Robotics_PhysicalModel_Proxy_TireForceFunctionDescription(transformFromTyped.TireLongitudalForceFunction)));
            }
            else
            {
                transformTo.TireLongitudalForceFunction = ((Microsoft.Robotics.PhysicalModel.TireForceFunctionDescription)(null));
            }
            // BrakeTorque is the last wheel-specific member. Everything after it belongs to the
            // inherited ShapeProperties layer.
            transformTo.BrakeTorque = transformFromTyped.BrakeTorque;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Physics.ShapeProperties 
            // FROM: Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties 
            ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformTo).Name = ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)transformFromTyped).Name;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Physics.ShapeProperties 
            // FROM: Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties 
            ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformTo).ShapeId = ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)transformFromTyped).ShapeId;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Physics.ShapeProperties 
            // FROM: Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties 
            ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformTo).Dimensions = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)(transformFromTyped)).Dimensions)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Physics.ShapeProperties 
            // FROM: Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties 
            ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformTo).Radius = ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)transformFromTyped).Radius;
            // Material, MassDensity and Advanced are the nullable members of the inherited
            // ShapeProperties. Each is converted only when present.
            if ((((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)(transformFromTyped)).Material != null))
            {
                ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformTo).Material = ((Microsoft.Robotics.Simulation.Physics.MaterialProperties)(Microsoft_Robotics_Simulation_Physics_Proxy_MaterialProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialProperties(transformFromTyped.Material)));
            }
            else
            {
                ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformTo).Material = ((Microsoft.Robotics.Simulation.Physics.MaterialProperties)(null));
            }
            // A present MassDensity goes through its converter, which also converts the inertia
            // vector and both mass poses.
            if ((((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)(transformFromTyped)).MassDensity != null))
            {
                ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformTo).MassDensity = ((Microsoft.Robotics.Simulation.Physics.MassDensity)(Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity(transformFromTyped.MassDensity)));
            }
            else
            {
                ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformTo).MassDensity = ((Microsoft.Robotics.Simulation.Physics.MassDensity)(null));
            }
            if ((((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)(transformFromTyped)).Advanced != null))
            {
                ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformTo).Advanced = ((Microsoft.Robotics.Simulation.Physics.ShapeAdvancedProperties)(Microsoft_Robotics_Simulation_Physics_Proxy_ShapeAdvancedProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ShapeAdvancedProperties(transformFromTyped.Advanced)));
            }
            else
            {
                ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformTo).Advanced = ((Microsoft.Robotics.Simulation.Physics.ShapeAdvancedProperties)(null));
            }
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Physics.ShapeProperties 
            // FROM: Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties 
            ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformTo).LocalPose = ((Microsoft.Robotics.PhysicalModel.Pose)(Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose(((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)(transformFromTyped)).LocalPose)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Physics.ShapeProperties 
            // FROM: Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties 
            ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformTo).TextureFileName = ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)transformFromTyped).TextureFileName;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Physics.ShapeProperties 
            // FROM: Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties 
            ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformTo).DiffuseColor = ((Microsoft.Robotics.PhysicalModel.Vector4)(Microsoft_Robotics_PhysicalModel_Proxy_Vector4_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector4(((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)(transformFromTyped)).DiffuseColor)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Physics.ShapeProperties 
            // FROM: Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties 
            ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformTo).EnableContactNotifications = ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)transformFromTyped).EnableContactNotifications;
            // ContactFilter is the last nullable member. A null filter is stored as null.
            if ((((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)(transformFromTyped)).ContactFilter != null))
            {
                ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformTo).ContactFilter = ((Microsoft.Robotics.Simulation.Physics.ContactNotificationFilter)(Microsoft_Robotics_Simulation_Physics_Proxy_ContactNotificationFilter_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ContactNotificationFilter(transformFromTyped.ContactFilter)));
            }
            else
            {
                ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformTo).ContactFilter = ((Microsoft.Robotics.Simulation.Physics.ContactNotificationFilter)(null));
            }
            // The returned properties hold new nested objects throughout, so editing them does not
            // touch the proxy.
            return transformTo;
        }
        
        /// <summary>
        /// Builds proxy WheelShapeProperties from the engine properties, with the same member order
        /// as the converter above. Nullable members are read into locals and skipped when null.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_WheelShapeProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_WheelShapeProperties0(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.Proxy.WheelShapeProperties transformTo = new Microsoft.Robotics.Simulation.Physics.Proxy.WheelShapeProperties() ;
            Microsoft.Robotics.Simulation.Physics.WheelShapeProperties transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.WheelShapeProperties)(transformFrom));
            transformTo.InnerRadius = transformFromTyped.InnerRadius;
            // The suspension spring is converted only when present. A null spring leaves the
            // proxy's Suspension at its default.
            Microsoft.Robotics.PhysicalModel.SpringProperties _transform39 = transformFromTyped.Suspension;
            if ((_transform39 != null))
            {
                transformTo.Suspension = ((Microsoft.Robotics.PhysicalModel.Proxy.SpringProperties)(Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties0(_transform39)));
            }
            transformTo.SuspensionTravel = transformFromTyped.SuspensionTravel;
            transformTo.Flags = transformFromTyped.Flags;
            transformTo.AxleSpeed = transformFromTyped.AxleSpeed;
            // Each tire curve is read into its own local and converted on its own.
            Microsoft.Robotics.PhysicalModel.TireForceFunctionDescription _transform40 = transformFromTyped.TireLateralForceFunction;
            if ((_transform40 != null))
            {
                transformTo.TireLateralForceFunction = ((Microsoft.Robotics.PhysicalModel.Proxy.TireForceFunctionDescription)(Microsoft_Robotics_PhysicalModel_Proxy_TireForceFunctionDescription_TO_Microsoft_Robotics_PhysicalModel_Proxy_TireForceFunctionDescription0(_transform40)));
            }
            Microsoft.Robotics.PhysicalModel.TireForceFunctionDescription _transform41 = transformFromTyped.TireLongitudalForceFunction;
            if ((_transform41 != null))
            {
                transformTo.TireLongitudalForceFunction = ((Microsoft.Robotics.PhysicalModel.Proxy.TireForceFunctionDescription)(Microsoft_Robotics_PhysicalModel_Proxy_TireForceFunctionDescription_TO_Microsoft_Robotics_PhysicalModel_Proxy_TireForceFunctionDescription0(_transform41)));
            }
            // BrakeTorque is copied unchanged.
            transformTo.BrakeTorque = transformFromTyped.BrakeTorque;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties 
            // FROM: Microsoft.Robotics.Simulation.Physics.ShapeProperties 
            ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)transformTo).Name = ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformFromTyped).Name;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties 
            // FROM: Microsoft.Robotics.Simulation.Physics.ShapeProperties 
            ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)transformTo).ShapeId = ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformFromTyped).ShapeId;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties 
            // FROM: Microsoft.Robotics.Simulation.Physics.ShapeProperties 
            Microsoft.Robotics.PhysicalModel.Vector3 _transform42 = ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)(transformFromTyped)).Dimensions;
            ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)transformTo).Dimensions = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform42)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties 
            // FROM: Microsoft.Robotics.Simulation.Physics.ShapeProperties 
            ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)transformTo).Radius = ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformFromTyped).Radius;
            // The inherited members are read through a ShapeProperties cast into locals, and only
            // non-null ones are converted.
            Microsoft.Robotics.Simulation.Physics.MaterialProperties _transform43 = ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)(transformFromTyped)).Material;
            if ((_transform43 != null))
            {
                ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)transformTo).Material = ((Microsoft.Robotics.Simulation.Physics.Proxy.MaterialProperties)(Microsoft_Robotics_Simulation_Physics_Proxy_MaterialProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialProperties0(_transform43)));
            }
            Microsoft.Robotics.Simulation.Physics.MassDensity _transform44 = ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)(transformFromTyped)).MassDensity;
            if ((_transform44 != null))
            {
                ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)transformTo).MassDensity = ((Microsoft.Robotics.Simulation.Physics.Proxy.MassDensity)(Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity0(_transform44)));
            }
            Microsoft.Robotics.Simulation.Physics.ShapeAdvancedProperties _transform45 = ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)(transformFromTyped)).Advanced;
            if ((_transform45 != null))
            {
                ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)transformTo).Advanced = ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeAdvancedProperties)(Microsoft_Robotics_Simulation_Physics_Proxy_ShapeAdvancedProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ShapeAdvancedProperties0(_transform45)));
            }
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties 
            // FROM: Microsoft.Robotics.Simulation.Physics.ShapeProperties 
            Microsoft.Robotics.PhysicalModel.Pose _transform46 = ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)(transformFromTyped)).LocalPose;
            ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)transformTo).LocalPose = ((Microsoft.Robotics.PhysicalModel.Proxy.Pose)(Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose0(_transform46)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties 
            // FROM: Microsoft.Robotics.Simulation.Physics.ShapeProperties 
            ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)transformTo).TextureFileName = ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformFromTyped).TextureFileName;
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties 
            // FROM: Microsoft.Robotics.Simulation.Physics.ShapeProperties 
            Microsoft.Robotics.PhysicalModel.Vector4 _transform47 = ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)(transformFromTyped)).DiffuseColor;
            ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)transformTo).DiffuseColor = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector4)(Microsoft_Robotics_PhysicalModel_Proxy_Vector4_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector40(_transform47)));
            // -----------------------------------------
            // TO: Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties 
            // FROM: Microsoft.Robotics.Simulation.Physics.ShapeProperties 
            ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)transformTo).EnableContactNotifications = ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)transformFromTyped).EnableContactNotifications;
            // The contact filter is converted only when present.
            Microsoft.Robotics.Simulation.Physics.ContactNotificationFilter _transform48 = ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)(transformFromTyped)).ContactFilter;
            if ((_transform48 != null))
            {
                ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)transformTo).ContactFilter = ((Microsoft.Robotics.Simulation.Physics.Proxy.ContactNotificationFilter)(Microsoft_Robotics_Simulation_Physics_Proxy_ContactNotificationFilter_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ContactNotificationFilter0(_transform48)));
            }
            // The proxy properties returned carry copies of every nested object that was present.
            return transformTo;
        }
        
        /// <summary>
        /// Copies SpringCoefficient, DamperCoefficient and EquilibriumPosition from a proxy spring
        /// into a new engine spring. It is used for wheel suspension, material springs, joint
        /// drives and joint limits.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.SpringProperties transformTo = new Microsoft.Robotics.PhysicalModel.SpringProperties() ;
            Microsoft.Robotics.PhysicalModel.Proxy.SpringProperties transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Proxy.SpringProperties)(transformFrom));
            // The three numbers are copied unchanged, so a spring with a coefficient of 100 stays
            // at 100.
            transformTo.SpringCoefficient = transformFromTyped.SpringCoefficient;
            transformTo.DamperCoefficient = transformFromTyped.DamperCoefficient;
            transformTo.EquilibriumPosition = transformFromTyped.EquilibriumPosition;
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy spring converter, with the same three assignments.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties0(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Proxy.SpringProperties transformTo = new Microsoft.Robotics.PhysicalModel.Proxy.SpringProperties() ;
            Microsoft.Robotics.PhysicalModel.SpringProperties transformFromTyped = ((Microsoft.Robotics.PhysicalModel.SpringProperties)(transformFrom));
            // The values copied match the other direction one for one.
            transformTo.SpringCoefficient = transformFromTyped.SpringCoefficient;
            transformTo.DamperCoefficient = transformFromTyped.DamperCoefficient;
            transformTo.EquilibriumPosition = transformFromTyped.EquilibriumPosition;
            return transformTo;
        }
        
        /// <summary>
        /// Copies the five numbers of a tire force curve: the extremum slip and value, the
        /// asymptote slip and value, and the stiffness factor. Both the lateral and the
        /// longitudinal curve of a wheel pass through here.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_TireForceFunctionDescription_TO_Microsoft_Robotics_PhysicalModel_Proxy_TireForceFunctionDescription(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.TireForceFunctionDescription transformTo = new Microsoft.Robotics.PhysicalModel.TireForceFunctionDescription() ;
            Microsoft.Robotics.PhysicalModel.Proxy.TireForceFunctionDescription transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Proxy.TireForceFunctionDescription)(transformFrom));
            // Each number is assigned directly, with no check that the asymptote lies beyond the
            // extremum.
            transformTo.ExtremumSlip = transformFromTyped.ExtremumSlip;
            transformTo.ExtremumValue = transformFromTyped.ExtremumValue;
            transformTo.AsymptoteSlip = transformFromTyped.AsymptoteSlip;
            transformTo.AsymptoteValue = transformFromTyped.AsymptoteValue;
            transformTo.StiffnessFactor = transformFromTyped.StiffnessFactor;
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy tire curve converter, copying the same five numbers.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_TireForceFunctionDescription_TO_Microsoft_Robotics_PhysicalModel_Proxy_TireForceFunctionDescription0(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Proxy.TireForceFunctionDescription transformTo = new Microsoft.Robotics.PhysicalModel.Proxy.TireForceFunctionDescription() ;
            Microsoft.Robotics.PhysicalModel.TireForceFunctionDescription transformFromTyped = ((Microsoft.Robotics.PhysicalModel.TireForceFunctionDescription)(transformFrom));
            transformTo.ExtremumSlip = transformFromTyped.ExtremumSlip;
            transformTo.ExtremumValue = transformFromTyped.ExtremumValue;
            transformTo.AsymptoteSlip = transformFromTyped.AsymptoteSlip;
            transformTo.AsymptoteValue = transformFromTyped.AsymptoteValue;
            transformTo.StiffnessFactor = transformFromTyped.StiffnessFactor;
            return transformTo;
        }
        
        /// <summary>
        /// Converts standalone proxy ShapeProperties. Its member list matches the base-class part
        /// of the WheelShapeProperties converter: name, id, dimensions, radius, material, mass
        /// data, advanced settings, local pose, texture name, colour, contact notification switch
        /// and contact filter.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_ShapeProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ShapeProperties(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.ShapeProperties transformTo = new Microsoft.Robotics.Simulation.Physics.ShapeProperties() ;
            Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)(transformFrom));
            // Name and ShapeId are assigned directly. The shape id is kept as it is, so the kind
            // of shape is preserved.
            transformTo.Name = transformFromTyped.Name;
            transformTo.ShapeId = transformFromTyped.ShapeId;
            // Dimensions has no null check and is always converted. Material, MassDensity,
            // Advanced and ContactFilter below are the only members that can come out null.
            transformTo.Dimensions = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)(transformFromTyped)).Dimensions)));
            transformTo.Radius = transformFromTyped.Radius;
            // The material is converted with its nested advanced settings when present.
            if ((transformFromTyped.Material != null))
            {
                transformTo.Material = ((Microsoft.Robotics.Simulation.Physics.MaterialProperties)(Microsoft_Robotics_Simulation_Physics_Proxy_MaterialProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialProperties(transformFromTyped.Material)));
            }
            else
            {
                transformTo.Material = ((Microsoft.Robotics.Simulation.Physics.MaterialProperties)(null));
            }
            if ((transformFromTyped.MassDensity != null))
            {
                transformTo.MassDensity = ((Microsoft.Robotics.Simulation.Physics.MassDensity)(Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity(transformFromTyped.MassDensity)));
            }
            else
            {
                transformTo.MassDensity = ((Microsoft.Robotics.Simulation.Physics.MassDensity)(null));
            }
            if ((transformFromTyped.Advanced != null))
            {
                transformTo.Advanced = ((Microsoft.Robotics.Simulation.Physics.ShapeAdvancedProperties)(Microsoft_Robotics_Simulation_Physics_Proxy_ShapeAdvancedProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ShapeAdvancedProperties(transformFromTyped.Advanced)));
            }
            else
            {
                transformTo.Advanced = ((Microsoft.Robotics.Simulation.Physics.ShapeAdvancedProperties)(null));
            }
            // The local pose goes through the Pose converter, which converts its position and
            // orientation in turn, so the result owns its pose.
            transformTo.LocalPose = ((Microsoft.Robotics.PhysicalModel.Pose)(Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose(((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)(transformFromTyped)).LocalPose)));
            // TextureFileName is a string assigned as it is, with no lookup.
            transformTo.TextureFileName = transformFromTyped.TextureFileName;
            // DiffuseColor is a Vector4 and keeps all four components; (1, 0, 0, 1) stays (1, 0,
            // 0, 1).
            transformTo.DiffuseColor = ((Microsoft.Robotics.PhysicalModel.Vector4)(Microsoft_Robotics_PhysicalModel_Proxy_Vector4_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector4(((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)(transformFromTyped)).DiffuseColor)));
            transformTo.EnableContactNotifications = transformFromTyped.EnableContactNotifications;
            // The contact filter is converted only when present and stored as null otherwise.
            if ((((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties)(transformFromTyped)).ContactFilter != null))
            {
                transformTo.ContactFilter = ((Microsoft.Robotics.Simulation.Physics.ContactNotificationFilter)(Microsoft_Robotics_Simulation_Physics_Proxy_ContactNotificationFilter_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ContactNotificationFilter(transformFromTyped.ContactFilter)));
            }
            else
            {
                transformTo.ContactFilter = ((Microsoft.Robotics.Simulation.Physics.ContactNotificationFilter)(null));
            }
            return transformTo;
        }
        
        /// <summary>
        /// Builds proxy ShapeProperties from the engine properties. Nullable members are read into
        /// locals and skipped when null, leaving the proxy defaults in place.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_ShapeProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ShapeProperties0(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties transformTo = new Microsoft.Robotics.Simulation.Physics.Proxy.ShapeProperties() ;
            Microsoft.Robotics.Simulation.Physics.ShapeProperties transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.ShapeProperties)(transformFrom));
            transformTo.Name = transformFromTyped.Name;
            transformTo.ShapeId = transformFromTyped.ShapeId;
            // The dimensions are always converted through the to-proxy Vector3 converter.
            Microsoft.Robotics.PhysicalModel.Vector3 _transform49 = transformFromTyped.Dimensions;
            transformTo.Dimensions = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform49)));
            transformTo.Radius = transformFromTyped.Radius;
            Microsoft.Robotics.Simulation.Physics.MaterialProperties _transform50 = transformFromTyped.Material;
            // A present material is converted together with its nested advanced settings.
            if ((_transform50 != null))
            {
                transformTo.Material = ((Microsoft.Robotics.Simulation.Physics.Proxy.MaterialProperties)(Microsoft_Robotics_Simulation_Physics_Proxy_MaterialProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialProperties0(_transform50)));
            }
            Microsoft.Robotics.Simulation.Physics.MassDensity _transform51 = transformFromTyped.MassDensity;
            if ((_transform51 != null))
            {
                transformTo.MassDensity = ((Microsoft.Robotics.Simulation.Physics.Proxy.MassDensity)(Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity0(_transform51)));
            }
            Microsoft.Robotics.Simulation.Physics.ShapeAdvancedProperties _transform52 = transformFromTyped.Advanced;
            if ((_transform52 != null))
            {
                transformTo.Advanced = ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeAdvancedProperties)(Microsoft_Robotics_Simulation_Physics_Proxy_ShapeAdvancedProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ShapeAdvancedProperties0(_transform52)));
            }
            // The local pose is always converted.
            Microsoft.Robotics.PhysicalModel.Pose _transform53 = transformFromTyped.LocalPose;
            transformTo.LocalPose = ((Microsoft.Robotics.PhysicalModel.Proxy.Pose)(Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose0(_transform53)));
            transformTo.TextureFileName = transformFromTyped.TextureFileName;
            // The colour is always converted with all four components.
            Microsoft.Robotics.PhysicalModel.Vector4 _transform54 = transformFromTyped.DiffuseColor;
            transformTo.DiffuseColor = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector4)(Microsoft_Robotics_PhysicalModel_Proxy_Vector4_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector40(_transform54)));
            transformTo.EnableContactNotifications = transformFromTyped.EnableContactNotifications;
            Microsoft.Robotics.Simulation.Physics.ContactNotificationFilter _transform55 = transformFromTyped.ContactFilter;
            // The contact filter is converted only when present.
            if ((_transform55 != null))
            {
                transformTo.ContactFilter = ((Microsoft.Robotics.Simulation.Physics.Proxy.ContactNotificationFilter)(Microsoft_Robotics_Simulation_Physics_Proxy_ContactNotificationFilter_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ContactNotificationFilter0(_transform55)));
            }
            return transformTo;
        }
        
        /// <summary>
        /// Converts proxy MaterialProperties into the engine form. The name, restitution, both
        /// friction values and the material index are assigned, and the optional advanced block
        /// goes through its own converter.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_MaterialProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialProperties(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.MaterialProperties transformTo = new Microsoft.Robotics.Simulation.Physics.MaterialProperties() ;
            Microsoft.Robotics.Simulation.Physics.Proxy.MaterialProperties transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.Proxy.MaterialProperties)(transformFrom));
            // The five scalars and the name are copied unchanged, so a restitution of 0.5 arrives
            // as 0.5.
            transformTo.Name = transformFromTyped.Name;
            transformTo.Restitution = transformFromTyped.Restitution;
            transformTo.DynamicFriction = transformFromTyped.DynamicFriction;
            transformTo.StaticFriction = transformFromTyped.StaticFriction;
            transformTo.MaterialIndex = transformFromTyped.MaterialIndex;
            // The advanced block is converted only when present and stored as null otherwise.
            if ((transformFromTyped.Advanced != null))
            {
                transformTo.Advanced = ((Microsoft.Robotics.Simulation.Physics.MaterialAdvancedProperties)(Microsoft_Robotics_Simulation_Physics_Proxy_MaterialAdvancedProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialAdvancedProperties(transformFromTyped.Advanced)));
            }
            else
            {
                transformTo.Advanced = ((Microsoft.Robotics.Simulation.Physics.MaterialAdvancedProperties)(null));
            }
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy material converter. A null advanced block is skipped.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_MaterialProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialProperties0(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.Proxy.MaterialProperties transformTo = new Microsoft.Robotics.Simulation.Physics.Proxy.MaterialProperties() ;
            Microsoft.Robotics.Simulation.Physics.MaterialProperties transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.MaterialProperties)(transformFrom));
            transformTo.Name = transformFromTyped.Name;
            transformTo.Restitution = transformFromTyped.Restitution;
            transformTo.DynamicFriction = transformFromTyped.DynamicFriction;
            transformTo.StaticFriction = transformFromTyped.StaticFriction;
            transformTo.MaterialIndex = transformFromTyped.MaterialIndex;
            Microsoft.Robotics.Simulation.Physics.MaterialAdvancedProperties _transform56 = transformFromTyped.Advanced;
            // A present advanced block is converted through the to-proxy converter, including its
            // spring and optical list.
            if ((_transform56 != null))
            {
                transformTo.Advanced = ((Microsoft.Robotics.Simulation.Physics.Proxy.MaterialAdvancedProperties)(Microsoft_Robotics_Simulation_Physics_Proxy_MaterialAdvancedProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialAdvancedProperties0(_transform56)));
            }
            return transformTo;
        }
        
        /// <summary>
        /// Builds engine MaterialAdvancedProperties. The two anisotropic friction values and the
        /// two combine modes are assigned, the anisotropy direction goes through the Vector3
        /// converter, the spring goes through the spring converter, and the Optical list is rebuilt
        /// one element at a time.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_MaterialAdvancedProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialAdvancedProperties(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.MaterialAdvancedProperties transformTo = new Microsoft.Robotics.Simulation.Physics.MaterialAdvancedProperties() ;
            Microsoft.Robotics.Simulation.Physics.Proxy.MaterialAdvancedProperties transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.Proxy.MaterialAdvancedProperties)(transformFrom));
            transformTo.AnisotropicStaticFriction = transformFromTyped.AnisotropicStaticFriction;
            transformTo.AnisotropicDynamicFriction = transformFromTyped.AnisotropicDynamicFriction;
            // The anisotropy direction is converted with no null test.
            transformTo.AnisotropyDirection = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(((Microsoft.Robotics.Simulation.Physics.Proxy.MaterialAdvancedProperties)(transformFromTyped)).AnisotropyDirection)));
            // The spring is converted only when present.
            if ((((Microsoft.Robotics.Simulation.Physics.Proxy.MaterialAdvancedProperties)(transformFromTyped)).Spring != null))
            {
                transformTo.Spring = ((Microsoft.Robotics.PhysicalModel.SpringProperties)(Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties(transformFromTyped.Spring)));
            }
            else
            {
                transformTo.Spring = ((Microsoft.Robotics.PhysicalModel.SpringProperties)(null));
            }
            // Both combine modes are assigned as they are.
            transformTo.RestitutionCombineMode = transformFromTyped.RestitutionCombineMode;
            transformTo.FrictionCombineMode = transformFromTyped.FrictionCombineMode;
            if ((transformFromTyped.Optical != null))
            {
                // Optical is a List rather than an array, so the count comes from Count and items
                // are appended with Add. Capacity is preset to that count.
                int _numItems2 = transformFromTyped.Optical.Count;
                System.Collections.Generic.List<Microsoft.Robotics.Simulation.Physics.MaterialOpticalProperties> _list0 = new System.Collections.Generic.List<Microsoft.Robotics.Simulation.Physics.MaterialOpticalProperties>(_numItems2);
                for (int _i1 = 0; (_i1 < _numItems2); _i1 = (_i1 + 1))
                {
                    Microsoft.Robotics.Simulation.Physics.MaterialOpticalProperties _listItem0 = null;
                    // A null optical entry is added as null, so list positions are kept: [o1,
                    // null] becomes [converted o1, null], still two items.
                    if ((transformFromTyped.Optical[_i1] != null))
                    {
                        _listItem0 = ((Microsoft.Robotics.Simulation.Physics.MaterialOpticalProperties)(Microsoft_Robotics_Simulation_Physics_Proxy_MaterialOpticalProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialOpticalProperties(transformFromTyped.Optical[_i1])));
                    }
                    else
                    {
                        _listItem0 = null;
                    }
                    // Add keeps input order, so entry i of the result comes from entry i of the
                    // input.
                    _list0.Add(_listItem0);
                }
                transformTo.Optical = _list0;
            }
            else
            {
                // A missing list stays null rather than becoming empty.
                transformTo.Optical = null;
            }
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy advanced-material converter, with the same steps. A null spring or a null
        /// Optical list is skipped, leaving the proxy defaults.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_MaterialAdvancedProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialAdvancedProperties0(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.Proxy.MaterialAdvancedProperties transformTo = new Microsoft.Robotics.Simulation.Physics.Proxy.MaterialAdvancedProperties() ;
            Microsoft.Robotics.Simulation.Physics.MaterialAdvancedProperties transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.MaterialAdvancedProperties)(transformFrom));
            transformTo.AnisotropicStaticFriction = transformFromTyped.AnisotropicStaticFriction;
            transformTo.AnisotropicDynamicFriction = transformFromTyped.AnisotropicDynamicFriction;
            // The direction is always converted.
            Microsoft.Robotics.PhysicalModel.Vector3 _transform57 = ((Microsoft.Robotics.Simulation.Physics.MaterialAdvancedProperties)(transformFromTyped)).AnisotropyDirection;
            transformTo.AnisotropyDirection = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform57)));
            Microsoft.Robotics.PhysicalModel.SpringProperties _transform58 = ((Microsoft.Robotics.Simulation.Physics.MaterialAdvancedProperties)(transformFromTyped)).Spring;
            // The spring is converted only when present.
            if ((_transform58 != null))
            {
                transformTo.Spring = ((Microsoft.Robotics.PhysicalModel.Proxy.SpringProperties)(Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties0(_transform58)));
            }
            transformTo.RestitutionCombineMode = transformFromTyped.RestitutionCombineMode;
            transformTo.FrictionCombineMode = transformFromTyped.FrictionCombineMode;
            // The optical list is read once into a local for the null test, the count and each
            // element.
            System.Collections.Generic.List<Microsoft.Robotics.Simulation.Physics.MaterialOpticalProperties> _transform59 = ((Microsoft.Robotics.Simulation.Physics.MaterialAdvancedProperties)(transformFromTyped)).Optical;
            if ((_transform59 != null))
            {
                // The new proxy list gets the source count as its capacity.
                int _numItems3 = _transform59.Count;
                System.Collections.Generic.List<Microsoft.Robotics.Simulation.Physics.Proxy.MaterialOpticalProperties> _list1 = new System.Collections.Generic.List<Microsoft.Robotics.Simulation.Physics.Proxy.MaterialOpticalProperties>(_numItems3);
                for (int _i2 = 0; (_i2 < _numItems3); _i2 = (_i2 + 1))
                {
                    Microsoft.Robotics.Simulation.Physics.Proxy.MaterialOpticalProperties _listItem1 = null;
                    // Each source item is fetched once. A null item is added as null, and any
                    // other item is converted.
                    Microsoft.Robotics.Simulation.Physics.MaterialOpticalProperties _transform60 = _transform59[_i2];
                    if ((_transform60 != null))
                    {
                        _listItem1 = ((Microsoft.Robotics.Simulation.Physics.Proxy.MaterialOpticalProperties)(Microsoft_Robotics_Simulation_Physics_Proxy_MaterialOpticalProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialOpticalProperties0(_transform60)));
                    }
                    // Items are appended in source order, so positions match.
                    _list1.Add(_listItem1);
                }
                transformTo.Optical = _list1;
            }
            return transformTo;
        }
        
        /// <summary>
        /// Copies the four optical values, WaveLength, DiffuseReflectance, SpecularReflectance and
        /// Transmittance, from a proxy entry into a new engine entry.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_MaterialOpticalProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialOpticalProperties(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.MaterialOpticalProperties transformTo = new Microsoft.Robotics.Simulation.Physics.MaterialOpticalProperties() ;
            Microsoft.Robotics.Simulation.Physics.Proxy.MaterialOpticalProperties transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.Proxy.MaterialOpticalProperties)(transformFrom));
            // The values are assigned without any check that the reflectances and transmittance
            // add up to a given total.
            transformTo.WaveLength = transformFromTyped.WaveLength;
            transformTo.DiffuseReflectance = transformFromTyped.DiffuseReflectance;
            transformTo.SpecularReflectance = transformFromTyped.SpecularReflectance;
            transformTo.Transmittance = transformFromTyped.Transmittance;
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy optical entry converter, with the same four assignments.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_MaterialOpticalProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MaterialOpticalProperties0(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.Proxy.MaterialOpticalProperties transformTo = new Microsoft.Robotics.Simulation.Physics.Proxy.MaterialOpticalProperties() ;
            Microsoft.Robotics.Simulation.Physics.MaterialOpticalProperties transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.MaterialOpticalProperties)(transformFrom));
            transformTo.WaveLength = transformFromTyped.WaveLength;
            transformTo.DiffuseReflectance = transformFromTyped.DiffuseReflectance;
            transformTo.SpecularReflectance = transformFromTyped.SpecularReflectance;
            transformTo.Transmittance = transformFromTyped.Transmittance;
            return transformTo;
        }
        
        /// <summary>
        /// Converts proxy MassDensity. The inertia vector and both poses, CenterOfMass and
        /// MassLocalPose, go through their converters with no null test, while Mass, Density and
        /// the two damping values are assigned.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.MassDensity transformTo = new Microsoft.Robotics.Simulation.Physics.MassDensity() ;
            Microsoft.Robotics.Simulation.Physics.Proxy.MassDensity transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.Proxy.MassDensity)(transformFrom));
            // Mass is assigned directly. Density is copied separately below, and neither is
            // derived from the other.
            transformTo.Mass = transformFromTyped.Mass;
            // The inertia tensor is held as a Vector3 and converted with its three components
            // unchanged.
            transformTo.InertiaTensor = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(((Microsoft.Robotics.Simulation.Physics.Proxy.MassDensity)(transformFromTyped)).InertiaTensor)));
            // CenterOfMass is a Pose, so it goes through the Pose converter, which converts both
            // position and orientation.
            transformTo.CenterOfMass = ((Microsoft.Robotics.PhysicalModel.Pose)(Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose(((Microsoft.Robotics.Simulation.Physics.Proxy.MassDensity)(transformFromTyped)).CenterOfMass)));
            transformTo.Density = transformFromTyped.Density;
            // Linear and angular damping are copied unchanged.
            transformTo.LinearDamping = transformFromTyped.LinearDamping;
            transformTo.AngularDamping = transformFromTyped.AngularDamping;
            // MassLocalPose gets its own Pose conversion, separate from CenterOfMass, so the two
            // never share an object.
            transformTo.MassLocalPose = ((Microsoft.Robotics.PhysicalModel.Pose)(Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose(((Microsoft.Robotics.Simulation.Physics.Proxy.MassDensity)(transformFromTyped)).MassLocalPose)));
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy mass converter. Every member is copied, and the vector and poses are always
        /// converted.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity0(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.Proxy.MassDensity transformTo = new Microsoft.Robotics.Simulation.Physics.Proxy.MassDensity() ;
            Microsoft.Robotics.Simulation.Physics.MassDensity transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.MassDensity)(transformFrom));
            transformTo.Mass = transformFromTyped.Mass;
            Microsoft.Robotics.PhysicalModel.Vector3 _transform61 = transformFromTyped.InertiaTensor;
            // The inertia vector goes through the to-proxy Vector3 converter.
            transformTo.InertiaTensor = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform61)));
            Microsoft.Robotics.PhysicalModel.Pose _transform62 = transformFromTyped.CenterOfMass;
            // CenterOfMass goes through the to-proxy Pose converter.
            transformTo.CenterOfMass = ((Microsoft.Robotics.PhysicalModel.Proxy.Pose)(Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose0(_transform62)));
            transformTo.Density = transformFromTyped.Density;
            transformTo.LinearDamping = transformFromTyped.LinearDamping;
            transformTo.AngularDamping = transformFromTyped.AngularDamping;
            Microsoft.Robotics.PhysicalModel.Pose _transform63 = transformFromTyped.MassLocalPose;
            // MassLocalPose is converted on its own.
            transformTo.MassLocalPose = ((Microsoft.Robotics.PhysicalModel.Proxy.Pose)(Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose0(_transform63)));
            return transformTo;
        }
        
        /// <summary>
        /// Converts a proxy Pose by converting Position through the Vector3 converter and
        /// Orientation through the Quaternion converter. Every pose in these types goes through it:
        /// shape local poses, mass poses and entity poses.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Pose transformTo = new Microsoft.Robotics.PhysicalModel.Pose() ;
            Microsoft.Robotics.PhysicalModel.Proxy.Pose transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Proxy.Pose)(transformFrom));
            // The position is converted first. The order does not matter, because the two members
            // are independent.
            transformTo.Position = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(transformFromTyped.Position)));
            // The orientation keeps all four components unchanged.
            transformTo.Orientation = ((Microsoft.Robotics.PhysicalModel.Quaternion)(Microsoft_Robotics_PhysicalModel_Proxy_Quaternion_TO_Microsoft_Robotics_PhysicalModel_Proxy_Quaternion(transformFromTyped.Orientation)));
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy Pose converter, combining the to-proxy Vector3 and Quaternion converters.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose0(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Proxy.Pose transformTo = new Microsoft.Robotics.PhysicalModel.Proxy.Pose() ;
            Microsoft.Robotics.PhysicalModel.Pose transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Pose)(transformFrom));
            Microsoft.Robotics.PhysicalModel.Vector3 _transform64 = transformFromTyped.Position;
            // Position and orientation are each read into a local and converted.
            transformTo.Position = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform64)));
            Microsoft.Robotics.PhysicalModel.Quaternion _transform65 = transformFromTyped.Orientation;
            transformTo.Orientation = ((Microsoft.Robotics.PhysicalModel.Proxy.Quaternion)(Microsoft_Robotics_PhysicalModel_Proxy_Quaternion_TO_Microsoft_Robotics_PhysicalModel_Proxy_Quaternion0(_transform65)));
            return transformTo;
        }
        
        /// <summary>
        /// Builds engine ShapeAdvancedProperties. MassSpaceIntertiaTensor, spelled this way in both
        /// types, goes through the Vector3 converter, and the damping values, calculation passes,
        /// trigger switch and skin width are assigned.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_ShapeAdvancedProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ShapeAdvancedProperties(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.ShapeAdvancedProperties transformTo = new Microsoft.Robotics.Simulation.Physics.ShapeAdvancedProperties() ;
            Microsoft.Robotics.Simulation.Physics.Proxy.ShapeAdvancedProperties transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeAdvancedProperties)(transformFrom));
            // The tensor is always converted, with no null test.
            transformTo.MassSpaceIntertiaTensor = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(((Microsoft.Robotics.Simulation.Physics.Proxy.ShapeAdvancedProperties)(transformFromTyped)).MassSpaceIntertiaTensor)));
            transformTo.LinearDamping = transformFromTyped.LinearDamping;
            transformTo.AngularDamping = transformFromTyped.AngularDamping;
            // PhysicsCalculationPasses, IsTrigger and SkinWidth are copied unchanged, with no
            // range check.
            transformTo.PhysicsCalculationPasses = transformFromTyped.PhysicsCalculationPasses;
            transformTo.IsTrigger = transformFromTyped.IsTrigger;
            transformTo.SkinWidth = transformFromTyped.SkinWidth;
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy advanced-shape converter, with the same members in the same order.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_ShapeAdvancedProperties_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ShapeAdvancedProperties0(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.Proxy.ShapeAdvancedProperties transformTo = new Microsoft.Robotics.Simulation.Physics.Proxy.ShapeAdvancedProperties() ;
            Microsoft.Robotics.Simulation.Physics.ShapeAdvancedProperties transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.ShapeAdvancedProperties)(transformFrom));
            Microsoft.Robotics.PhysicalModel.Vector3 _transform66 = ((Microsoft.Robotics.Simulation.Physics.ShapeAdvancedProperties)(transformFromTyped)).MassSpaceIntertiaTensor;
            // The tensor goes through the to-proxy Vector3 converter.
            transformTo.MassSpaceIntertiaTensor = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform66)));
            transformTo.LinearDamping = transformFromTyped.LinearDamping;
            transformTo.AngularDamping = transformFromTyped.AngularDamping;
            transformTo.PhysicsCalculationPasses = transformFromTyped.PhysicsCalculationPasses;
            transformTo.IsTrigger = transformFromTyped.IsTrigger;
            transformTo.SkinWidth = transformFromTyped.SkinWidth;
            return transformTo;
        }
        
        /// <summary>
        /// Converts a proxy Vector4, used for diffuse colours, into a PhysicalModel Vector4 by
        /// copying X, Y, Z and W.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_Vector4_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector4(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Vector4 transformTo = new Microsoft.Robotics.PhysicalModel.Vector4() ;
            Microsoft.Robotics.PhysicalModel.Proxy.Vector4 transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector4)(transformFrom));
            transformTo.X = transformFromTyped.X;
            transformTo.Y = transformFromTyped.Y;
            transformTo.Z = transformFromTyped.Z;
            // W is copied along with the other three components, so the fourth component of a
            // colour is kept.
            transformTo.W = transformFromTyped.W;
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy Vector4 converter, with the same four assignments.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_Vector4_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector40(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Proxy.Vector4 transformTo = new Microsoft.Robotics.PhysicalModel.Proxy.Vector4() ;
            Microsoft.Robotics.PhysicalModel.Vector4 transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Vector4)(transformFrom));
            transformTo.X = transformFromTyped.X;
            transformTo.Y = transformFromTyped.Y;
            transformTo.Z = transformFromTyped.Z;
            transformTo.W = transformFromTyped.W;
            return transformTo;
        }
        
        /// <summary>
        /// Copies a contact filter's Stages and its normal and friction force thresholds into a new
        /// engine filter.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_ContactNotificationFilter_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ContactNotificationFilter(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.ContactNotificationFilter transformTo = new Microsoft.Robotics.Simulation.Physics.ContactNotificationFilter() ;
            Microsoft.Robotics.Simulation.Physics.Proxy.ContactNotificationFilter transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.Proxy.ContactNotificationFilter)(transformFrom));
            // Stages is assigned as it is, with no change to its value.
            transformTo.Stages = transformFromTyped.Stages;
            transformTo.NormalForceThreshold = transformFromTyped.NormalForceThreshold;
            transformTo.FrictionForceThreshold = transformFromTyped.FrictionForceThreshold;
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy contact filter converter, with the same three assignments.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_ContactNotificationFilter_TO_Microsoft_Robotics_Simulation_Physics_Proxy_ContactNotificationFilter0(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Physics.Proxy.ContactNotificationFilter transformTo = new Microsoft.Robotics.Simulation.Physics.Proxy.ContactNotificationFilter() ;
            Microsoft.Robotics.Simulation.Physics.ContactNotificationFilter transformFromTyped = ((Microsoft.Robotics.Simulation.Physics.ContactNotificationFilter)(transformFrom));
            transformTo.Stages = transformFromTyped.Stages;
            transformTo.NormalForceThreshold = transformFromTyped.NormalForceThreshold;
            transformTo.FrictionForceThreshold = transformFromTyped.FrictionForceThreshold;
            return transformTo;
        }

        /// <summary>
        /// Returns the shared Physics.Shape whatever proxy shape arrives. The argument is never
        /// read.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_Shape_TO_Microsoft_Robotics_Simulation_Physics_Proxy_Shape(object transformFrom)
        {
            return _cachedInstance1;
        }
        
        /// <summary>
        /// Returns the shared proxy Shape. As in the other direction, nothing from the input
        /// reaches the result.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Physics_Proxy_Shape_TO_Microsoft_Robotics_Simulation_Physics_Proxy_Shape0(object transformFrom)
        {
            return _cachedInstance2;
        }
        
        /// <summary>
        /// Converts a standalone proxy VisualEntity. Flags, ChildCount, ReferenceFrame and
        /// ServiceContract are assigned; ParentJoint goes through the Joint converter; the
        /// assembly-name list becomes a new list; the three mesh vectors go through the Vector3
        /// converter; and State goes through the EntityState converter. The entity converters above
        /// repeat these same steps inline for their inherited members.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Engine_Proxy_VisualEntity_TO_Microsoft_Robotics_Simulation_Engine_Proxy_VisualEntity(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Engine.VisualEntity transformTo = new Microsoft.Robotics.Simulation.Engine.VisualEntity() ;
            Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity transformFromTyped = ((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFrom));
            // Flags and ChildCount are assigned. ChildCount is copied, not recounted from any
            // child list.
            transformTo.Flags = transformFromTyped.Flags;
            transformTo.ChildCount = transformFromTyped.ChildCount;
            // A present ParentJoint is converted in full, and a null one is written as null.
            if ((transformFromTyped.ParentJoint != null))
            {
                transformTo.ParentJoint = ((Microsoft.Robotics.PhysicalModel.Joint)(Microsoft_Robotics_PhysicalModel_Proxy_Joint_TO_Microsoft_Robotics_PhysicalModel_Proxy_Joint(transformFromTyped.ParentJoint)));
            }
            else
            {
                transformTo.ParentJoint = ((Microsoft.Robotics.PhysicalModel.Joint)(null));
            }
            // ReferenceFrame and ServiceContract are assigned as they are, without a converter.
            transformTo.ReferenceFrame = transformFromTyped.ReferenceFrame;
            transformTo.ServiceContract = transformFromTyped.ServiceContract;
            // The assembly-name list is rebuilt when present and written as null when absent.
            if ((transformFromTyped.EmbeddedResourceAssemblies != null))
            {
                int _transformInt6 = transformFromTyped.EmbeddedResourceAssemblies.Count;
                System.Collections.Generic.List<string> _transformList6 = new System.Collections.Generic.List<string>(_transformInt6);
                // AddRange copies the string references into the new list, which was presized to
                // the source count.
                _transformList6.AddRange(transformFromTyped.EmbeddedResourceAssemblies);
                transformTo.EmbeddedResourceAssemblies = _transformList6;
            }
            else
            {
                transformTo.EmbeddedResourceAssemblies = ((System.Collections.Generic.List<string>)(null));
            }
            // MeshScale, MeshRotation and MeshTranslation are always converted, so a scale of (1,
            // 1, 1) comes out as (1, 1, 1) in a new engine Vector3.
            transformTo.MeshScale = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).MeshScale)));
            transformTo.MeshRotation = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).MeshRotation)));
            transformTo.MeshTranslation = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(((Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity)(transformFromTyped)).MeshTranslation)));
            // State is declared on Entity, so it is tested through the proxy Entity cast and
            // written through the engine Entity cast.
            if ((((Microsoft.Robotics.Simulation.Proxy.Entity)(transformFromTyped)).State != null))
            {
                ((Microsoft.Robotics.Simulation.Entity)transformTo).State = ((Microsoft.Robotics.Simulation.EntityState)(Microsoft_Robotics_Simulation_Proxy_EntityState_TO_Microsoft_Robotics_Simulation_Proxy_EntityState(transformFromTyped.State)));
            }
            else
            {
                ((Microsoft.Robotics.Simulation.Entity)transformTo).State = null;
            }
            // The engine VisualEntity returned holds new nested objects for every member that
            // needed conversion.
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy VisualEntity converter. Its steps match the other direction, except that
        /// null ParentJoint, list and State are skipped rather than written.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Engine_Proxy_VisualEntity_TO_Microsoft_Robotics_Simulation_Engine_Proxy_VisualEntity0(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity transformTo = new Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity() ;
            Microsoft.Robotics.Simulation.Engine.VisualEntity transformFromTyped = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFrom));
            transformTo.Flags = transformFromTyped.Flags;
            transformTo.ChildCount = transformFromTyped.ChildCount;
            Microsoft.Robotics.PhysicalModel.Joint _transform67 = transformFromTyped.ParentJoint;
            // A present ParentJoint goes through the to-proxy Joint converter.
            if ((_transform67 != null))
            {
                transformTo.ParentJoint = ((Microsoft.Robotics.PhysicalModel.Proxy.Joint)(Microsoft_Robotics_PhysicalModel_Proxy_Joint_TO_Microsoft_Robotics_PhysicalModel_Proxy_Joint0(_transform67)));
            }
            transformTo.ReferenceFrame = transformFromTyped.ReferenceFrame;
            transformTo.ServiceContract = transformFromTyped.ServiceContract;
            System.Collections.Generic.List<string> _transform68 = transformFromTyped.EmbeddedResourceAssemblies;
            // The list is copied only when present.
            if ((_transform68 != null))
            {
                int _transformInt7 = _transform68.Count;
                System.Collections.Generic.List<string> _transformList7 = new System.Collections.Generic.List<string>(_transformInt7);
                _transformList7.AddRange(_transform68);
                transformTo.EmbeddedResourceAssemblies = _transformList7;
            }
            Microsoft.Robotics.PhysicalModel.Vector3 _transform69 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).MeshScale;
            // The three mesh vectors are always converted.
            transformTo.MeshScale = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform69)));
            Microsoft.Robotics.PhysicalModel.Vector3 _transform70 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).MeshRotation;
            transformTo.MeshRotation = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform70)));
            Microsoft.Robotics.PhysicalModel.Vector3 _transform71 = ((Microsoft.Robotics.Simulation.Engine.VisualEntity)(transformFromTyped)).MeshTranslation;
            transformTo.MeshTranslation = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform71)));
            Microsoft.Robotics.Simulation.EntityState _transform72 = ((Microsoft.Robotics.Simulation.Entity)(transformFromTyped)).State;
            // State is converted only when present.
            if ((_transform72 != null))
            {
                ((Microsoft.Robotics.Simulation.Proxy.Entity)transformTo).State = ((Microsoft.Robotics.Simulation.Proxy.EntityState)(Microsoft_Robotics_Simulation_Proxy_EntityState_TO_Microsoft_Robotics_Simulation_Proxy_EntityState0(_transform72)));
            }
            return transformTo;
        }
        
        /// <summary>
        /// A Joint carries only its State, a JointProperties object. This converter creates a new
        /// engine Joint, converts that state, and keeps a null state as null.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_Joint_TO_Microsoft_Robotics_PhysicalModel_Proxy_Joint(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Joint transformTo = new Microsoft.Robotics.PhysicalModel.Joint() ;
            Microsoft.Robotics.PhysicalModel.Proxy.Joint transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Proxy.Joint)(transformFrom));
            // JointProperties holds everything about the joint, so converting it converts the
            // whole joint description.
            if ((transformFromTyped.State != null))
            {
                transformTo.State = ((Microsoft.Robotics.PhysicalModel.JointProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointProperties(transformFromTyped.State)));
            }
            else
            {
                transformTo.State = ((Microsoft.Robotics.PhysicalModel.JointProperties)(null));
            }
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy Joint converter. A null state is skipped.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_Joint_TO_Microsoft_Robotics_PhysicalModel_Proxy_Joint0(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Proxy.Joint transformTo = new Microsoft.Robotics.PhysicalModel.Proxy.Joint() ;
            Microsoft.Robotics.PhysicalModel.Joint transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Joint)(transformFrom));
            Microsoft.Robotics.PhysicalModel.JointProperties _transform73 = transformFromTyped.State;
            // The state is converted through the to-proxy JointProperties converter.
            if ((_transform73 != null))
            {
                transformTo.State = ((Microsoft.Robotics.PhysicalModel.Proxy.JointProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointProperties0(_transform73)));
            }
            return transformTo;
        }
        
        /// <summary>
        /// Converts proxy JointProperties. The name and the three scalar settings are assigned, the
        /// Connectors array is rebuilt one element at a time, and the optional projection, linear
        /// and angular groups are converted when present.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_JointProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointProperties(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.JointProperties transformTo = new Microsoft.Robotics.PhysicalModel.JointProperties() ;
            Microsoft.Robotics.PhysicalModel.Proxy.JointProperties transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Proxy.JointProperties)(transformFrom));
            // The joint name is assigned as it is.
            transformTo.Name = transformFromTyped.Name;
            if ((transformFromTyped.Connectors != null))
            {
                // The output array is sized from Length, and each slot is converted or left null.
                // A two-connector joint with one null entry keeps both slots.
                int _numItems4 = transformFromTyped.Connectors.Length;
                Microsoft.Robotics.PhysicalModel.EntityJointConnector[] _array2 = new Microsoft.Robotics.PhysicalModel.EntityJointConnector[_numItems4];
                for (int _i3 = 0; (_i3 < _numItems4); _i3 = (_i3 + 1))
                {
                    Microsoft.Robotics.PhysicalModel.EntityJointConnector _arrayElement2 = null;
                    // A null connector stays null in its slot. Any other connector is converted
                    // with its three vectors.
                    if ((transformFromTyped.Connectors[_i3] != null))
                    {
                        _arrayElement2 = ((Microsoft.Robotics.PhysicalModel.EntityJointConnector)(Microsoft_Robotics_PhysicalModel_Proxy_EntityJointConnector_TO_Microsoft_Robotics_PhysicalModel_Proxy_EntityJointConnector(transformFromTyped.Connectors[_i3])));
                    }
                    else
                    {
                        _arrayElement2 = null;
                    }
                    // The index-for-index write keeps each connector at its original position.
                    _array2[_i3] = _arrayElement2;
                }
                transformTo.Connectors = _array2;
            }
            else
            {
                // A missing connector array stays null rather than becoming empty.
                transformTo.Connectors = null;
            }
            // MaximumForce, MaximumTorque and EnableCollisions are copied unchanged.
            transformTo.MaximumForce = transformFromTyped.MaximumForce;
            transformTo.MaximumTorque = transformFromTyped.MaximumTorque;
            transformTo.EnableCollisions = transformFromTyped.EnableCollisions;
            // The projection settings are converted only when present.
            if ((transformFromTyped.Projection != null))
            {
                transformTo.Projection = ((Microsoft.Robotics.PhysicalModel.JointProjectionProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointProjectionProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointProjectionProperties(transformFromTyped.Projection)));
            }
            else
            {
                transformTo.Projection = ((Microsoft.Robotics.PhysicalModel.JointProjectionProperties)(null));
            }
            // The linear group, with its motion modes, drives and limit, is converted only when
            // present.
            if ((transformFromTyped.Linear != null))
            {
                transformTo.Linear = ((Microsoft.Robotics.PhysicalModel.JointLinearProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointLinearProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLinearProperties(transformFromTyped.Linear)));
            }
            else
            {
                transformTo.Linear = ((Microsoft.Robotics.PhysicalModel.JointLinearProperties)(null));
            }
            // The angular group, with its swing and twist modes, limits and drives, is converted
            // only when present.
            if ((transformFromTyped.Angular != null))
            {
                transformTo.Angular = ((Microsoft.Robotics.PhysicalModel.JointAngularProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointAngularProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointAngularProperties(transformFromTyped.Angular)));
            }
            else
            {
                transformTo.Angular = ((Microsoft.Robotics.PhysicalModel.JointAngularProperties)(null));
            }
            // The joint properties returned hold new objects for every nested group that was
            // present.
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy JointProperties converter. Null connectors, groups and arrays are skipped,
        /// leaving the proxy defaults.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_JointProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointProperties0(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Proxy.JointProperties transformTo = new Microsoft.Robotics.PhysicalModel.Proxy.JointProperties() ;
            Microsoft.Robotics.PhysicalModel.JointProperties transformFromTyped = ((Microsoft.Robotics.PhysicalModel.JointProperties)(transformFrom));
            transformTo.Name = transformFromTyped.Name;
            Microsoft.Robotics.PhysicalModel.EntityJointConnector[] _transform74 = transformFromTyped.Connectors;
            // The connector array is copied only when present.
            if ((_transform74 != null))
            {
                int _numItems5 = _transform74.Length;
                Microsoft.Robotics.PhysicalModel.Proxy.EntityJointConnector[] _array3 = new Microsoft.Robotics.PhysicalModel.Proxy.EntityJointConnector[_numItems5];
                for (int _i4 = 0; (_i4 < _numItems5); _i4 = (_i4 + 1))
                {
                    Microsoft.Robotics.PhysicalModel.Proxy.EntityJointConnector _arrayElement3 = null;
                    // Each source connector is fetched once. A null connector leaves its slot
                    // null, and any other connector is converted.
                    Microsoft.Robotics.PhysicalModel.EntityJointConnector _transform75 = _transform74[_i4];
                    if ((_transform75 != null))
                    {
                        _arrayElement3 = ((Microsoft.Robotics.PhysicalModel.Proxy.EntityJointConnector)(Microsoft_Robotics_PhysicalModel_Proxy_EntityJointConnector_TO_Microsoft_Robotics_PhysicalModel_Proxy_EntityJointConnector0(_transform75)));
                    }
                    // The slot index matches the source index.
                    _array3[_i4] = _arrayElement3;
                }
                transformTo.Connectors = _array3;
            }
            transformTo.MaximumForce = transformFromTyped.MaximumForce;
            transformTo.MaximumTorque = transformFromTyped.MaximumTorque;
            transformTo.EnableCollisions = transformFromTyped.EnableCollisions;
            Microsoft.Robotics.PhysicalModel.JointProjectionProperties _transform76 = transformFromTyped.Projection;
            // Each optional group is converted only when present.
            if ((_transform76 != null))
            {
                transformTo.Projection = ((Microsoft.Robotics.PhysicalModel.Proxy.JointProjectionProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointProjectionProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointProjectionProperties0(_transform76)));
            }
            Microsoft.Robotics.PhysicalModel.JointLinearProperties _transform77 = transformFromTyped.Linear;
            if ((_transform77 != null))
            {
                transformTo.Linear = ((Microsoft.Robotics.PhysicalModel.Proxy.JointLinearProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointLinearProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLinearProperties0(_transform77)));
            }
            Microsoft.Robotics.PhysicalModel.JointAngularProperties _transform78 = transformFromTyped.Angular;
            if ((_transform78 != null))
            {
                transformTo.Angular = ((Microsoft.Robotics.PhysicalModel.Proxy.JointAngularProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointAngularProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointAngularProperties0(_transform78)));
            }
            // The proxy properties returned mirror the source's structure slot by slot.
            return transformTo;
        }
        
        /// <summary>
        /// EntityName is a string copied by reference, and the three vectors are converted
        /// unconditionally. The connector names an entity rather than holding one, which is why
        /// joint conversion never leads back into the entity converters.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_EntityJointConnector_TO_Microsoft_Robotics_PhysicalModel_Proxy_EntityJointConnector(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.EntityJointConnector transformTo = new Microsoft.Robotics.PhysicalModel.EntityJointConnector() ;
            Microsoft.Robotics.PhysicalModel.Proxy.EntityJointConnector transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Proxy.EntityJointConnector)(transformFrom));
            transformTo.EntityName = transformFromTyped.EntityName;
            // JointNormal, JointAxis and JointConnectPoint each go through the Vector3 converter,
            // so a connect point of (0, 0.1, 0) keeps those values.
            transformTo.JointNormal = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(transformFromTyped.JointNormal)));
            transformTo.JointAxis = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(transformFromTyped.JointAxis)));
            transformTo.JointConnectPoint = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(transformFromTyped.JointConnectPoint)));
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy connector converter, with the same members.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_EntityJointConnector_TO_Microsoft_Robotics_PhysicalModel_Proxy_EntityJointConnector0(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Proxy.EntityJointConnector transformTo = new Microsoft.Robotics.PhysicalModel.Proxy.EntityJointConnector() ;
            Microsoft.Robotics.PhysicalModel.EntityJointConnector transformFromTyped = ((Microsoft.Robotics.PhysicalModel.EntityJointConnector)(transformFrom));
            transformTo.EntityName = transformFromTyped.EntityName;
            // The three vectors are each read into a local and converted.
            Microsoft.Robotics.PhysicalModel.Vector3 _transform79 = transformFromTyped.JointNormal;
            transformTo.JointNormal = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform79)));
            Microsoft.Robotics.PhysicalModel.Vector3 _transform80 = transformFromTyped.JointAxis;
            transformTo.JointAxis = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform80)));
            Microsoft.Robotics.PhysicalModel.Vector3 _transform81 = transformFromTyped.JointConnectPoint;
            transformTo.JointConnectPoint = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform81)));
            return transformTo;
        }
        
        /// <summary>
        /// Copies ProjectionMode and the distance and angle thresholds into new engine projection
        /// settings.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_JointProjectionProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointProjectionProperties(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.JointProjectionProperties transformTo = new Microsoft.Robotics.PhysicalModel.JointProjectionProperties() ;
            Microsoft.Robotics.PhysicalModel.Proxy.JointProjectionProperties transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Proxy.JointProjectionProperties)(transformFrom));
            // The mode and both thresholds are assigned unchanged.
            transformTo.ProjectionMode = transformFromTyped.ProjectionMode;
            transformTo.ProjectionDistanceThreshold = transformFromTyped.ProjectionDistanceThreshold;
            transformTo.ProjectionAngleThreshold = transformFromTyped.ProjectionAngleThreshold;
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy projection converter, with the same three assignments.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_JointProjectionProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointProjectionProperties0(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Proxy.JointProjectionProperties transformTo = new Microsoft.Robotics.PhysicalModel.Proxy.JointProjectionProperties() ;
            Microsoft.Robotics.PhysicalModel.JointProjectionProperties transformFromTyped = ((Microsoft.Robotics.PhysicalModel.JointProjectionProperties)(transformFrom));
            transformTo.ProjectionMode = transformFromTyped.ProjectionMode;
            transformTo.ProjectionDistanceThreshold = transformFromTyped.ProjectionDistanceThreshold;
            transformTo.ProjectionAngleThreshold = transformFromTyped.ProjectionAngleThreshold;
            return transformTo;
        }
        
        /// <summary>
        /// Converts the linear joint group: the three motion modes are assigned, the X, Y and Z
        /// drives and the motion limit are converted when present, and the drive target position
        /// and velocity are always converted.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_JointLinearProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLinearProperties(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.JointLinearProperties transformTo = new Microsoft.Robotics.PhysicalModel.JointLinearProperties() ;
            Microsoft.Robotics.PhysicalModel.Proxy.JointLinearProperties transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Proxy.JointLinearProperties)(transformFrom));
            // Each axis has its own mode, copied unchanged.
            transformTo.XMotionMode = transformFromTyped.XMotionMode;
            transformTo.YMotionMode = transformFromTyped.YMotionMode;
            transformTo.ZMotionMode = transformFromTyped.ZMotionMode;
            // Each drive is converted separately, so the X, Y and Z drives of the result are
            // distinct objects.
            if ((transformFromTyped.XDrive != null))
            {
                transformTo.XDrive = ((Microsoft.Robotics.PhysicalModel.JointDriveProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties(transformFromTyped.XDrive)));
            }
            else
            {
                transformTo.XDrive = ((Microsoft.Robotics.PhysicalModel.JointDriveProperties)(null));
            }
            if ((transformFromTyped.YDrive != null))
            {
                transformTo.YDrive = ((Microsoft.Robotics.PhysicalModel.JointDriveProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties(transformFromTyped.YDrive)));
            }
            else
            {
                transformTo.YDrive = ((Microsoft.Robotics.PhysicalModel.JointDriveProperties)(null));
            }
            if ((transformFromTyped.ZDrive != null))
            {
                transformTo.ZDrive = ((Microsoft.Robotics.PhysicalModel.JointDriveProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties(transformFromTyped.ZDrive)));
            }
            else
            {
                transformTo.ZDrive = ((Microsoft.Robotics.PhysicalModel.JointDriveProperties)(null));
            }
            // The motion limit is converted only when present.
            if ((transformFromTyped.MotionLimit != null))
            {
                transformTo.MotionLimit = ((Microsoft.Robotics.PhysicalModel.JointLimitProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties(transformFromTyped.MotionLimit)));
            }
            else
            {
                transformTo.MotionLimit = ((Microsoft.Robotics.PhysicalModel.JointLimitProperties)(null));
            }
            // The drive target position and velocity are converted without a null test.
            transformTo.DriveTargetPosition = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(transformFromTyped.DriveTargetPosition)));
            transformTo.DriveTargetVelocity = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(transformFromTyped.DriveTargetVelocity)));
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy linear group converter. Null drives and a null limit are skipped.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_JointLinearProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLinearProperties0(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Proxy.JointLinearProperties transformTo = new Microsoft.Robotics.PhysicalModel.Proxy.JointLinearProperties() ;
            Microsoft.Robotics.PhysicalModel.JointLinearProperties transformFromTyped = ((Microsoft.Robotics.PhysicalModel.JointLinearProperties)(transformFrom));
            transformTo.XMotionMode = transformFromTyped.XMotionMode;
            transformTo.YMotionMode = transformFromTyped.YMotionMode;
            transformTo.ZMotionMode = transformFromTyped.ZMotionMode;
            Microsoft.Robotics.PhysicalModel.JointDriveProperties _transform82 = transformFromTyped.XDrive;
            // Each present drive goes through the to-proxy drive converter.
            if ((_transform82 != null))
            {
                transformTo.XDrive = ((Microsoft.Robotics.PhysicalModel.Proxy.JointDriveProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties0(_transform82)));
            }
            Microsoft.Robotics.PhysicalModel.JointDriveProperties _transform83 = transformFromTyped.YDrive;
            if ((_transform83 != null))
            {
                transformTo.YDrive = ((Microsoft.Robotics.PhysicalModel.Proxy.JointDriveProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties0(_transform83)));
            }
            Microsoft.Robotics.PhysicalModel.JointDriveProperties _transform84 = transformFromTyped.ZDrive;
            if ((_transform84 != null))
            {
                transformTo.ZDrive = ((Microsoft.Robotics.PhysicalModel.Proxy.JointDriveProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties0(_transform84)));
            }
            Microsoft.Robotics.PhysicalModel.JointLimitProperties _transform85 = transformFromTyped.MotionLimit;
            // A present limit goes through the to-proxy limit converter.
            if ((_transform85 != null))
            {
                transformTo.MotionLimit = ((Microsoft.Robotics.PhysicalModel.Proxy.JointLimitProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties0(_transform85)));
            }
            Microsoft.Robotics.PhysicalModel.Vector3 _transform86 = transformFromTyped.DriveTargetPosition;
            // Both drive targets are always converted.
            transformTo.DriveTargetPosition = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform86)));
            Microsoft.Robotics.PhysicalModel.Vector3 _transform87 = transformFromTyped.DriveTargetVelocity;
            transformTo.DriveTargetVelocity = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform87)));
            return transformTo;
        }
        
        /// <summary>
        /// Converts a joint drive: Mode and ForceLimit are assigned, and the drive spring is
        /// converted when present.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.JointDriveProperties transformTo = new Microsoft.Robotics.PhysicalModel.JointDriveProperties() ;
            Microsoft.Robotics.PhysicalModel.Proxy.JointDriveProperties transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Proxy.JointDriveProperties)(transformFrom));
            // Mode is assigned as it is.
            transformTo.Mode = transformFromTyped.Mode;
            // A present spring goes through the spring converter, and a null one is written as
            // null.
            if ((transformFromTyped.Spring != null))
            {
                transformTo.Spring = ((Microsoft.Robotics.PhysicalModel.SpringProperties)(Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties(transformFromTyped.Spring)));
            }
            else
            {
                transformTo.Spring = ((Microsoft.Robotics.PhysicalModel.SpringProperties)(null));
            }
            // ForceLimit is copied unchanged, with no clamp.
            transformTo.ForceLimit = transformFromTyped.ForceLimit;
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy drive converter. A null spring is skipped.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties0(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Proxy.JointDriveProperties transformTo = new Microsoft.Robotics.PhysicalModel.Proxy.JointDriveProperties() ;
            Microsoft.Robotics.PhysicalModel.JointDriveProperties transformFromTyped = ((Microsoft.Robotics.PhysicalModel.JointDriveProperties)(transformFrom));
            transformTo.Mode = transformFromTyped.Mode;
            Microsoft.Robotics.PhysicalModel.SpringProperties _transform88 = transformFromTyped.Spring;
            // A present spring goes through the to-proxy spring converter.
            if ((_transform88 != null))
            {
                transformTo.Spring = ((Microsoft.Robotics.PhysicalModel.Proxy.SpringProperties)(Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties0(_transform88)));
            }
            transformTo.ForceLimit = transformFromTyped.ForceLimit;
            return transformTo;
        }
        
        /// <summary>
        /// Converts a joint limit: LimitThreshold and Restitution are assigned, and the limit
        /// spring is converted when present.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.JointLimitProperties transformTo = new Microsoft.Robotics.PhysicalModel.JointLimitProperties() ;
            Microsoft.Robotics.PhysicalModel.Proxy.JointLimitProperties transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Proxy.JointLimitProperties)(transformFrom));
            // Both numbers are copied unchanged.
            transformTo.LimitThreshold = transformFromTyped.LimitThreshold;
            transformTo.Restitution = transformFromTyped.Restitution;
            // A present spring goes through the spring converter, and a null one is written as
            // null.
            if ((transformFromTyped.Spring != null))
            {
                transformTo.Spring = ((Microsoft.Robotics.PhysicalModel.SpringProperties)(Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties(transformFromTyped.Spring)));
            }
            else
            {
                transformTo.Spring = ((Microsoft.Robotics.PhysicalModel.SpringProperties)(null));
            }
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy limit converter. A null spring is skipped.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties0(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Proxy.JointLimitProperties transformTo = new Microsoft.Robotics.PhysicalModel.Proxy.JointLimitProperties() ;
            Microsoft.Robotics.PhysicalModel.JointLimitProperties transformFromTyped = ((Microsoft.Robotics.PhysicalModel.JointLimitProperties)(transformFrom));
            transformTo.LimitThreshold = transformFromTyped.LimitThreshold;
            transformTo.Restitution = transformFromTyped.Restitution;
            Microsoft.Robotics.PhysicalModel.SpringProperties _transform89 = transformFromTyped.Spring;
            // A present spring goes through the to-proxy spring converter.
            if ((_transform89 != null))
            {
                transformTo.Spring = ((Microsoft.Robotics.PhysicalModel.Proxy.SpringProperties)(Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_SpringProperties0(_transform89)));
            }
            return transformTo;
        }
        
        /// <summary>
        /// Converts the angular joint group. The three modes are assigned; four limits and three
        /// drives are each converted when present; the target orientation and velocity are always
        /// converted; and GearRatio is assigned.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_JointAngularProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointAngularProperties(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.JointAngularProperties transformTo = new Microsoft.Robotics.PhysicalModel.JointAngularProperties() ;
            Microsoft.Robotics.PhysicalModel.Proxy.JointAngularProperties transformFromTyped = ((Microsoft.Robotics.PhysicalModel.Proxy.JointAngularProperties)(transformFrom));
            // Swing1Mode, Swing2Mode and TwistMode are copied unchanged.
            transformTo.Swing1Mode = transformFromTyped.Swing1Mode;
            transformTo.Swing2Mode = transformFromTyped.Swing2Mode;
            transformTo.TwistMode = transformFromTyped.TwistMode;
            // Each limit is converted separately through the limit converter. The upper and lower
            // twist limits come out as distinct objects.
            if ((transformFromTyped.Swing1Limit != null))
            {
                transformTo.Swing1Limit = ((Microsoft.Robotics.PhysicalModel.JointLimitProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties(transformFromTyped.Swing1Limit)));
            }
            else
            {
                transformTo.Swing1Limit = ((Microsoft.Robotics.PhysicalModel.JointLimitProperties)(null));
            }
            if ((transformFromTyped.Swing2Limit != null))
            {
                transformTo.Swing2Limit = ((Microsoft.Robotics.PhysicalModel.JointLimitProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties(transformFromTyped.Swing2Limit)));
            }
            else
            {
                transformTo.Swing2Limit = ((Microsoft.Robotics.PhysicalModel.JointLimitProperties)(null));
            }
            // The upper twist limit is converted on its own, separate from the lower one below.
            if ((transformFromTyped.UpperTwistLimit != null))
            {
                transformTo.UpperTwistLimit = ((Microsoft.Robotics.PhysicalModel.JointLimitProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties(transformFromTyped.UpperTwistLimit)));
            }
            else
            {
                transformTo.UpperTwistLimit = ((Microsoft.Robotics.PhysicalModel.JointLimitProperties)(null));
            }
            if ((transformFromTyped.LowerTwistLimit != null))
            {
                transformTo.LowerTwistLimit = ((Microsoft.Robotics.PhysicalModel.JointLimitProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties(transformFromTyped.LowerTwistLimit)));
            }
            else
            {
                transformTo.LowerTwistLimit = ((Microsoft.Robotics.PhysicalModel.JointLimitProperties)(null));
            }
            // The swing, twist and slerp drives each go through the drive converter when present.
            if ((transformFromTyped.SwingDrive != null))
            {
                transformTo.SwingDrive = ((Microsoft.Robotics.PhysicalModel.JointDriveProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties(transformFromTyped.SwingDrive)));
            }
            else
            {
                transformTo.SwingDrive = ((Microsoft.Robotics.PhysicalModel.JointDriveProperties)(null));
            }
            if ((transformFromTyped.TwistDrive != null))
            {
                transformTo.TwistDrive = ((Microsoft.Robotics.PhysicalModel.JointDriveProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties(transformFromTyped.TwistDrive)));
            }
            else
            {
                transformTo.TwistDrive = ((Microsoft.Robotics.PhysicalModel.JointDriveProperties)(null));
            }
            if ((transformFromTyped.SlerpDrive != null))
            {
                transformTo.SlerpDrive = ((Microsoft.Robotics.PhysicalModel.JointDriveProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties(transformFromTyped.SlerpDrive)));
            }
            else
            {
                transformTo.SlerpDrive = ((Microsoft.Robotics.PhysicalModel.JointDriveProperties)(null));
            }
            // The target orientation goes through the Quaternion converter and keeps all four
            // components.
            transformTo.DriveTargetOrientation = ((Microsoft.Robotics.PhysicalModel.Quaternion)(Microsoft_Robotics_PhysicalModel_Proxy_Quaternion_TO_Microsoft_Robotics_PhysicalModel_Proxy_Quaternion(transformFromTyped.DriveTargetOrientation)));
            // The target angular velocity is always converted.
            transformTo.DriveTargetVelocity = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(transformFromTyped.DriveTargetVelocity)));
            // GearRatio is copied unchanged.
            transformTo.GearRatio = transformFromTyped.GearRatio;
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy angular group converter. Null limits and drives are skipped.
        /// </summary>
        public static object Microsoft_Robotics_PhysicalModel_Proxy_JointAngularProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointAngularProperties0(object transformFrom)
        {
            Microsoft.Robotics.PhysicalModel.Proxy.JointAngularProperties transformTo = new Microsoft.Robotics.PhysicalModel.Proxy.JointAngularProperties() ;
            Microsoft.Robotics.PhysicalModel.JointAngularProperties transformFromTyped = ((Microsoft.Robotics.PhysicalModel.JointAngularProperties)(transformFrom));
            transformTo.Swing1Mode = transformFromTyped.Swing1Mode;
            transformTo.Swing2Mode = transformFromTyped.Swing2Mode;
            transformTo.TwistMode = transformFromTyped.TwistMode;
            Microsoft.Robotics.PhysicalModel.JointLimitProperties _transform90 = transformFromTyped.Swing1Limit;
            // Each present limit goes through the to-proxy limit converter.
            if ((_transform90 != null))
            {
                transformTo.Swing1Limit = ((Microsoft.Robotics.PhysicalModel.Proxy.JointLimitProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties0(_transform90)));
            }
            Microsoft.Robotics.PhysicalModel.JointLimitProperties _transform91 = transformFromTyped.Swing2Limit;
            if ((_transform91 != null))
            {
                transformTo.Swing2Limit = ((Microsoft.Robotics.PhysicalModel.Proxy.JointLimitProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties0(_transform91)));
            }
            Microsoft.Robotics.PhysicalModel.JointLimitProperties _transform92 = transformFromTyped.UpperTwistLimit;
            if ((_transform92 != null))
            {
                transformTo.UpperTwistLimit = ((Microsoft.Robotics.PhysicalModel.Proxy.JointLimitProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties0(_transform92)));
            }
            Microsoft.Robotics.PhysicalModel.JointLimitProperties _transform93 = transformFromTyped.LowerTwistLimit;
            if ((_transform93 != null))
            {
                transformTo.LowerTwistLimit = ((Microsoft.Robotics.PhysicalModel.Proxy.JointLimitProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointLimitProperties0(_transform93)));
            }
            Microsoft.Robotics.PhysicalModel.JointDriveProperties _transform94 = transformFromTyped.SwingDrive;
            // Each present drive goes through the to-proxy drive converter.
            if ((_transform94 != null))
            {
                transformTo.SwingDrive = ((Microsoft.Robotics.PhysicalModel.Proxy.JointDriveProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties0(_transform94)));
            }
            Microsoft.Robotics.PhysicalModel.JointDriveProperties _transform95 = transformFromTyped.TwistDrive;
            if ((_transform95 != null))
            {
                transformTo.TwistDrive = ((Microsoft.Robotics.PhysicalModel.Proxy.JointDriveProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties0(_transform95)));
            }
            Microsoft.Robotics.PhysicalModel.JointDriveProperties _transform96 = transformFromTyped.SlerpDrive;
            if ((_transform96 != null))
            {
                transformTo.SlerpDrive = ((Microsoft.Robotics.PhysicalModel.Proxy.JointDriveProperties)(Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties_TO_Microsoft_Robotics_PhysicalModel_Proxy_JointDriveProperties0(_transform96)));
            }
            Microsoft.Robotics.PhysicalModel.Quaternion _transform97 = transformFromTyped.DriveTargetOrientation;
            // The target orientation and velocity are always converted.
            transformTo.DriveTargetOrientation = ((Microsoft.Robotics.PhysicalModel.Proxy.Quaternion)(Microsoft_Robotics_PhysicalModel_Proxy_Quaternion_TO_Microsoft_Robotics_PhysicalModel_Proxy_Quaternion0(_transform97)));
            Microsoft.Robotics.PhysicalModel.Vector3 _transform98 = transformFromTyped.DriveTargetVelocity;
            transformTo.DriveTargetVelocity = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform98)));
            transformTo.GearRatio = transformFromTyped.GearRatio;
            return transformTo;
        }
        
        /// <summary>
        /// Converts a bare proxy Entity by converting its State through the EntityState converter.
        /// A null state is kept as null.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Proxy_Entity_TO_Microsoft_Robotics_Simulation_Proxy_Entity(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Entity transformTo = new Microsoft.Robotics.Simulation.Entity() ;
            Microsoft.Robotics.Simulation.Proxy.Entity transformFromTyped = ((Microsoft.Robotics.Simulation.Proxy.Entity)(transformFrom));
            // The state holds the entity's name, assets, pose, velocities, mass data and flags.
            if ((transformFromTyped.State != null))
            {
                transformTo.State = ((Microsoft.Robotics.Simulation.EntityState)(Microsoft_Robotics_Simulation_Proxy_EntityState_TO_Microsoft_Robotics_Simulation_Proxy_EntityState(transformFromTyped.State)));
            }
            else
            {
                transformTo.State = ((Microsoft.Robotics.Simulation.EntityState)(null));
            }
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy Entity converter. A null state is skipped.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Proxy_Entity_TO_Microsoft_Robotics_Simulation_Proxy_Entity0(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Proxy.Entity transformTo = new Microsoft.Robotics.Simulation.Proxy.Entity() ;
            Microsoft.Robotics.Simulation.Entity transformFromTyped = ((Microsoft.Robotics.Simulation.Entity)(transformFrom));
            Microsoft.Robotics.Simulation.EntityState _transform99 = transformFromTyped.State;
            // A present state goes through the to-proxy EntityState converter.
            if ((_transform99 != null))
            {
                transformTo.State = ((Microsoft.Robotics.Simulation.Proxy.EntityState)(Microsoft_Robotics_Simulation_Proxy_EntityState_TO_Microsoft_Robotics_Simulation_Proxy_EntityState0(_transform99)));
            }
            return transformTo;
        }
        
        /// <summary>
        /// Converts a proxy EntityState. The name and flags are assigned; the rendering assets and
        /// mass data are converted when present; and the pose and both velocities are always
        /// converted.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Proxy_EntityState_TO_Microsoft_Robotics_Simulation_Proxy_EntityState(object transformFrom)
        {
            Microsoft.Robotics.Simulation.EntityState transformTo = new Microsoft.Robotics.Simulation.EntityState() ;
            Microsoft.Robotics.Simulation.Proxy.EntityState transformFromTyped = ((Microsoft.Robotics.Simulation.Proxy.EntityState)(transformFrom));
            // The name is assigned as it is.
            transformTo.Name = transformFromTyped.Name;
            // The assets are converted only when present, and a null is written otherwise.
            if ((transformFromTyped.Assets != null))
            {
                transformTo.Assets = ((Microsoft.Robotics.Simulation.RenderingAssets)(Microsoft_Robotics_Simulation_Proxy_RenderingAssets_TO_Microsoft_Robotics_Simulation_Proxy_RenderingAssets(transformFromTyped.Assets)));
            }
            else
            {
                transformTo.Assets = ((Microsoft.Robotics.Simulation.RenderingAssets)(null));
            }
            // The pose and the linear and angular velocities are converted without a null test, so
            // each gets a new engine value.
            transformTo.Pose = ((Microsoft.Robotics.PhysicalModel.Pose)(Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose(transformFromTyped.Pose)));
            transformTo.Velocity = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(transformFromTyped.Velocity)));
            transformTo.AngularVelocity = ((Microsoft.Robotics.PhysicalModel.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector3(transformFromTyped.AngularVelocity)));
            // The mass data is converted only when present.
            if ((transformFromTyped.MassDensity != null))
            {
                transformTo.MassDensity = ((Microsoft.Robotics.Simulation.Physics.MassDensity)(Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity(transformFromTyped.MassDensity)));
            }
            else
            {
                transformTo.MassDensity = ((Microsoft.Robotics.Simulation.Physics.MassDensity)(null));
            }
            // Flags is copied as it is.
            transformTo.Flags = transformFromTyped.Flags;
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy EntityState converter. Null assets and null mass data are skipped.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Proxy_EntityState_TO_Microsoft_Robotics_Simulation_Proxy_EntityState0(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Proxy.EntityState transformTo = new Microsoft.Robotics.Simulation.Proxy.EntityState() ;
            Microsoft.Robotics.Simulation.EntityState transformFromTyped = ((Microsoft.Robotics.Simulation.EntityState)(transformFrom));
            transformTo.Name = transformFromTyped.Name;
            Microsoft.Robotics.Simulation.RenderingAssets _transform100 = transformFromTyped.Assets;
            // Present assets go through the to-proxy assets converter.
            if ((_transform100 != null))
            {
                transformTo.Assets = ((Microsoft.Robotics.Simulation.Proxy.RenderingAssets)(Microsoft_Robotics_Simulation_Proxy_RenderingAssets_TO_Microsoft_Robotics_Simulation_Proxy_RenderingAssets0(_transform100)));
            }
            // The pose and both velocities are always converted.
            Microsoft.Robotics.PhysicalModel.Pose _transform101 = transformFromTyped.Pose;
            transformTo.Pose = ((Microsoft.Robotics.PhysicalModel.Proxy.Pose)(Microsoft_Robotics_PhysicalModel_Proxy_Pose_TO_Microsoft_Robotics_PhysicalModel_Proxy_Pose0(_transform101)));
            Microsoft.Robotics.PhysicalModel.Vector3 _transform102 = transformFromTyped.Velocity;
            transformTo.Velocity = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform102)));
            Microsoft.Robotics.PhysicalModel.Vector3 _transform103 = transformFromTyped.AngularVelocity;
            transformTo.AngularVelocity = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(Microsoft_Robotics_PhysicalModel_Proxy_Vector3_TO_Microsoft_Robotics_PhysicalModel_Proxy_Vector30(_transform103)));
            Microsoft.Robotics.Simulation.Physics.MassDensity _transform104 = transformFromTyped.MassDensity;
            // Present mass data goes through the to-proxy mass converter.
            if ((_transform104 != null))
            {
                transformTo.MassDensity = ((Microsoft.Robotics.Simulation.Physics.Proxy.MassDensity)(Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity_TO_Microsoft_Robotics_Simulation_Physics_Proxy_MassDensity0(_transform104)));
            }
            // Flags is copied unchanged.
            transformTo.Flags = transformFromTyped.Flags;
            return transformTo;
        }
        
        /// <summary>
        /// Copies Mesh, DefaultTexture and Effect into new engine RenderingAssets. They are
        /// assigned as they are, with no lookup or validation.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Proxy_RenderingAssets_TO_Microsoft_Robotics_Simulation_Proxy_RenderingAssets(object transformFrom)
        {
            Microsoft.Robotics.Simulation.RenderingAssets transformTo = new Microsoft.Robotics.Simulation.RenderingAssets() ;
            Microsoft.Robotics.Simulation.Proxy.RenderingAssets transformFromTyped = ((Microsoft.Robotics.Simulation.Proxy.RenderingAssets)(transformFrom));
            // The three values are copied by reference, so the result refers to the same
            // resources.
            transformTo.Mesh = transformFromTyped.Mesh;
            transformTo.DefaultTexture = transformFromTyped.DefaultTexture;
            transformTo.Effect = transformFromTyped.Effect;
            return transformTo;
        }
        
        /// <summary>
        /// The to-proxy assets converter, with the same three assignments.
        /// </summary>
        public static object Microsoft_Robotics_Simulation_Proxy_RenderingAssets_TO_Microsoft_Robotics_Simulation_Proxy_RenderingAssets0(object transformFrom)
        {
            Microsoft.Robotics.Simulation.Proxy.RenderingAssets transformTo = new Microsoft.Robotics.Simulation.Proxy.RenderingAssets() ;
            Microsoft.Robotics.Simulation.RenderingAssets transformFromTyped = ((Microsoft.Robotics.Simulation.RenderingAssets)(transformFrom));
            // The values are copied unchanged, so the proxy names the same mesh, texture and
            // effect as the source.
            transformTo.Mesh = transformFromTyped.Mesh;
            transformTo.DefaultTexture = transformFromTyped.DefaultTexture;
            transformTo.Effect = transformFromTyped.Effect;
            return transformTo;
        }
    }
}
