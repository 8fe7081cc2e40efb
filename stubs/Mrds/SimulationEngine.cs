// Stand-in for the simulation engine's entity types: the types the services name. The simulated
// world's behaviour (engine port, entity members, simulated sensors) is not written yet.
namespace Microsoft.Robotics.Simulation.Engine
{
    public class VisualEntity : Microsoft.Robotics.Simulation.Entity
    {
    }

    public class DifferentialDriveEntity : VisualEntity
    {
    }

    public class OperationResult
    {
    }
}
