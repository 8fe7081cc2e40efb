using Pellefen.FLUtE.Engine.Exceptions;
using Pellefen.FLUtE.Engine.Calculations;

namespace Pellefen.FLUtE.Engine.Model
{
	/// <summary>
	/// Sumaryzes a Fuzzy Rule of a Rule-Block from a Fuzzy Model.
	/// A Fuzzy Rule can have more than a single rule contradition
	/// witch are foud in a FuzyRuleBlock, an also more than one action.
	/// </summary>
	public class FuzzyRule
	{
		/// <summary>
		/// Set only by the constructor; there is no setter, so a rule keeps its id for life.
		/// </summary>
		private int id;
		private double weight;
		private FuzzyRuleCondition ruleCondition;
		private FuzzyRuleAction ruleAction;

		/// <summary>
		/// Gets this <see cref="FuzzyRule"/> id.
		/// </summary>
		public int Id{get{return id;}}
		
		/// <summary>
		/// Gets and sets a rule's weight. The value 1 defines the neutral element.
		/// </summary>
		public double Weight
		{get{return weight;} set{weight = value;}}
		
		/// <summary>
		/// Gets this <see cref="FuzzyRule"/> condition.
		/// </summary>
		public FuzzyRuleCondition RuleCondition
		{
			// Both fields are set by the constructor. This getter rebuilds an empty condition only
			// if AddRuleCondition stored null, so it never returns null.
			get
			{
				if (ruleCondition == null)
					ruleCondition = new FuzzyRuleCondition();
				return ruleCondition;
			}
		}
		
		/// <summary>
		/// Gets this <see cref="FuzzyRule"/> action.
		/// </summary>
		public FuzzyRuleAction RuleAction
		{
			// Same rule as RuleCondition: an action replaced by null is rebuilt as an empty one on
			// the next read.
			get
			{
				if (ruleAction == null)
					ruleAction = new FuzzyRuleAction();
				return ruleAction;
			}
		}

		/// <summary>
		/// Protcted constructor only accessible from <see cref="FuzzyRuleBlock"/>.
		/// </summary>
		/// <param name="id">The ID of this <see cref="FuzzyRule"/>.</param>
		protected internal FuzzyRule(int id) : this(id, 1.0){}
		
		/// <summary>
		/// Protcted constructor only accessible from <see cref="FuzzyRuleBlock"/>.
		/// </summary>
		/// <param name="id">The ID of this <see cref="FuzzyRule"/>.</param>
		/// <param name="weight">The weight.</param>
		protected internal FuzzyRule(int id, double weight)
		{	
			// The weight is stored as given, with no range check.
			this.id = id;
			this.weight = weight;
			ruleAction = new FuzzyRuleAction();
			ruleCondition = new FuzzyRuleCondition();
		}
		
		#region Protected & Internal Methods
		
		/// <summary>
		/// Replaces the current rule condition with the given one.
		/// </summary>
		/// <param name="ruleCondition">The rule condition to add.</param>
		protected internal void AddRuleCondition(FuzzyRuleCondition ruleCondition)
		{this.ruleCondition = ruleCondition;}
		
		/// <summary>
		/// Replaces the current rule action with the given one.
		/// </summary>
		/// <param name="ruleAction">The rule action to add.</param>
		protected internal void AddRuleAction(FuzzyRuleAction ruleAction)
		{this.ruleAction = ruleAction;}
		
		#endregion
	}
}
