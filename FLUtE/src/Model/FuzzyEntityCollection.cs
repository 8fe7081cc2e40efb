using System;
using System.Collections;
using System.Collections.Generic;

namespace Pellefen.FLUtE.Engine.Model
{
    /// <summary>
    /// Generic class to implement a Dictionary of FuzzyModel Entity (FuzzyVariable, FuzzyRule, etc)
    /// </summary>
    /// <typeparam name="TKey">Type of the Key</typeparam>
    /// <typeparam name="TValue">Type of the Value</typeparam>
    public class FuzzyEntityCollection<TKey, TValue> : Dictionary<TKey, TValue>
    {
        /// <summary>
        /// Create a FuzzyEntityCollection
        /// </summary>
        protected internal FuzzyEntityCollection()
        {

        }

        /// <summary>
        /// Create a FuzzyEntityCollection
        /// </summary>
        /// <param name="capacity">Initial num</param>
        protected internal FuzzyEntityCollection(int capacity)
            : base(capacity)
        {

        }

        /// <summary>
        /// Get the entity in a specific postition in the FuzzyEntityCollection
        /// </summary>
        public TValue GetEntityAt(int index)
        {
            // Index is 1-based: index 1 gives the first entry in key enumeration order. Out of
            // range, including 0, returns default(TValue).
            TValue entity = default(TValue);

            IEnumerator<TKey> enumerator = (IEnumerator<TKey>)Keys.GetEnumerator();
            // Every key is walked even after a match, so the cost is linear in the collection
            // size.
            for (int i = 1; enumerator.MoveNext(); i++)
                if (i == index) entity = this[enumerator.Current];

            return entity;
        }
    }
}
