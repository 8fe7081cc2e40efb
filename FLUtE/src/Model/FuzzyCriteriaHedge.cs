using System;
using Pellefen.FLUtE.Engine.Exceptions;
using Pellefen.FLUtE.Engine.Calculations;

namespace Pellefen.FLUtE.Engine.Model
{
	/// <summary>
	/// Defines a Criteria Hedge (e.g. VERY or SOMEWHAT)
	/// and the calculator assigned to it. The criteria
	/// hedges are defined within the current
	/// Fuzzy Model and can be extended by the user.
	/// </summary>
	public class FuzzyCriteriaHedge
	{
		private string name;

		/// <summary>
		/// Gets the criteria hedge name.
		/// </summary>
		public string Name{get{return name;}}

		/// <summary>
		/// Gets/sets the full qualified name of the class
		/// of the calculations assigned to this hedge.
		/// </summary>
		public string CalculatorClassName
		{get{return calculatorClassName;} set{calculatorClassName = value; hedgeCalculator = null;}}

		/// <summary>
		/// Gets/sets the assembly name of the class
		/// of the calculations assigned to this hedge.
		/// </summary>
		public string CalculatorAssemblyName
		{get{return calculatorAssemblyName;} set{calculatorAssemblyName = value; hedgeCalculator = null;}}

		/// <summary>
		/// Gets the calculation assigned to this hedge.
		/// </summary>
		public IHedgeCalculator HedgeCalculator
		{
			get
			{
				// Created once and cached like the operator calculator; setting either name
				// resets the cache and an empty class name returns null.
				if ((hedgeCalculator==null) && (calculatorClassName != String.Empty))
				{
					try
					{
						hedgeCalculator = (IHedgeCalculator)Activator.CreateInstance(calculatorAssemblyName, calculatorClassName).Unwrap();
					}
					catch (TypeLoadException ex)
					{
						throw new FLUtEException(ex.Message, ex);
					}
				}
				return hedgeCalculator;
			}
		}
		
		private string calculatorClassName = string.Empty;
		private string calculatorAssemblyName = string.Empty;
		private IHedgeCalculator hedgeCalculator = null;
		
		/// <summary>
		/// Basic constructor.
		/// </summary>
		/// <param name="name">The criteria hedge name.</param>
		public FuzzyCriteriaHedge(string name){this.name = name;}
		
		/// <summary>
		/// Gets the default criteria hedge.
		/// </summary>
		/// <returns>The default criteria hedge.</returns>
		protected internal static FuzzyCriteriaHedge GetDefaultHedge()
		{
			// The default "None" hedge is bound to HedgeNoneCalculator, which returns the degree
			// unchanged.
			FuzzyCriteriaHedge result = new FuzzyCriteriaHedge("None");
			result.CalculatorClassName = "Pellefen.FLUtE.Engine.Calculations.HedgeNoneCalculator";
			result.CalculatorAssemblyName = "FLUtE";
			return result;
		}
	}
}
