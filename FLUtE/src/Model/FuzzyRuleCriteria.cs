namespace Pellefen.FLUtE.Engine.Model
{
    /// <summary>
    /// This class represents criteria used within <see cref="FuzzyRulePredicate"/> expressed as: Variable, Set, Operator, Hedge
    /// </summary>
    public class FuzzyRuleCriteria
    {
        private FuzzyVariable variable;
        private FuzzySet set;
        private FuzzyCriteriaOperator criteriaOperator;
        private FuzzyCriteriaHedge hedge;


        // ------------------------------------------------------- properties
        /// <summary>
        /// <see cref="FuzzyVariable"/> which this <see cref="FuzzyRuleCriteria"/> represents.
        /// </summary>
        internal protected FuzzyVariable Variable
        {
            get { return variable; }
        }


        /// <summary>
        /// <see cref="FuzzyCriteriaOperator"/> used in this <see cref="FuzzyRuleCriteria"/>.
        /// </summary>
        internal protected FuzzyCriteriaOperator CriteriaOperator
        {
            get { return criteriaOperator; }
        }


        /// <summary>
        /// <see cref="FuzzyCriteriaHedge"/> used in this <see cref="FuzzyRuleCriteria"/>.
        /// </summary>
        internal protected FuzzyCriteriaHedge Hedge
        {
            get { return hedge; }
        }

        /// <summary>
        /// The set whose Dom this criteria reads; it is paired with Variable's name to key
        /// activation levels.
        /// </summary>
        internal protected FuzzySet Set
        {
            get { return set; }
        }


        // ----------------------------------------------------- constructors
        /// <summary>
        /// Protected constructor which instantiates a default FuzzyRuleCriteria from a given attributes.
        /// Creates default <see cref="FuzzyCriteriaOperator"/> and <see cref="FuzzyCriteriaHedge"/>.
        /// </summary>
        /// <param name="variable"><see cref="FuzzyVariable"/> which this <see cref="FuzzyRuleCriteria"/> represents.</param>
        /// <param name="set"><see cref="FuzzySet"/> from <see cref="FuzzyVariable"/> which this <see cref="FuzzyRuleCriteria"/> represents.</param>
        public FuzzyRuleCriteria(FuzzyVariable variable, FuzzySet set)
            : this(variable, set, FuzzyCriteriaOperator.GetDefaultOperator(), FuzzyCriteriaHedge.GetDefaultHedge()) { }


        /// <summary>
        /// Protected constructor which instantiates a complete FuzzyRuleCriteria from a given attributes.
        /// </summary>
        /// <param name="variable"><see cref="FuzzyVariable"/> which this <see cref="FuzzyRuleCriteria"/> represents.</param>
        /// <param name="set"><see cref="FuzzySet"/> which this <see cref="FuzzyRuleCriteria"/> represents.</param>
        /// <param name="criteriaOperator">Instance of <see cref="FuzzyCriteriaOperator"/>.</param>
        /// <param name="hedge">Instance of <see cref="FuzzyCriteriaHedge"/>.</param>
        public FuzzyRuleCriteria(FuzzyVariable variable, FuzzySet set, FuzzyCriteriaOperator criteriaOperator, FuzzyCriteriaHedge hedge)
        {
            // No null checks here; a null variable or set fails later when activation keys or
            // degrees are read.
            this.variable = variable;
            this.set = set;
            this.criteriaOperator = criteriaOperator;
            this.hedge = hedge;
        }
    }
}
