using Pellefen.FLUtE.Engine.Model;

namespace Pellefen.FLUtE.Engine.Calculations
{
    /// <summary>
    /// Interface for an Output Aggregator Calculator
    /// </summary>
    public interface IOutputAggregator
    {
        /// <summary>
        /// Combines rule activation levels into the output variables' results.
        /// </summary>
        void Calculate(FuzzyEntityCollection<string, FuzzyVariable> outputVariables, ActivationLevelCollection[] activationLevels);
    }
}
