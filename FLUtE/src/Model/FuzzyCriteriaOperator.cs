using System;
using Pellefen.FLUtE.Engine.Exceptions;
using Pellefen.FLUtE.Engine.Calculations;

namespace Pellefen.FLUtE.Engine.Model
{
	/// <summary>
	/// Defines a Criteria Operator (e.g. IS or IS NOT)
	/// and the calculator assigned to it. The criteria
	/// operators are defined within the current
	/// Fuzzy Model and can be extended by the user.
	/// </summary>
	public class FuzzyCriteriaOperator
	{
		private string name;

		/// <summary>
		/// Gets the criteria operator name.
		/// </summary>
		public string Name{get{return name;}}

		/// <summary>
		/// Gets/sets the full qualified name of the class
		/// of the calculations assigned to this operator.
		/// </summary>
		public string CalculatorClassName
		{get{return calculatorClassName;} set{calculatorClassName = value; operatorCalculator = null;}}

		/// <summary>
		/// Gets/sets the assembly name of the class
		/// of the calculations assigned to this operator.
		/// </summary>
		public string CalculatorAssemblyName
		{get{return calculatorAssemblyName;} set{calculatorAssemblyName = value; operatorCalculator = null;}}

		/// <summary>
		/// Gets the calculation assigned to this operator.
		/// </summary>
		public IOperatorCalculator OperatorCalculator
		{
			get
			{
				// The calculator is created once and cached. Setting either name resets the cache
				// so the next read reloads it. An empty class name returns null without trying to
				// load anything.
				if ((operatorCalculator==null) && (calculatorClassName != String.Empty))
				{
					try
					{
						// CreateInstance returns an ObjectHandle, and Unwrap yields the object.
						// The cast throws InvalidCastException if the type does not implement
						// IOperatorCalculator.
						operatorCalculator = (IOperatorCalculator)Activator.CreateInstance(calculatorAssemblyName, calculatorClassName).Unwrap();
					}
					catch (TypeLoadException ex)
					{
						// Only TypeLoadException is wrapped; any other failure from CreateInstance
						// reaches the caller unchanged.
						throw new FLUtEException(ex.Message, ex);
					}
				}
				return operatorCalculator;
			}
		}
		
		private string calculatorClassName = string.Empty;
		private string calculatorAssemblyName = string.Empty;
		private IOperatorCalculator operatorCalculator = null;
		
		/// <summary>
		/// Basic constructor.
		/// </summary>
		/// <param name="name">The criteria operator name.</param>
		public FuzzyCriteriaOperator(string name){this.name = name;}
		
		/// <summary>
		/// Gets the default criteria operator.
		/// </summary>
		/// <returns>The default criteria operator.</returns>
		protected internal static FuzzyCriteriaOperator GetDefaultOperator()
		{
			// The default "IS" operator is bound to OperatorIsCalculator, which returns the DOM
			// unchanged.
			FuzzyCriteriaOperator result = new FuzzyCriteriaOperator("IS");
			result.CalculatorClassName = "Pellefen.FLUtE.Engine.Calculations.OperatorIsCalculator";
			result.CalculatorAssemblyName = "FLUtE";
			return result;
		}
	}
}
