using System;
using Pellefen.FLUtE.Engine.Model;

namespace Pellefen.FLUtE.Engine.Calculations
{
	/// <summary>
	/// Thish calulates the hedge <b>PLUS</b>. It
	/// must be implemented in any other environment, if the
	/// user adds hedges, extends the deceleratin hedges or takes
	/// updown-hedges or something inspirated by those calculators.
	/// </summary>
	public class HedgePlusCalculator : IHedgeCalculator
	{
		/// <summary>
		/// Basic parameter-less contructor for use in assemblies.
		/// </summary>
		public HedgePlusCalculator(){}

		/// <summary>
		/// Calculates the Value of y in order to calculate
		/// the new DOM. 
		/// </summary>
		/// <param name="originalYValue">The old y-value.</param>
		/// <returns>The new y-value according to this hedge.</returns>
		public double CalculateHedgedYValue(double originalYValue)
		{return Math.Pow(originalYValue, 1.25);}
	}
}
