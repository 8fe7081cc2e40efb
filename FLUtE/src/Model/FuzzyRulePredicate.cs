using System;

namespace Pellefen.FLUtE.Engine.Model
{
    /// <summary>
    /// Class that represents a Predicate of a FuzzyRule
    /// </summary>
    public class FuzzyRulePredicate
    {
        public enum PredicateType
        {
            AND,
            OR
        }

        #region Class Attributtes

        /// <summary>
        /// Both collections are created on first access, so an unused predicate carries no empty
        /// dictionaries.
        /// </summary>
        private FuzzyEntityCollection<int, FuzzyRuleCriteria> criterias;
        private FuzzyEntityCollection<int, FuzzyRulePredicate> predicates;

        private PredicateType type;
        #endregion

        #region Class Propeties

        protected internal FuzzyEntityCollection<int, FuzzyRuleCriteria> Criterias
        {
            get
            {
                if (criterias == null)
                    criterias = new FuzzyEntityCollection<int, FuzzyRuleCriteria>();

                return criterias;
            }
        }

        protected internal FuzzyEntityCollection<int, FuzzyRulePredicate> Predicates
        {
            get
            {
                if (predicates == null)
                    predicates = new FuzzyEntityCollection<int, FuzzyRulePredicate>();

                return predicates;
            }
        }

        public PredicateType Type
        {
            get { return type; }
        }
        
        #endregion

        #region Constructors

        public FuzzyRulePredicate(PredicateType type)
        {
            this.type = type;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Ids come from the current count, giving 0, 1, 2 in insertion order; this holds only
        /// because nothing is ever removed.
        /// </summary>
        public void AddCriteria(FuzzyRuleCriteria criteria)
        {
            Criterias.Add(GetNextCriteriaId(), criteria);
        }

        /// <summary>
        /// Returns the new child so the caller can fill it in place.
        /// </summary>
        public FuzzyRulePredicate AddANDPredicate()
        {
            return AddPredicate(PredicateType.AND);
        }

        public FuzzyRulePredicate AddORPredicate()
        {
            return AddPredicate(PredicateType.OR);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Get the next available Id to a new Predicate
        /// </summary>
        /// <returns>Int: new Predicate ID</returns>
        private int GetNextPredicateId()
        {
            return Predicates.Count;
        }

        /// <summary>
        /// Get the next available Id to a new Criteria
        /// </summary>
        /// <returns>Int: new Criteria ID</returns>
        private int GetNextCriteriaId()
        {
            return Criterias.Count;
        }

        /// <summary>
        /// Method to add a new Predicate to FuzzyRulePredicates
        /// </summary>
        /// <param name="type">PredicateType</param>
        /// <returns>FuzzyRulePredicate: the new created Predicate</returns>
        private FuzzyRulePredicate AddPredicate(PredicateType type)
        {
            // The new predicate is stored under the next sequential Id and then returned for
            // filling.
            FuzzyRulePredicate fuzzyRulePredicate = new FuzzyRulePredicate(type);

            Predicates.Add(GetNextPredicateId(), fuzzyRulePredicate);

            return fuzzyRulePredicate;
        }
        #endregion

    }
}
