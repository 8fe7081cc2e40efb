namespace Pellefen.FLUtE.Engine.Model
{
    /// <summary>
    /// This class represents Rule Condition part of the Fuzzy Rule.
    /// </summary>
    public class FuzzyRuleCondition : FuzzyRuleBranch
    {
        // ---------------------------------------------------- constructors
        /// <summary>
        /// Internal Constructor.
        /// </summary>
        internal protected FuzzyRuleCondition()
        {
        }
    }
}
