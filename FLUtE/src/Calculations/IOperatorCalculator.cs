/*
 * Contract for criteria operator calculators: one method maps a DOM to a new DOM, and the other
 * fills an activation level collection.
 */
using Pellefen.FLUtE.Engine.Model;

namespace Pellefen.FLUtE.Engine.Calculations
{
    /// <summary>
    /// Interface for Operator Calculator
    /// </summary>
    public interface IOperatorCalculator
    {
        double CalculateDOM(double originalDOM);

        void CalculateActivationLevel(ActivationLevelCollection activationLevels, FuzzyRuleCriteria ruleCriteria, double originalActivationLevel);
    }
}
