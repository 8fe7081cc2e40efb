using Pellefen.FLUtE.Engine.Exceptions;
using Pellefen.FLUtE.Engine.Calculations;
using System.Collections.Generic;

namespace Pellefen.FLUtE.Engine.Model
{
	/// <summary>
	/// Holds a collection of <see cref="FuzzyRule"/>s.
	/// You can get either an existing <see cref="FuzzyRuleBlock"/>
	/// in a <see cref="FuzzyModel"/> or create a new one
	/// and add it to the <see cref="FuzzyModel.RuleBlocks"/> of
	/// a FuzzyModel.
	/// </summary>
	public class FuzzyRuleBlock
	{
		private string name;
		/// <summary>
		/// The name is fixed at construction because there is no setter.
		/// </summary>
		public string Name{get{return name;}}
		
		/// <summary>
		/// Gets the <see cref="FuzzyRule"/>s contained in
		/// this <see cref="FuzzyRuleBlock"/>.
		/// </summary>
		public FuzzyEntityCollection<int, FuzzyRule> Rules
		{
			get
			{
				if (rules == null)
					rules = new FuzzyEntityCollection<int, FuzzyRule>();
				return rules;
			}
		}
		
		private FuzzyEntityCollection<int, FuzzyRule> rules = null;

		/// <summary>
		/// Basic constructor.
		/// </summary>
		/// <param name="name">The name of this <see cref="FuzzyRuleBlock"/>.</param>
		public FuzzyRuleBlock(string name)
		{this.name = name;}
		
		/// <summary>
		/// Creates a new <see cref="FuzzyRule"/> with an id
		/// following those in <see cref="Rules"/>.
		/// </summary>
		/// <returns>Use this object to create a new <see cref="FuzzyRule"/>.</returns>
		public FuzzyRule AddRule()
		{return AddRule(1.0);}
		
		/// <summary>
		/// Creates a new <see cref="FuzzyRule"/> with an id
		/// following those in <see cref="Rules"/> and the given weight.
		/// </summary>
		/// <param name="weight">The weight of the rule.
		/// Must larger than 0. The neutral element is 1.</param>
		/// <returns>Use this object to create a new <see cref="FuzzyRule"/>.</returns>
		public FuzzyRule AddRule(double weight)
		{
			// The new rule is inserted into Rules, so the next AddRule call returns a new id.
			FuzzyRule rule = new FuzzyRule(GetNextRuleId(), weight);
			Rules.Add(rule.Id, rule);
			return rule;
		}
		
		/// <summary>
		/// Gets the next id from the envelopting collection of rule blocks
		/// </summary>
		/// <returns>The next available id starting with 0.</returns>
		private int  GetNextRuleId()
		{
			// Starting at -1 makes an empty block yield id 0. Ids are max plus one, so gaps are
			// not reused; for example, ids 0, 1 and 4 give 5.
			int resultId = -1;
			foreach (KeyValuePair<int, FuzzyRule> ruleIdPair in Rules)
			{
				if (ruleIdPair.Value.Id > resultId)
					resultId = ruleIdPair.Value.Id;
			}
			return resultId + 1;
		}
	}
}
