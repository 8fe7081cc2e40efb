using System;

namespace Pellefen.FLUtE.Engine.Model
{
    /// <summary>
    /// This class represents predicate branch of the fuzzy rule. There are two possible branches:
    /// - rule condition
    /// - rule action
    /// Each of two branches can have its own predicate tree.
    /// </summary>
    public abstract class FuzzyRuleBranch
    {
        protected FuzzyRulePredicate rootPredicate;

        // -------------------------------------------------------- properties
        /// <summary>
        /// Root Predicate of this FuzzyRuleBranch. If one is not stated (i.e. set before) it is instantiated and set.
        /// To turn back to AND branch predicate set type to <see cref="FuzzyRulePredicate.PredicateType.AND"/>.
        /// </summary>
        public FuzzyRulePredicate RootPredicate
        {
            get
            {
                // Lazily created as AND, so a branch never exposes a null root predicate.
                if (rootPredicate == null) rootPredicate = new FuzzyRulePredicate(FuzzyRulePredicate.PredicateType.AND);
                return this.rootPredicate;
            }
        }


        // ----------------------------------------------------- constructors
        /// <summary>
        /// Protected constructor.
        /// </summary>
        protected FuzzyRuleBranch()
        {
        }


        // ---------------------------------------------------- public methods
        /// <summary>
        /// Adds AND predicate to the rule condition.
        /// </summary>
        public void AddANDRootPredicate()
        {
            // Replaces any existing root, discarding all its criteria and subpredicates.
            this.rootPredicate = new FuzzyRulePredicate(FuzzyRulePredicate.PredicateType.AND);
        }
    }
}
