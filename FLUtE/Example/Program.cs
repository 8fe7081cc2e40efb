using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Pellefen.FLUtE.Engine;
using Pellefen.FLUtE.Engine.Model;

namespace Pellefen.FLUtE.Example
{
    /// <summary>
    /// Loads a fuzzy model file, sets its inputs from the command line and prints
    /// the crisp value and linguistic approximation of every output.
    /// Usage: FLUtEExample.exe MODEL.xml NAME=VALUE [NAME=VALUE ...]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: FLUtEExample.exe MODEL.xml NAME=VALUE [NAME=VALUE ...]");
                return 1;
            }
            // The model file and the command line write numbers with a '.'.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            FuzzyEngine engine = FuzzyEngine.GetInstance();
            FuzzyModel model = engine.LoadFuzzyModelFromXml(args[0]);
            for (int i = 1; i < args.Length; i++)
            {
                string[] pair = args[i].Split('=');
                if (pair.Length != 2 || !model.ContainsVariable(pair[0], true))
                {
                    Console.Error.WriteLine("Not an input NAME=VALUE: {0} (inputs: {1})", args[i], String.Join(", ", model.GetInputVariablesNames()));
                    return 1;
                }
                model.InputVariables[pair[0]].RealValue = Double.Parse(pair[1]);
            }

            engine.CalculateOutput(model);
            foreach (KeyValuePair<string, FuzzyVariable> output in model.OutputVariables)
                Console.WriteLine("{0} = {1:0.###} ({2})", output.Key, output.Value.Value, output.Value.LinguisticApproximation);

            engine.UnLoadModels();
            return 0;
        }
    }
}
