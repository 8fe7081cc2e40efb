using System;

namespace Pellefen.FLUtE.Engine.Calculations
{
    /// <summary>
    /// This class represents operation associated with calculation of
    /// linguistic {@link Hedge} type Somewhat value, and applying the result
    /// to provided Y axis value.
    /// </summary>
    public class HedgeSomewhatCalculator : IHedgeCalculator
    {
        // ----------------------------------------------------  constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public HedgeSomewhatCalculator()
        {
        }


        /// <summary>
        /// Applies the linguistic {@link Hedge} type Somewhat value, selected for the
        /// current Y axes value and returns altered Y value.
        /// </summary>
        /// <param name="originalYValue">Original try value</param>
        /// <returns>Y axes value to Y axis.</returns>
        public double CalculateHedgedYValue(double originalYValue)
        {
            // Alpha = 0.3333333333
            return Math.Pow(originalYValue, 1.0 / 3.0);
        }
    }
}
