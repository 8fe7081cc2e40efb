using System;

namespace Pellefen.FLUtE.Engine.Model
{
	/// <summary>
	/// Defines the shape of a <see cref="FuzzySet"/>: either a set of
	/// points (x, degree) joined by straight lines, or a singleton
	/// at a single x. Membership functions are defined within the
	/// current Fuzzy Model and shared by name between the sets.
	/// </summary>
	public class FuzzyMembershipFunction
	{
		/// <summary>
		/// The shapes a membership function can take.
		/// </summary>
		public enum MembershipFunctionType
		{
			/// <summary>Points (x, degree) joined by straight lines.</summary>
			SetOfPoints,
			/// <summary>Degree 1 at a single x, 0 elsewhere.</summary>
			Singleton
		}

		private string name;
		private MembershipFunctionType type;
		/// <summary>
		/// Each entry is {x, degree}, in ascending x. A singleton keeps its position in
		/// points[0][0].
		/// </summary>
		private double[][] points;

		/// <summary>
		/// Gets the membership function name.
		/// </summary>
		public string Name{get{return name;}}

		/// <summary>
		/// Gets the type of this membership function.
		/// </summary>
		public MembershipFunctionType Type{get{return type;}}

		/// <summary>
		/// Gets/sets the points {x, degree} of this membership function.
		/// </summary>
		public double[][] Points
		{get{return points;} set{points = value;}}

		/// <summary>
		/// Gets the position of a singleton.
		/// </summary>
		public double Singleton{get{return points[0][0];}}

		/// <summary>
		/// Gets the center of gravity (COG) of this membership function,
		/// calculated from its points each time it is read.
		/// </summary>
		public double COG
		{
			get
			{
				if (type == MembershipFunctionType.Singleton)
					return Singleton;
				// Each segment adds its trapezoid's area and moment; e.g. (0,0) (1,1) gives area
				// 0.5, moment 1/3 and COG 2/3.
				double area = 0.0;
				double moment = 0.0;
				for (int i = 1; i < points.Length; i++)
				{
					double x0 = points[i-1][0], y0 = points[i-1][1];
					double x1 = points[i][0], y1 = points[i][1];
					area += (x1 - x0) * (y0 + y1) / 2.0;
					moment += (x1 - x0) * (x0 * (2.0 * y0 + y1) + x1 * (y0 + 2.0 * y1)) / 6.0;
				}
				// A shape without area has its COG in the middle of its points.
				if (area == 0.0)
					return (points[0][0] + points[points.Length-1][0]) / 2.0;
				return moment / area;
			}
		}

		/// <summary>
		/// Basic constructor.
		/// </summary>
		/// <param name="name">The membership function name.</param>
		/// <param name="type">The shape of the membership function.</param>
		public FuzzyMembershipFunction(string name, MembershipFunctionType type)
		{
			this.name = name;
			this.type = type;
		}

		/// <summary>
		/// Calculates the degree of membership of a crisp value.
		/// </summary>
		/// <param name="crispValue">The crisp value.</param>
		/// <returns>The degree of membership, read on the line between the
		/// two points around the value.</returns>
		protected internal double CalculateDOM(double crispValue)
		{
			if (type == MembershipFunctionType.Singleton)
				return (crispValue == Singleton) ? 1.0 : 0.0;
			// Beyond the first or last point the end point's degree holds, so a shoulder such as
			// (25,0) (34,1) (50,1) gives 1 for any value above 50.
			int last = points.Length - 1;
			if (crispValue <= points[0][0])
				return points[0][1];
			if (crispValue >= points[last][0])
				return points[last][1];
			for (int i = 1; i <= last; i++)
			{
				if (crispValue <= points[i][0])
				{
					double x0 = points[i-1][0], y0 = points[i-1][1];
					return y0 + (points[i][1] - y0) * (crispValue - x0) / (points[i][0] - x0);
				}
			}
			// Only NaN gets here, since it compares false with every point.
			return 0.0;
		}
	}
}
