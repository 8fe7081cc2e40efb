using System;
using Pellefen.FLUtE.Engine.Model;

namespace Pellefen.FLUtE.Engine.Calculations
{
	/// <summary>
	/// Thish calulates the operator <b>NOT</b>. It
	/// must be implemented in any other environment, if the
	/// user adds operators or takes a sub-assembly inspirated
	/// by those calculators.
	/// </summary>
	public class OperatorIsNotCalculator : IOperatorCalculator
	{
		/// <summary>
		/// Basic parameter-less contructor for use in assemblies.
		/// </summary>
		public OperatorIsNotCalculator(){}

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
		{return 1.0 - originalDOM;}

		/// <summary>
		/// Calculates the <see cref="ActivationLevel"/>s for all output variable sets involved in this rule.
		/// <param name="activationLevels">The collection of activation levels to be completed.</param>
		/// <param name="ruleCriteria">The fuzzy rule criteria the dom is calculated for.</param>
		/// <param name="originalActivationLevel">The previous fuzzy rule criteria activation level.</param>
		/// </summary>
		public void CalculateActivationLevel(ActivationLevelCollection activationLevels, FuzzyRuleCriteria ruleCriteria, double originalActivationLevel)
		{
			// Only sets other than the criterion's own set trigger a write. A variable whose only
			// set is the named one therefore gets no activation level.
			foreach (System.Collections.Generic.KeyValuePair<string, FuzzySet> p in ruleCriteria.Variable.Sets)
			{
				if (p.Value.Name != ruleCriteria.Set.Name)
				{
					// Each other set is written under its own name, so "SPEED IS NOT stop"
					// activates every set of SPEED but stop.
					if (activationLevels[ruleCriteria.Variable.Name, p.Value.Name] != null)
						activationLevels[ruleCriteria.Variable.Name, p.Value.Name].Value = originalActivationLevel;
					else
						activationLevels.Add(new ActivationLevel(ruleCriteria.Variable.Name, p.Value.Name, originalActivationLevel));
				}
			}
		}
	}
}
