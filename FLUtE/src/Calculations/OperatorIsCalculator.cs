using System;
using Pellefen.FLUtE.Engine.Model;

namespace Pellefen.FLUtE.Engine.Calculations
{
	/// <summary>
	/// Thish calulates the operator <b>IS</b>. It
	/// must be implemented in any other environment, if the
	/// user adds operators or takes a sub-assembly inspirated
	/// by those calculators.
	/// </summary>
	public class OperatorIsCalculator : IOperatorCalculator
	{
		/// <summary>
		/// Basic parameter-less contructor for use in assemblies.
		/// </summary>
		public OperatorIsCalculator(){}

		/// <summary>
		/// Calculates the DOM out of the original one of the fuzzy set with the
		/// same variable and the same set name. It parses the DOM backwards. The
		/// parse backwards must be originated here because it can be more complicated
		/// such in the calculator of operator predicate <b>AND</b>.
		/// </summary>
		/// <param name="originalDOM">The DOM of the original variable/set, the <see cref="FuzzyRuleCriteria"/> is based on.</param>
		/// <returns>The calulated DOM of the original variable/set, <see cref="FuzzyRuleCriteria"/> this calculator
		/// is registered for.</returns>
		public double CalculateDOM(double originalDOM)
		{return originalDOM;}
		
		/// <summary>
		/// Calculates the <see cref="ActivationLevel"/>s for all output variable sets involved in this rule.
		/// <param name="activationLevels">The collection of activation levels to be completed.</param>
		/// <param name="ruleCriteria">The fuzzy rule criteria the dom is calculated for.</param>
		/// <param name="originalActivationLevel">The previous fuzzy rule criteria activation level.</param>
		/// </summary>
		public void CalculateActivationLevel(ActivationLevelCollection activationLevels, FuzzyRuleCriteria ruleCriteria, double originalActivationLevel)
		{
			// An existing entry for this criterion's variable and set is overwritten, otherwise a
			// new one is added. Repeated calls keep only the last value; nothing is combined by
			// max or min here.
			if (activationLevels.Contains(ruleCriteria))
				activationLevels[ruleCriteria].Value = originalActivationLevel;
			else
				activationLevels.Add(new ActivationLevel(ruleCriteria.Variable.Name, ruleCriteria.Set.Name, originalActivationLevel));
		}
	}
}
