namespace Pellefen.FLUtE.Engine.Calculations
{
    using System;
    using int32 = System.Int32;
    using String = System.String;

    using Pellefen.FLUtE.Engine.Model;

    /// <summary>
    /// This class represents calculator used to aggregate different results
    /// returned from the calculation of each rule block back to the output
    /// solution by applying max function. This is the default behavior of
    /// the engine.
    /// </summary>
    internal class MaxAggregator : IOutputAggregator
    {
        // ----------------------------------------------------  constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public MaxAggregator()
        {
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        /// <param name="outputVariables"></param>
        /// <param name="activationLevels"></param>
        public void Calculate(FuzzyEntityCollection<String, FuzzyVariable> outputVariables, ActivationLevelCollection[] activationLevels)
        {
            ActivationLevelCollection activationLevel;
            // Later collections can only raise a set's degree, never lower it, so the result is
            // the max across all rules and blocks.
            foreach (ActivationLevelCollection activationLevel_loopVariable in activationLevels)
            {
                activationLevel = activationLevel_loopVariable;
                System.Collections.IEnumerator enumerator = activationLevel.Values.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ActivationLevel level = (ActivationLevel)enumerator.Current;
                    // Throws if a level names a variable or set missing from the outputs.
                    if (outputVariables[level.VariableName].Sets[level.SetName].Dom < level.Value)
                    {
                        outputVariables[level.VariableName].Sets[level.SetName].Dom = level.Value;
                    }
                }
            }
        }
    }

}
