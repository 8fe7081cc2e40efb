/*
 * Contract mapping one original y-value to its hedged y-value.
 */
namespace Pellefen.FLUtE.Engine.Calculations
{
    public interface IHedgeCalculator
    {
        double CalculateHedgedYValue(double originalYValue);
    }
}
