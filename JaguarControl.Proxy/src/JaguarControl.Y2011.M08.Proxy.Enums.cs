/*
 * Declares the fixed value sets the proxy's messages carry. Each enum is marked for DSS data
 * contracts and XML serialization under one shared namespace, with its root element named after
 * the enum. Every value is written out and runs from 0 upward without gaps, so the numbers stay
 * fixed even if members are reordered. Zero is the value a field of any of these types holds when
 * never set.
 */
namespace JaguarControl.Proxy
{
    using W3C.Soap;
    using System.Xml.Serialization;
    using Microsoft.Dss.Core;
    using Microsoft.Dss.Core.Attributes;
    using Microsoft.Dss.Core.DsspHttp;
    using Microsoft.Dss.Core.Transforms;
    using Microsoft.Dss.ServiceModel.Dssp;
    using Microsoft.Dss.ServiceModel.DsspServiceBase;
    using Microsoft.Ccr.Core;
    
    /// <summary>
    /// All seven enums repeat the same namespace URI in both attributes; changing it on one alone
    /// would put that type under a different XML namespace from its siblings.
    /// </summary>
    [DataContract(Namespace="http://robots.example/2011/08/jaguarcontrol.html")]
    [XmlRoot(Namespace="http://robots.example/2011/08/jaguarcontrol.html", ElementName="OperationsState")]
    public enum OperationsState
    {
        
        /// <summary>
        /// Idle is 0, so an unset OperationsState reads as Idle; GlobalStatus also has an Idle, but
        /// with value 2, so the two cannot be matched by number.
        /// </summary>
        Idle = 0,
        
        Wandering = 1,
        
        Aggregated = 2,
        
        Forming = 3,
        
        FlockingReady = 4,
        
        Dispersed = 5,
        
        FieldCoverReady = 6,
        
        WallFollowing = 7,
    }
    
    [DataContract(Namespace="http://robots.example/2011/08/jaguarcontrol.html")]
    [XmlRoot(Namespace="http://robots.example/2011/08/jaguarcontrol.html", ElementName="Role")]
    public enum Role
    {
        
        /// <summary>
        /// Unknown at 0 makes an unassigned Role read as Unknown; Task, TaskStatus and GlobalStatus
        /// follow the same pattern.
        /// </summary>
        Unknown = 0,
        
        FireBrigade = 1,
        
        AmbulanceTeam = 2,
        
        PoliceForce = 3,
        
        Rescuer = 4,
        
        Trapped = 5,
    }
    
    /// <summary>
    /// Inside this namespace the enum named Task hides any Task type brought in by the using
    /// directives above, so code here that means another Task has to qualify it.
    /// </summary>
    [DataContract(Namespace="http://robots.example/2011/08/jaguarcontrol.html")]
    [XmlRoot(Namespace="http://robots.example/2011/08/jaguarcontrol.html", ElementName="Task")]
    public enum Task
    {
        
        Unknown = 0,
        
        Explore_Map = 1,
        
        Recognize_Identify = 2,
        
        Support_Relief = 3,
    }
    
    [DataContract(Namespace="http://robots.example/2011/08/jaguarcontrol.html")]
    [XmlRoot(Namespace="http://robots.example/2011/08/jaguarcontrol.html", ElementName="TaskStatus")]
    public enum TaskStatus
    {
        
        Unknown = 0,
        
        Halted = 1,
        
        InProcess = 2,
        
        NeedHelp = 3,
    }
    
    [DataContract(Namespace="http://robots.example/2011/08/jaguarcontrol.html")]
    [XmlRoot(Namespace="http://robots.example/2011/08/jaguarcontrol.html", ElementName="MapMode")]
    public enum MapMode
    {
        
        /// <summary>
        /// Overwrite is 0, so it is the MapMode an unset field holds.
        /// </summary>
        Overwrite = 0,
        
        Counting = 1,
    }
    
    [DataContract(Namespace="http://robots.example/2011/08/jaguarcontrol.html")]
    [XmlRoot(Namespace="http://robots.example/2011/08/jaguarcontrol.html", ElementName="GlobalStatus")]
    public enum GlobalStatus
    {
        
        Unknown = 0,
        
        Busy = 1,
        
        Idle = 2,
        
        Helping = 3,
    }
    
    [DataContract(Namespace="http://robots.example/2011/08/jaguarcontrol.html")]
    [XmlRoot(Namespace="http://robots.example/2011/08/jaguarcontrol.html", ElementName="ActiveBehavior")]
    public enum ActiveBehavior
    {
        
        /// <summary>
        /// WakeUp is 0, so a behavior that was never set reads as WakeUp; Unknown is the last value.
        /// </summary>
        WakeUp = 0,
        
        Resume = 1,
        
        Wait = 2,
        
        HandleCollision = 3,
        
        AvoidPast = 4,
        
        Locate = 5,
        
        DriveTowards = 6,
        
        SafeWander = 7,
        
        Seek = 8,
        
        PathPlanning = 9,
        
        Aggregate = 10,
        
        UCLine = 11,
        
        UCColumn = 12,
        
        UCDiamond = 13,
        
        UCWedge = 14,
        
        HoldFormation = 15,
        
        Lost = 16,
        
        Flock = 17,
        
        Disperse = 18,
        
        FieldCover = 19,
        
        WallFollow = 20,
        
        Escape = 21,
        
        Report = 22,
        
        Track = 23,
        
        Inspect = 24,
        
        Victim = 25,
        
        Threat = 26,
        
        Kin = 27,
        
        GiveAid = 28,
        
        Aid_Transport = 29,
        
        Aid_DisplayInfo = 30,
        
        Aid_ExtinguishFire = 31,
        
        Aid_AlertHumans = 32,
        
        Impatient = 33,
        
        Acquiescent = 34,
        
        /// <summary>
        /// Unknown, at 35, is the highest value; because each number is written out, a new behavior
        /// needs its own number rather than taking one from its position.
        /// </summary>
        Unknown = 35,
    }
}
