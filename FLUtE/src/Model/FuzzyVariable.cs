using System;
using System.Collections.Generic;

namespace Pellefen.FLUtE.Engine.Model
{
	/// <summary>
	/// A linguistic variable of a <see cref="FuzzyModel"/> (e.g. a
	/// temperature with the sets cold, warm and hot). An input variable
	/// holds the crisp value to fuzzyfy; an output variable receives the
	/// defuzzyfied value and its linguistic approximation.
	/// </summary>
	public class FuzzyVariable
	{
		private string name;
		/// <summary>
		/// False for a variable whose set DOMs are given directly instead of
		/// fuzzyfied from its value.
		/// </summary>
		private bool isToFuzzyfy;
		/// <summary>
		/// NaN until a value is set or calculated, and again after ClearValue.
		/// </summary>
		private double crispValue = double.NaN;
		private string linguisticApproximation = string.Empty;
		private FuzzyEntityCollection<string, FuzzySet> sets = null;

		/// <summary>
		/// Gets the variable name.
		/// </summary>
		public string Name{get{return name;}}

		/// <summary>
		/// Gets the <see cref="FuzzySet"/>s of this variable.
		/// </summary>
		public FuzzyEntityCollection<string, FuzzySet> Sets
		{
			get
			{
				if (sets == null)
					sets = new FuzzyEntityCollection<string, FuzzySet>();
				return sets;
			}
		}

		/// <summary>
		/// Gets/sets the crisp value: the input to fuzzyfy or the
		/// defuzzyfied output.
		/// </summary>
		public double Value
		{get{return crispValue;} set{crispValue = value;}}

		/// <summary>
		/// Gets/sets the crisp (real) value; the same value as <see cref="Value"/>.
		/// </summary>
		public double RealValue
		{get{return crispValue;} set{crispValue = value;}}

		/// <summary>
		/// Gets/sets the name of the set that best describes the output.
		/// </summary>
		public string LinguisticApproximation
		{get{return linguisticApproximation;} set{linguisticApproximation = value;}}

		/// <summary>
		/// Basic constructor.
		/// </summary>
		/// <param name="name">The variable name.</param>
		/// <param name="isToFuzzyfy">Whether <see cref="Fuzzyfy"/> calculates the
		/// set DOMs from the value.</param>
		public FuzzyVariable(string name, bool isToFuzzyfy)
		{
			this.name = name;
			this.isToFuzzyfy = isToFuzzyfy;
		}

		/// <summary>
		/// Sets the DOM of every set from the value through the set's
		/// membership function.
		/// </summary>
		public void Fuzzyfy()
		{
			// A variable not to fuzzyfy keeps the DOMs its sets were given.
			if (!isToFuzzyfy)
				return;
			foreach (KeyValuePair<string, FuzzySet> setPair in Sets)
				setPair.Value.Dom = setPair.Value.MembershipFunction.CalculateDOM(crispValue);
		}

		/// <summary>
		/// Clears the value, the linguistic approximation and the DOMs of
		/// all sets, so that the next calculation starts afresh.
		/// </summary>
		public void ClearValue()
		{
			// The output aggregator only raises set DOMs, so they must be cleared before an
			// output variable is calculated again.
			crispValue = double.NaN;
			linguisticApproximation = string.Empty;
			foreach (KeyValuePair<string, FuzzySet> setPair in Sets)
				setPair.Value.ClearDOM();
		}

		/// <summary>
		/// replaces the current <see cref="FuzzySet"/>s with the given ones.
		/// <param name="setCollection">The set collection to add.</param>
		/// </summary>
		protected internal void AddSets(FuzzyEntityCollection<string, FuzzySet> setCollection)
		{sets = setCollection;}
	}
}
