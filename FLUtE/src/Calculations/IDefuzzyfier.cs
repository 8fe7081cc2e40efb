using Pellefen.FLUtE.Engine.Model;

namespace Pellefen.FLUtE.Engine.Calculations
{
    /// <summary>
    /// Interface for the Defuzzyfier Calculator
    /// </summary>
    public interface IDefuzzyfier
    {
        /// <summary>
        /// Computes the crisp result of the given output variable.
        /// </summary>
        void Defuzzyfy(FuzzyVariable fuzzyVariable);
    }
}
