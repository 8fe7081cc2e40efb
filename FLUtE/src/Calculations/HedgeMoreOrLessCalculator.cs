using System;

namespace Pellefen.FLUtE.Engine.Calculations
{
    /// <summary>
    /// This class represents operation associated with calculation of
    /// linguistic {@link Hedge} type MoreOrLess value, and applying the result
    /// to provided Y axis value.
    /// </summary>
    public class HedgeMoreOrLessCalculator : IHedgeCalculator
    {
        // ----------------------------------------------------  constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public HedgeMoreOrLessCalculator()
        {
        }
        

        /// <summary>
        /// Applies the linguistic {@link Hedge} type MoreOrLess value, selected for the
        /// current Y axes value and returns altered Y value.
        /// </summary>
        /// <param name="originalYValue">Original try value</param>
        /// <returns>Y axes value to Y axis.</returns>
        public double CalculateHedgedYValue(double originalYValue)
        {
            // Alpha = 0.5
            return System.Math.Pow(originalYValue, 0.5);
        }
    }
}
