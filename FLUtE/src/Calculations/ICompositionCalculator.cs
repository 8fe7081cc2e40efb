using Pellefen.FLUtE.Engine.Model;

namespace Pellefen.FLUtE.Engine.Calculations
{
    /// <summary>
    /// Interface for the Composition Calculator
    /// </summary>
    public interface ICompositionCalculator
    {
        /// <summary>
        /// Calculate the Composition of the activation levels channels
        /// </summary>
        double Compose(FuzzyRulePredicate.PredicateType predicateType, double[] values);
    }
}
