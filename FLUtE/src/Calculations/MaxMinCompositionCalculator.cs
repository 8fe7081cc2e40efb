using Pellefen.FLUtE.Engine.Exceptions;
using Pellefen.FLUtE.Engine.Model;

namespace Pellefen.FLUtE.Engine.Calculations
{
    /// <summary>
    /// This class represents calculator for Max-Min method, which is the default one for {@link FuzzyRule} 
    /// composition operation. More details on methods may be found in FRIL manual on pages 27-30 and
    /// <see href="http://www.csee.umbc.edu/help/fuzzy/chapter5.html"/> 
    /// </summary>
    public class MaxMinCompositionCalculator : ICompositionCalculator
    {
        // ----------------------------------------------------  constructors
        /// <summary>
        /// Default constructor..
        /// </summary>
        public MaxMinCompositionCalculator()
        {
        }


        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public double Compose(FuzzyRulePredicate.PredicateType predicateType, double[] values)
        {
            // AND takes the minimum and every other predicate type falls through to the maximum,
            // so an unrecognised type behaves as OR.
            if (predicateType == FuzzyRulePredicate.PredicateType.AND) return CalculateMin(values);
            return CalculateMax(values);
        }

        /// <summary>
        /// Starting from 0.0 means an empty array yields 0 rather than failing, and negative values
        /// are never returned; degrees are expected in 0..1.
        /// </summary>
        private double CalculateMax(double[] valArray)
        {
            double max = 0.0;
            for (int i = 0; i < valArray.Length; i++) if (valArray[i] > max) max = valArray[i];
            return max;
        }

        /// <summary>
        /// Seeded from the first element, so an empty array throws IndexOutOfRangeException; an AND
        /// predicate must hold at least one criterion or subpredicate.
        /// </summary>
        private double CalculateMin(double[] valArray)
        {
            double min = valArray[0];
            for (int i = 1; i < valArray.Length; i++) if (valArray[i] < min) min = valArray[i];
            return min;
        }
    }
}
