using Pellefen.FLUtE.Engine.Exceptions;
using Pellefen.FLUtE.Engine.Calculations;

namespace Pellefen.FLUtE.Engine.Model
{
	/// <summary>
	/// This is the THEN branch of a FuzzyRule. AddORRootPredicate replaces any existing root
	/// predicate with a new OR predicate.
	/// </summary>
	public class FuzzyRuleAction : FuzzyRuleBranch
	{
		/// <summary>
		/// Protected constructor only accessible from engine.
		/// </summary>
		protected internal FuzzyRuleAction(){}
		
		/// <summary>
		/// Adds an OR <see cref="FuzzyRulePredicate"/> as the root
		/// predicated of this branch.
		/// </summary>
		public void AddORRootPredicate()
		{rootPredicate = new FuzzyRulePredicate(FuzzyRulePredicate.PredicateType.OR);}
	}
}
