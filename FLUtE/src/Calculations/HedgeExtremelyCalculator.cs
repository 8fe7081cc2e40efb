using System;

namespace Pellefen.FLUtE.Engine.Calculations
{
	/// <summary>
	/// Thish calulates the hedge <b>EXTREMELY</b>. It
	/// must be implemented in any other environment, if the
	/// user adds hedges, extends the deceleratin hedges or takes
	/// updown-hedges or something inspirated by those calculators.
	/// Updown-hedges are not allowed to change the support!
	/// </summary>
	public class HedgeExtremelyCalculator : IHedgeCalculator
	{
		/// <summary>
		/// Basic parameter-less contructor for use in assemblies.
		/// </summary>
		public HedgeExtremelyCalculator(){}
		
		/// <summary>
		/// Calculates the Value of y in order to calculate
		/// the new DOM. 
		/// </summary>
		/// <param name="originalYValue">The old y-value.</param>
		/// <returns>The new y-value according to this hedge.</returns>
		public double CalculateHedgedYValue(double originalYValue)
		{return Math.Pow(originalYValue, 3);}
	}
}
