using System;
using System.Collections;
using Pellefen.FLUtE.Engine.Exceptions;
using Pellefen.FLUtE.Engine.Model;

namespace Pellefen.FLUtE.Engine.Calculations
{
    /// <summary>
    /// This class represents collection of <see cref="ActivationLevel"/>s for 
    /// each <see cref="FuzzyRuleCriteria"/> set.
    /// </summary>
    public class ActivationLevelCollection : IDictionary
    {
        /// <summary>
        /// Keys are strings of variable name, a tab, then set name; names containing a tab could
        /// collide.
        /// </summary>
        private Hashtable activationLevels;


        // ----------------------------------------------------  constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ActivationLevelCollection()
        {
            activationLevels = new Hashtable();
        }


        // ------------------------------------------------------- properties
        /// <summary>
        /// Gets ActivationLevel assigned to the specified criteria in the collection.
        /// </summary>
        /// <param name="criteria"><see cref="FuzzyRuleCriteria"/> for which to retrieve activation level.</param>
        public ActivationLevel this[FuzzyRuleCriteria criteria]
        {
            get { return this[criteria.Variable.Name, criteria.Set.Name]; }
            set { this[criteria.Variable.Name, criteria.Set.Name] = value; }
        }


        /// <summary>
        /// Gets ActivationLevel assigned to the specified variable and set in the collection.
        /// </summary>
        /// <param name="variableName"><see cref="FuzzyVariable"/> belonging to corresponding criteria</param>
        /// <param name="setName"><see cref="FuzzySet"/> belonging to corresponding criteria</param>
        public ActivationLevel this[String variableName, String setName]
        {
            get
            {
                // Same key format as Add and Contains; all three must stay in step or lookups
                // miss.
                String key = String.Format("{0}\t{1}", variableName, setName);
                return (ActivationLevel)this[key];
            }
            set
            {
                String key = String.Format("{0}\t{1}", variableName, setName);
                // The indexer setter adds or replaces, unlike Add, which throws on an existing
                // key.
                this[key] = value;
            }
        }


        // --------------------------------------------------  public methods
        /// <summary>
        /// Adds an <see cref="ActivationLevel"/> to this ActivationLevelCollection.
        /// </summary>
        /// <param name="activationLevel">activation level to add.</param>
        public void Add(ActivationLevel activationLevel)
        {
            String key = String.Format("{0}\t{1}", activationLevel.VariableName, activationLevel.SetName);
            // Throws ArgumentException if the same variable and set pair is already present.
            Add(key, activationLevel);
        }


        /// <summary>
        /// Sets related <see cref="ActivationLevel"/> as cleared.
        /// </summary>
        public void ClearValues()
        {
            IEnumerator actLevelIter = activationLevels.Values.GetEnumerator();
            while(actLevelIter.MoveNext())
            {
                ActivationLevel activationLevel = (ActivationLevel)actLevelIter.Current;
                // Clears each level in place but keeps the entries, unlike Clear, which removes
                // them.
                activationLevel.ClearValue();
            }
        }


        /// <summary>
        /// Indicates whether this Collection contains Activation Level related to specified Rule Criteria.
        /// </summary>
        /// <param name="ruleCriteria">Rule criteria.</param>
        public bool Contains(FuzzyRuleCriteria ruleCriteria)
        {
            String key = String.Format("{0}\t{1}", ruleCriteria.Variable.Name, ruleCriteria.Set.Name);
            return (activationLevels.Contains(key));
        }


        // ------------------------------------------------- IDictionary
        /// <summary>
        /// Adds an element with the specified key and value to the collection.
        /// </summary>
        /// <param name="key">key of element to add.</param>
        /// <param name="value">value of element to add.</param>
        public void Add(Object key, Object value)
        {
            // Only ActivationLevel values are accepted, keeping the casts in callers valid.
            if (value is ActivationLevel) activationLevels.Add(key, value);
            else throw new FLUtEException("Object type not supported for ActivationLevelCollection collection.");
        }


        /// <summary>
        /// Removes all elements from the collection.
        /// </summary>
        public void Clear()
        {
            activationLevels.Clear();
        }


        /// <summary>
        /// Indicates whether this collection contains Activation Level for given key.
        /// </summary>
        /// <param name="key">Activation Level key.</param>
        /// <returns>True if collection contains Activation Level Collection for given key.</returns>
        public bool Contains(Object key)
        {
            return activationLevels.Contains(key);
        }

        /// <summary>
        /// Returns an IDictionaryEnumerator for this collection.
        /// </summary>
        /// <returns>IDictionaryEnumerator for this collection.</returns>
        public IDictionaryEnumerator GetEnumerator()
        {
            return activationLevels.GetEnumerator();
        }

        /// <summary>
        /// Indicates whether this collection has a fixed size.
        /// </summary>
        public bool IsFixedSize
        {
            get { return activationLevels.IsFixedSize; }
        }

        /// <summary>
        /// Indicates whether this collection is read-only.
        /// </summary>
        public bool IsReadOnly
        {
            get { return activationLevels.IsReadOnly; }
        }

        /// <summary>
        /// Returns an ICollection of all this collection's keys.
        /// </summary>
        public ICollection Keys
        {
            get { return activationLevels.Keys; }
        }

        /// <summary>
        /// Removes an element with specified key from the collection.
        /// </summary>
        /// <param name="key">key of element to remove.</param>
        public void Remove(Object key)
        {
            activationLevels.Remove(key);
        }

        /// <summary>
        /// Returns an ICollection of all this collection's values.
        /// </summary>
        public ICollection Values
        {
            get { return activationLevels.Values; }
        }

        /// <summary>
        /// Gets or sets the element with the specified key
        /// </summary>
        /// <param name="key">key of element to get or set.</param>
        /// <returns>Object with the specified key.</returns>
        public Object this[Object key]
        {
            get { return activationLevels[key]; }
            // The raw setter bypasses the type check in Add, so non-ActivationLevel values can
            // enter through it.
            set { activationLevels[key] = value; }
        }


        // ------------------------------------------------- ICollection
        /// <summary>
        /// Copies all elements of Dictionary to the specified Array.
        /// </summary>
        /// <param name="array">The System.Array that is the destination of the elements copied
        ///     from Dictionary. The System.Array must have zero-based indexing.</param>
        /// <param name="index">The zero-based index in array at which copying begins.</param>
        public void CopyTo(Array array, int index)
        {
            activationLevels.CopyTo(array, index);
        }


        /// <summary>
        /// Returns the number of elements contained in the collection.
        /// </summary>
        public int Count
        {
            get { return activationLevels.Count; }
        }


        /// <summary>
        /// Indicates whether access to the collection is synchronized (thread-safe).
        /// </summary>
        public bool IsSynchronized
        {
            get { return activationLevels.IsSynchronized; }
        }


        /// <summary>
        /// Gets an Object that can be used to synchronize access to the collection.
        /// </summary>
        public Object SyncRoot
        {
            get { return activationLevels.SyncRoot; }
        }


        // ------------------------------------------------- IEnumerable
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return activationLevels.GetEnumerator();
        }
    }
}
