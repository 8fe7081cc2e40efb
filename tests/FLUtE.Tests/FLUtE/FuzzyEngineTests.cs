/*
 * Exercises the shared fuzzy engine from end to end: loading models from files and XmlDocuments,
 * building one in code, calculating all rule blocks or just one, unloading, the IS NOT operator,
 * the fuzzyfication flag and the calls that throw. The constructor fixes the thread culture, takes
 * the engine and unloads its models. Dispose unloads again and deletes every temp file WriteFile
 * made, so no test sees another's models. XML models come from TestModels.Xml, often altered by
 * string replacement. Code-built ones come from TestModels.Thermostat plus AddRule.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using Pellefen.FLUtE.Engine;
using Pellefen.FLUtE.Engine.Exceptions;
using Pellefen.FLUtE.Engine.Model;
using Xunit;

namespace Pellefen.FLUtE.Tests
{
    /// <summary>
    /// The engine is a process-wide singleton, so all its tests live in this one class and run
    /// one after another, each starting with no models loaded.
    /// </summary>
    public class FuzzyEngineTests : IDisposable
    {
        /// <summary>
        /// The one engine every test shares; models loaded into it stay there until UnLoadModels,
        /// which is why both the constructor and Dispose call it.
        /// </summary>
        private readonly FuzzyEngine engine;
        /// <summary>
        /// Temp files written by WriteFile, deleted in Dispose whether or not the test passed.
        /// </summary>
        private readonly List<string> files = new List<string>();

        public FuzzyEngineTests()
        {
            // Model files are read with the current culture and written with a '.'.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            engine = FuzzyEngine.GetInstance();
            // Besides clearing old models, this lets a test address the first model loaded
            // afterwards as id 0, as CalculateOutput_AllBlocksThenOneBlock and
            // UnLoadModels_ForgetsModelsAndRestartsIds do.
            engine.UnLoadModels();
        }

        public void Dispose()
        {
            engine.UnLoadModels();
            foreach (string file in files) File.Delete(file);
        }

        private string WriteFile(string xml)
        {
            // GetTempFileName already creates the file, so the path is recorded before writing and
            // is still deleted if the write fails.
            string file = Path.GetTempFileName();
            files.Add(file);
            File.WriteAllText(file, xml);
            return file;
        }

        private static XmlDocument Document(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            return document;
        }

        /// <summary>
        /// Builds in code the same IS NOT operator that the XML model declares under
        /// CRITERIAOPERATORS, with the same name, calculator class and assembly.
        /// </summary>
        private static FuzzyCriteriaOperator IsNot()
        {
            FuzzyCriteriaOperator isNot = new FuzzyCriteriaOperator("IS NOT");
            isNot.CalculatorClassName = "Pellefen.FLUtE.Engine.Calculations.OperatorIsNotCalculator";
            isNot.CalculatorAssemblyName = "FLUtE";
            return isNot;
        }

        [Fact]
        public void GetInstance_ReturnsTheOneEngine()
        {
            Assert.NotNull(engine);
            Assert.Same(engine, FuzzyEngine.GetInstance());
        }

        [Fact]
        public void LoadFuzzyModelFromXml_ReadsFileAndDocument_RefusesFileBreakingSchema()
        {
            // One model comes from a file with schema version 1.0 and one from a parsed document
            // with the default 1.1, so both versions must load.
            FuzzyModel fromFile = engine.LoadFuzzyModelFromXml(WriteFile(TestModels.Xml("1.0")));
            FuzzyModel fromDocument = engine.LoadFuzzyModelFromXml(Document(TestModels.Xml()));

            Assert.Equal(new[] { "X", "Y" }, fromFile.GetInputVariablesNames());
            Assert.Equal(new[] { "Z" }, fromDocument.GetOutputVariablesNames());
            // B1 holds the four rules listed on TestModels.Xml.
            Assert.Equal(4, fromDocument.RuleBlocks["B1"].Rules.Count);
            // Without the XML declaration the root element is the document's first node
            string undeclared = TestModels.Xml().Substring(TestModels.Xml().IndexOf('\n') + 1);
            // The substring starts after the first newline, which Xml puts right after the
            // declaration, so this file begins directly at FUZZYMODEL.
            Assert.Equal(new[] { "X", "Y" }, engine.LoadFuzzyModelFromXml(WriteFile(undeclared)).GetInputVariablesNames());
            // Only rule 2 carries Weight='0.5', so this drops one attribute from one rule; the
            // test expects FLUtEException, not a model with some default weight.
            Assert.Throws<FLUtEException>(() => engine.LoadFuzzyModelFromXml(WriteFile(TestModels.Xml().Replace(" Weight='0.5'", ""))));
        }

        [Fact]
        public void CreateModel_BuiltInCode_Calculates()
        {
            FuzzyModel model = TestModels.Thermostat(engine);
            FuzzyVariable t = model.InputVariables["T"], p = model.OutputVariables["P"];
            // Two rules in block main: T cold makes P on, T hot makes P off.
            TestModels.AddRule(model.RuleBlocks["main"], new FuzzyRuleCriteria(t, t.Sets["cold"]), new FuzzyRuleCriteria(p, p.Sets["on"]));
            TestModels.AddRule(model.RuleBlocks["main"], new FuzzyRuleCriteria(t, t.Sets["hot"]), new FuzzyRuleCriteria(p, p.Sets["off"]));

            // T = 3 lies on cold's line from (0, 1) to (10, 0), giving 0.7, and on hot's line from
            // (0, 0) to (10, 1), giving 0.3.
            t.RealValue = 3.0;
            engine.CalculateOutput(model);

            // cold 0.7 at 100, hot 0.3 at 0.
            Assert.Equal(70.0, p.Value, 9);
            Assert.Equal("on", p.LinguisticApproximation);
        }

        [Fact]
        public void CalculateOutput_AllBlocksThenOneBlock()
        {
            engine.LoadFuzzyModelFromXml(Document(TestModels.Xml()));
            // Called before any input is set, only to fetch the model just loaded, which has id 0
            // on a freshly emptied engine.
            FuzzyModel model = engine.CalculateOutput(0);
            model.InputVariables["X"].RealValue = 6.0;
            model.InputVariables["Y"].RealValue = 8.0;

            // Recalculates every block of model 0 with the inputs now set; model is the same
            // object CalculateOutput returned, so z below reads the new result.
            engine.CalculateOutput(0);

            // X lo 0.4 hi 0.6 (Very hi 0.36), Y lo 0.2 hi 0.8: small min(0.4, 1-0.8) = 0.2,
            // big min(max(0.6, 0.8), weight 0.5) = 0.5, mid max(0.36, 0.2) = 0.36.
            FuzzyVariable z = model.OutputVariables["Z"];
            // Small sits at 0, mid peaks at 5 and big sits at 10, weighted by 0.2, 0.36 and 0.5:
            // (0 + 1.8 + 5) / 1.06 ≈ 6.415, with big the strongest set.
            Assert.Equal((0.36 * 5 + 0.5 * 10) / (0.2 + 0.36 + 0.5), z.Value, 9);
            Assert.Equal("big", z.LinguisticApproximation);

            // Cleared first, so the assertions below can only pass on what block B2 alone
            // produces.
            z.ClearValue();
            // B2 has one rule, Y IS lo (0.2) gives Z small, so only the set at 0 is active and the
            // value is 0.
            engine.CalculateOutput(model, "B2");

            Assert.Equal(0.0, z.Value, 9);
            Assert.Equal("small", z.LinguisticApproximation);
        }

        [Fact]
        public void UnLoadModels_ForgetsModelsAndRestartsIds()
        {
            engine.LoadFuzzyModelFromXml(Document(TestModels.Xml()));
            // A second, code-built model, so the unload has more than one model to drop.
            engine.CreateModel();

            engine.UnLoadModels();

            // After unloading, id 0 no longer exists.
            Assert.Throws<KeyNotFoundException>(() => engine.CalculateOutput(0));
            FuzzyModel model = engine.LoadFuzzyModelFromXml(Document(TestModels.Xml()));
            // The next model loaded takes id 0 again, though ids 0 and 1 were both in use before
            // the unload.
            Assert.Same(model, engine.CalculateOutput(0));
        }

        [Fact]
        public void IsNotInAction_ActivatesEveryOtherSet()
        {
            FuzzyModel model = TestModels.Thermostat(engine);
            FuzzyVariable t = model.InputVariables["T"], p = model.OutputVariables["P"];
            // The action uses IS NOT: IF T IS cold THEN P IS NOT off, with hedge None.
            TestModels.AddRule(model.RuleBlocks["main"], new FuzzyRuleCriteria(t, t.Sets["cold"]),
                new FuzzyRuleCriteria(p, p.Sets["off"], IsNot(), new FuzzyCriteriaHedge("None")));

            t.RealValue = 3.0;
            engine.CalculateOutput(model);

            // With T = 3 cold is 0.7; IS NOT gives that degree to every other set of P, here only
            // on, and leaves off at 0, so the centre of gravity lands on on's 100.
            Assert.Equal(0.7, p.Sets["on"].Dom, 9);
            Assert.Equal(0.0, p.Sets["off"].Dom);
            Assert.Equal(100.0, p.Value, 9);
        }

        [Fact]
        public void Fuzzyfy_EndDegreesHoldBeyondThePoints_GivenDomsStayWhenNotToFuzzyfy()
        {
            // Runs both flag values; each pass builds a new model in the same engine without
            // unloading in between.
            foreach (bool isToFuzzyfy in new[] { true, false })
            {
                FuzzyModel model = TestModels.Thermostat(engine, isToFuzzyfy);
                FuzzyVariable t = model.InputVariables["T"], p = model.OutputVariables["P"];
                TestModels.AddRule(model.RuleBlocks["main"], new FuzzyRuleCriteria(t, t.Sets["cold"]), new FuzzyRuleCriteria(p, p.Sets["on"]));
                TestModels.AddRule(model.RuleBlocks["main"], new FuzzyRuleCriteria(t, t.Sets["hot"]), new FuzzyRuleCriteria(p, p.Sets["off"]));

                if (isToFuzzyfy)
                {
                    // Below the first point cold keeps its end degree 1 and hot its 0, so P comes
                    // out on.
                    t.RealValue = -5.0;
                    engine.CalculateOutput(model);
                    Assert.Equal("on", p.LinguisticApproximation);

                    p.ClearValue();
                    // Above the last point hot keeps degree 1, so P comes out off.
                    t.RealValue = 50.0;
                    engine.CalculateOutput(model);
                    Assert.Equal("off", p.LinguisticApproximation);
                }
                else
                {
                    // The value would make T cold; the given DOMs make it hot.
                    t.RealValue = 0.0;
                    // With IsToFuzzyfy false this DOM is used as given, and the RealValue of 0 is
                    // not turned into degrees.
                    t.Sets["hot"].Dom = 1.0;
                    engine.CalculateOutput(model);
                    Assert.Equal("off", p.LinguisticApproximation);
                }
            }
        }

        /// <summary>
        /// Each row swaps one valid fragment for an invalid one, and Replace changes every
        /// occurrence: Extremely is not among the declared hedges; renaming hi to lo gives both X
        /// and Y two sets named lo; '1' replaces 'true' in both inputs while Z's 'false' stays.
        /// </summary>
        [Theory]
        [InlineData("Hedge='Very'", "Hedge='Extremely'")]
        [InlineData("<SET Name='hi'", "<SET Name='lo'")]
        [InlineData("IsToFuzzyfy='true'", "IsToFuzzyfy='1'")]
        public void LoadFuzzyModelFromXml_RefusesUndeclaredHedgeDuplicateSetAndUnreadableFlag(string valid, string invalid)
        {
            string file = WriteFile(TestModels.Xml().Replace(valid, invalid));

            Assert.Throws<FLUtEException>(() => engine.LoadFuzzyModelFromXml(file));
        }

        [Fact]
        public void ErrorPaths_UnknownSchemaVersionRuleBlockOrCalculatorClass()
        {
            // An unknown schema version fails with KeyNotFoundException, not the FLUtEException
            // that the other bad files give.
            Assert.Throws<KeyNotFoundException>(() => engine.LoadFuzzyModelFromXml(WriteFile(TestModels.Xml("9.9"))));

            FuzzyModel model = TestModels.Thermostat(engine);
            // An unknown block name also gives KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => engine.CalculateOutput(model, "none"));

            model.DefuzzyfierClassName = "Pellefen.FLUtE.Engine.Calculations.NoSuchDefuzzyfier";
            // The bad class name is set on an already built model, so the failure comes from
            // CalculateOutput, as FLUtEException.
            Assert.Throws<FLUtEException>(() => engine.CalculateOutput(model));
        }
    }
}
