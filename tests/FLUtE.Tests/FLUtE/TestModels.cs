/*
 * Builds the two models the FLUtE tests use. Small helpers concatenate XML elements with
 * single-quoted attributes, and Xml joins them into a full model document whose calculator classes
 * all start with Calc and live in assembly FLUtE. Thermostat instead creates a model through the
 * engine and fills its variables, sets and membership points in code, naming the same calculation
 * classes. AddRule then puts one criterion on each side of a new rule. Tests edit the XML text by
 * plain string replacement, so its exact spelling is part of what they rely on.
 */
using System;
using Pellefen.FLUtE.Engine;
using Pellefen.FLUtE.Engine.Model;

namespace Pellefen.FLUtE.Tests
{
    /// <summary>
    /// Models shared by the FLUtE tests: an XML model with two inputs X and Y on 0..10 (sets lo
    /// falling, hi rising) and an output Z (small at 0, mid peaking at 5, big at 10); and a
    /// thermostat built in code.
    /// </summary>
    internal static class TestModels
    {
        /// <summary>
        /// Namespace prefix put in front of every calculator class name, both in the XML and in
        /// Thermostat.
        /// </summary>
        private const string Calc = "Pellefen.FLUtE.Engine.Calculations.";

        private static string Calculator(string element, string name, string className)
        {
            // For example, Calculator("CRITERIAHEDGE", "Very", "HedgeVeryCalculator") gives a
            // CRITERIAHEDGE element named Very whose CalculatorClassName is Calc followed by
            // HedgeVeryCalculator, in assembly FLUtE. Arguments go in unescaped, so none may
            // contain a single quote.
            return "<" + element + " Name='" + name + "' CalculatorClassName='" + Calc + className + "' CalculatorAssemblyName='FLUtE'/>";
        }

        private static string Points(string name, string type, string points)
        {
            // points is inner XML put in unchanged: POINT elements for SetOfPoints, a VALUE
            // element for Singleton.
            return "<MEMBERSHIPFUNCTION Name='" + name + "' Type='" + type + "'><POINTS>" + points + "</POINTS></MEMBERSHIPFUNCTION>";
        }

        private static string Criteria(string variable, string set, string op = "IS", string hedge = "None")
        {
            // Operator and hedge default to IS and None, both declared in the operator and hedge
            // lists that Xml writes.
            return "<CRITERIA VariableName='" + variable + "' SetName='" + set + "' Operator='" + op + "' Hedge='" + hedge + "'/>";
        }

        private static string Rule(int id, string weight, string condition, string action)
        {
            // condition is inner XML placed as is under the rule's AND predicate, either a
            // CRITERIAS element or nested PREDICATES (rule 2 uses an OR predicate); action is
            // wrapped in CRITERIAS here. Weight is a string, so it lands in the text exactly as
            // written.
            return "<RULE Id='" + id + "' Weight='" + weight + "'>"
                + "<CONDITION><PREDICATE Type='AND'>" + condition + "</PREDICATE></CONDITION>"
                + "<ACTION><PREDICATE Type='AND'><CRITERIAS>" + action + "</CRITERIAS></PREDICATE></ACTION></RULE>";
        }

        private static string Input(string name)
        {
            // Every input is fuzzified and gets lo on the falling down function and hi on the
            // rising up one.
            return "<VARIABLE Name='" + name + "' IsToFuzzyfy='true'><SETS><SET Name='lo' MembershipFunction='down'/>"
                + "<SET Name='hi' MembershipFunction='up'/></SETS></VARIABLE>";
        }

        /// <summary>
        /// Block B1: IF X IS lo AND Y IS NOT hi THEN Z IS small; IF (X IS hi OR Y IS hi) THEN
        /// Z IS big, weight 0.5; IF X IS Very hi THEN Z IS mid; IF Y IS lo THEN Z IS mid.
        /// Block B2: IF Y IS lo THEN Z IS small.
        /// </summary>
        internal static string Xml(string schemaVersion = "1.1")
        {
            // The newline directly after the declaration lets tests drop the declaration by
            // cutting at the first '\n'. Tests also replace the exact substrings " Weight='0.5'",
            // "Hedge='Very'", "<SET Name='hi'" and "IsToFuzzyfy='true'", so rewording them breaks
            // those tests. The up function spells its Type setofpoints in lower case, and the
            // tests still expect the model to load. Both output singletons are given by a VALUE
            // element, not by points.
            return "<?xml version='1.0' encoding='utf-8'?>\n<FUZZYMODEL SchemaVersion='" + schemaVersion + "'>"
                + "<CALCULATION CompositionCalculatorClassName='" + Calc + "MaxMinCompositionCalculator' CompositionCalculatorAssemblyName='FLUtE'"
                + " DefuzzyfierClassName='" + Calc + "COGDefuzzyfier' DefuzzyfierAssemblyName='FLUtE'"
                + " OutputAggregatorClassName='" + Calc + "MaxAggregator' OutputAggregatorAssemblyName='FLUtE' HedgingPrecision='10'/>"
                + "<CRITERIAOPERATORS>" + Calculator("CRITERIAOPERATOR", "IS", "OperatorIsCalculator")
                + Calculator("CRITERIAOPERATOR", "IS NOT", "OperatorIsNotCalculator") + "</CRITERIAOPERATORS>"
                + "<CRITERIAHEDGES>" + Calculator("CRITERIAHEDGE", "None", "HedgeNoneCalculator")
                + Calculator("CRITERIAHEDGE", "Very", "HedgeVeryCalculator") + "</CRITERIAHEDGES>"
                + "<MEMBERSHIPFUNCTIONS>"
                + Points("down", "SetOfPoints", "<POINT X-Value='0' Y-Value='1'/><POINT X-Value='10' Y-Value='0'/>")
                + Points("up", "setofpoints", "<POINT X-Value='0' Y-Value='0'/><POINT X-Value='10' Y-Value='1'/>")
                + Points("peak", "SetOfPoints", "<POINT X-Value='0' Y-Value='0'/><POINT X-Value='5' Y-Value='1'/><POINT X-Value='10' Y-Value='0'/>")
                + Points("at0", "Singleton", "<VALUE Value='0'/>") + Points("at10", "Singleton", "<VALUE Value='10'/>")
                + "</MEMBERSHIPFUNCTIONS>"
                + "<INPUTVARIABLES>" + Input("X") + Input("Y") + "</INPUTVARIABLES>"
                + "<OUTPUTVARIABLES><VARIABLE Name='Z' IsToFuzzyfy='false'><SETS><SET Name='small' MembershipFunction='at0'/>"
                + "<SET Name='mid' MembershipFunction='peak'/><SET Name='big' MembershipFunction='at10'/></SETS></VARIABLE></OUTPUTVARIABLES>"
                + "<RULES><RULEBLOCK Name='B1'>"
                + Rule(1, "1", "<CRITERIAS>" + Criteria("X", "lo") + Criteria("Y", "hi", "IS NOT") + "</CRITERIAS>", Criteria("Z", "small"))
                + Rule(2, "0.5", "<PREDICATES><PREDICATE Type='OR'><CRITERIAS>" + Criteria("X", "hi") + Criteria("Y", "hi")
                    + "</CRITERIAS></PREDICATE></PREDICATES>", Criteria("Z", "big"))
                + Rule(3, "1", "<CRITERIAS>" + Criteria("X", "hi", "IS", "Very") + "</CRITERIAS>", Criteria("Z", "mid"))
                + Rule(4, "1", "<CRITERIAS>" + Criteria("Y", "lo") + "</CRITERIAS>", Criteria("Z", "mid"))
                + "</RULEBLOCK><RULEBLOCK Name='B2'>"
                + Rule(1, "1", "<CRITERIAS>" + Criteria("Y", "lo") + "</CRITERIAS>", Criteria("Z", "small"))
                + "</RULEBLOCK></RULES></FUZZYMODEL>";
        }

        private static FuzzySet Set(string name, FuzzyMembershipFunction.MembershipFunctionType type, params double[][] points)
        {
            // The membership function and the set both take the name passed in.
            FuzzyMembershipFunction function = new FuzzyMembershipFunction(name, type);
            // Each point is an x, y pair; the singleton sets below give their position as x, so on
            // is {100, 0}.
            function.Points = points;
            FuzzySet set = new FuzzySet(name);
            set.MembershipFunction = function;
            return set;
        }

        /// <summary>
        /// A model with input T on 0..10 (cold falling, hot rising), output P (off at 0, on at
        /// 100) and an empty rule block "main".
        /// </summary>
        internal static FuzzyModel Thermostat(FuzzyEngine engine, bool isToFuzzyfy = true)
        {
            // Obtained from the engine's CreateModel rather than a constructor; the class and
            // assembly names below repeat those in the CALCULATION element that Xml writes.
            FuzzyModel model = engine.CreateModel();
            model.CompositionCalculatorClassName = Calc + "MaxMinCompositionCalculator";
            model.CompositionCalculatorAssemblyName = "FLUtE";
            model.DefuzzyfierClassName = Calc + "COGDefuzzyfier";
            model.DefuzzyfierAssemblyName = "FLUtE";
            model.OutputAggregatorClassName = Calc + "MaxAggregator";
            model.OutputAggregatorAssemblyName = "FLUtE";

            // The flag decides whether T's RealValue is turned into set degrees or the DOMs
            // already on its sets are used as given, as the Fuzzyfy test checks.
            FuzzyVariable t = new FuzzyVariable("T", isToFuzzyfy);
            // cold falls from 1 at 0 to 0 at 10 and hot rises the other way, so any T inside the
            // range gives degrees that sum to 1; for example, 3 gives 0.7 and 0.3.
            t.Sets.Add("cold", Set("cold", FuzzyMembershipFunction.MembershipFunctionType.SetOfPoints, new[] { 0.0, 1.0 }, new[] { 10.0, 0.0 }));
            t.Sets.Add("hot", Set("hot", FuzzyMembershipFunction.MembershipFunctionType.SetOfPoints, new[] { 0.0, 0.0 }, new[] { 10.0, 1.0 }));
            model.InputVariables.Add(t.Name, t);

            // The output is never fuzzified; it only receives degrees from the rules.
            FuzzyVariable p = new FuzzyVariable("P", false);
            p.Sets.Add("off", Set("off", FuzzyMembershipFunction.MembershipFunctionType.Singleton, new[] { 0.0, 0.0 }));
            p.Sets.Add("on", Set("on", FuzzyMembershipFunction.MembershipFunctionType.Singleton, new[] { 100.0, 0.0 }));
            model.OutputVariables.Add(p.Name, p);

            // The block's key and its name are both main, and tests add rules through that key.
            model.RuleBlocks.Add("main", new FuzzyRuleBlock("main"));
            return model;
        }

        /// <summary>
        /// Adds "IF condition THEN action" to the block.
        /// </summary>
        internal static void AddRule(FuzzyRuleBlock block, FuzzyRuleCriteria condition, FuzzyRuleCriteria action)
        {
            // Each call adds a new rule with exactly one criterion in its condition and one in its
            // action, both under the root predicates; two calls give two rules, not one combined
            // rule.
            FuzzyRule rule = block.AddRule();
            rule.RuleCondition.RootPredicate.AddCriteria(condition);
            rule.RuleAction.RootPredicate.AddCriteria(action);
        }
    }
}
