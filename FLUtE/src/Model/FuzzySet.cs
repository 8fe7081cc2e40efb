using System;
using Pellefen.FLUtE.Engine.Exceptions;
using Pellefen.FLUtE.Engine.Calculations;

namespace Pellefen.FLUtE.Engine.Model
{
	/// <summary>
	/// A fuzzy set of a <see cref="FuzzyVariable"/> (e.g. cold of a
	/// temperature). It holds its <see cref="FuzzyMembershipFunction"/>
	/// and the degree of membership (DOM) found by fuzzyfication or,
	/// for output variables, by the output aggregation.
	/// </summary>
	public class FuzzySet
	{
		private string name;
		private double dom = 0.0;
		private FuzzyMembershipFunction membershipFunction = null;

		/// <summary>
		/// Gets the set name.
		/// </summary>
		public string Name{get{return name;}}

		/// <summary>
		/// Gets/sets the degree of membership of this set. It starts at 0.
		/// </summary>
		public double Dom
		{get{return dom;} set{dom = value;}}

		/// <summary>
		/// Gets/sets the membership function of this set.
		/// </summary>
		public FuzzyMembershipFunction MembershipFunction
		{get{return membershipFunction;} set{membershipFunction = value;}}

		/// <summary>
		/// Basic constructor.
		/// </summary>
		/// <param name="name">The set name.</param>
		public FuzzySet(string name){this.name = name;}

		/// <summary>
		/// Resets the degree of membership to 0.
		/// </summary>
		public void ClearDOM()
		{dom = 0.0;}

		/// <summary>
		/// Builds the membership function of this set by applying a hedge
		/// to another membership function.
		/// </summary>
		/// <param name="membershipFunctionName">The name of the new membership function.</param>
		/// <param name="hedgingPrecision">The number of steps the original is sampled in.</param>
		/// <param name="hedge">The hedge to apply.</param>
		/// <param name="originalMembershipFunction">The membership function to hedge.</param>
		public void CalculateHedgedMembershipFunction(string membershipFunctionName, int hedgingPrecision, FuzzyCriteriaHedge hedge, FuzzyMembershipFunction originalMembershipFunction)
		{
			// A singleton keeps its position: every hedge leaves the degrees 0 and 1 as they are.
			if (originalMembershipFunction.Type == FuzzyMembershipFunction.MembershipFunctionType.Singleton)
			{
				membershipFunction = new FuzzyMembershipFunction(membershipFunctionName, FuzzyMembershipFunction.MembershipFunctionType.Singleton);
				membershipFunction.Points = originalMembershipFunction.Points;
				return;
			}
			// The original is sampled in equal steps from its first to its last point, e.g.
			// precision 10 over 0..100 gives the points 0, 10, ..., 100, each with its hedged
			// degree.
			double[][] originalPoints = originalMembershipFunction.Points;
			double minX = originalPoints[0][0];
			double maxX = originalPoints[originalPoints.Length-1][0];
			IHedgeCalculator calculator = hedge.HedgeCalculator;
			double[][] hedgedPoints = new double[hedgingPrecision+1][];
			for (int i = 0; i <= hedgingPrecision; i++)
			{
				double x = minX + (maxX - minX) * i / hedgingPrecision;
				hedgedPoints[i] = new double[] {x, calculator.CalculateHedgedYValue(originalMembershipFunction.CalculateDOM(x))};
			}
			membershipFunction = new FuzzyMembershipFunction(membershipFunctionName, FuzzyMembershipFunction.MembershipFunctionType.SetOfPoints);
			membershipFunction.Points = hedgedPoints;
		}
	}
}
