/*
 * Squares the y-value it receives, so 0.5 becomes 0.25 while 0 and 1 stay unchanged; it is one
 * IHedgeCalculator implementation.
 */
using System;

namespace Pellefen.FLUtE.Engine.Calculations
{
    public class HedgeVeryCalculator : IHedgeCalculator
    {
        #region Constructors

        public HedgeVeryCalculator()
        {

        }
        #endregion
        #region IHedgeCalculator Members

        public double CalculateHedgedYValue(double originalYValue)
        {
            return Math.Pow(originalYValue, 2);
        }
        #endregion
    }
}
