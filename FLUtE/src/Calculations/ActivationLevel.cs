using Pellefen.FLUtE.Engine.Model;

namespace Pellefen.FLUtE.Engine.Calculations
{
	/// <summary>
	/// Holds the activation level of a single set
	/// of an output variable.
	/// </summary>
	public class ActivationLevel
	{
		/// <summary>
		/// An entry is identified only by variable and set names. NaN in the value means "not
		/// computed yet", as set by the two-argument constructor and by ClearValue.
		/// </summary>
		private string variableName;
		private string setName;
		private double activationLevel;

		/// <summary>
		/// Gets the name of the variable.
		/// </summary>
		public string VariableName{get{return variableName;}}

		/// <summary>
		/// Gets the name of the set.
		/// </summary>
		public string SetName{get{return setName;}}

		/// <summary>
		/// Gets and sets the activation level value.
		/// </summary>
		public double Value
		{get{return activationLevel;} set{activationLevel = value;}}

		/// <summary>
		/// Creates an activation level with the initial value NaN.
		/// </summary>
		/// <param name="variableName">The name of the variable.</param>
		/// <param name="setName">The name of the set.</param>
		public ActivationLevel(string variableName, string setName) : this(variableName, setName, double.NaN){}

		/// <summary>
		/// Creates an activation level for the variable and set of the given criteria.
		/// </summary>
		/// <param name="ruleCriteria">The fuzzy rule criteria naming variable and set.</param>
		/// <param name="activationLevel">The activation level value.</param>
		public ActivationLevel(FuzzyRuleCriteria ruleCriteria, double activationLevel) : this(ruleCriteria.Variable.Name, ruleCriteria.Set.Name, activationLevel){}

		/// <summary>
		/// Creates an activation level with the given value.
		/// </summary>
		/// <param name="variableName">The name of the variable.</param>
		/// <param name="setName">The name of the set.</param>
		/// <param name="activationLevel">The activation level value.</param>
		public ActivationLevel(string variableName, string setName, double activationLevel)
		{
			this.variableName = variableName;
			this.setName = setName;
			// The value is stored as given, with no range check, so callers decide whether NaN, 0
			// or values above 1 are allowed.
			this.activationLevel = activationLevel;
		}

		/// <summary>
		/// Resets the activation level value to NaN.
		/// </summary>
		public void ClearValue()
		{activationLevel = double.NaN;}
	}
}
