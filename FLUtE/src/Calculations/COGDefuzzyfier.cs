using System;
using System.Collections.Generic;
using Pellefen.FLUtE.Engine.Model;

namespace Pellefen.FLUtE.Engine.Calculations
{
	/// <summary>
	/// Thish class defines a simple Defuzzyfier that is based on the Center
	/// of Gravity (COG) approach. Each of the <see cref="FuzzySet"/>s related
	/// to the <see cref="FuzzyVariable"/> that is to defuzzyfy has a DOM and a
	/// single COG-Value set as a Parameter k1 for Singletons or calculated by
	/// the <see cref="FuzzyMembershipFunction"/> when building the model. With
	/// help of these values the sum of weightened COG-Values and the weights
	/// is calculated to get the hard defuzzyed output value.
	/// </summary>
	public class COGDefuzzyfier : IDefuzzyfier
	{
		/// <summary>
		/// Basic contructor for use in assemblies.
		/// </summary>
		public COGDefuzzyfier(){}
		
		/// <summary>
		/// Implementing of the <see cref="IDefuzzyfier"/>.
		/// </summary>
		/// <param name="outputVariable">The <see cref="FuzzyVariable"/> to defuzzyfy.</param>
		public void Defuzzyfy(FuzzyVariable outputVariable)
		{
			double sumActDomCog = 0.0;
			double sumActDom = 0.0;
			double result = double.NaN;
			foreach (KeyValuePair<string,FuzzySet> variableSetPair in
				outputVariable.Sets)
			{
				FuzzySet set = variableSetPair.Value;
				double dom = set.Dom;
				double cog = 0.0;
				// A singleton contributes its Singleton position. Every other shape contributes
				// the COG already computed for its membership function.
				if (set.MembershipFunction.Type == FuzzyMembershipFunction.MembershipFunctionType.Singleton)
					cog = set.MembershipFunction.Singleton;
				else
					cog = set.MembershipFunction.COG;

				sumActDomCog += cog * dom;
				sumActDom += dom;
			}
			// With no sets, or all DOMs zero, the result is 0 instead of dividing by zero. A NaN
			// DOM makes the sum NaN, so the result is NaN. For example, DOM 0.2 at COG 10 and DOM
			// 0.6 at COG 30 give 20 / 0.8 = 25.
			if (sumActDom==0.0)
				result = 0.0;
			else
				result = sumActDomCog / sumActDom;

			outputVariable.Value = result;
		}
	}
}
