namespace Pellefen.FLUtE.Engine.Calculations
{
    /// <summary>
    /// This class represents operation associated with calculation of
    /// linguistic {@link Hedge} type None value, and applying the value
    /// to provided Y axis value.
    /// </summary>
    public class HedgeNoneCalculator : IHedgeCalculator
    {
        // ----------------------------------------------------  constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public HedgeNoneCalculator()
        {
        }


        /// <summary>
        /// Applies the linguistic {@link Hedge} type None value, selected for the
        /// current Y axes value and returns altered Y value.
        /// </summary>
        /// <param name="originalYValue">Original try value</param>
        /// <returns>Y axes value to Y axis.</returns>
        public double CalculateHedgedYValue(double originalYValue)
        {
            // Identity hedge: the membership degree passes through unchanged, so a criterion with
            // no hedge keeps the exact degree its set produced.
            return originalYValue;
        }
    }
}
