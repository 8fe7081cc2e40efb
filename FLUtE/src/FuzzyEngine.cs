using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Xml;
using System.Xml.Schema;
using Pellefen.FLUtE.Engine.Calculations;
using Pellefen.FLUtE.Engine.Exceptions;
using Pellefen.FLUtE.Engine.Model;
using Pellefen.FLUtE.Engine.XmlSerialization;

namespace Pellefen.FLUtE.Engine
{
    /// <summary>
    /// This class represents FLUtE Engine implementing calculations needed to calculate Output of given fuzzy model.
    /// Engine is designed as singleton since it does not maintain any internal state apart 
    /// from internal collection of models and Schema for XML validation. However singleton pattern may cause memory 
    /// leaks on web servers since web application generally does not dispose of application varables. Hence it is recommended 
    /// calling Dispose method (for example Application_Shutdown in global.asax) in order to completely release all memory 
    /// associated with current instance of FuzzyEngine.<br/>
    /// You may use Max-Min or Min-Max fuzzy composition. More details on methods can be found in FRIL manual on pages 27-30 and
    /// <see href="http://www.csee.umbc.edu/help/fuzzy/chapter5.htm"/> <br/><br/>
    /// For the example of usage of FLUtE Engine, please refer to commented sample tests that are bundled with this project.
    /// </summary>
    /// <example>
    ///   <code>
    ///     using System;
    ///     using System.Collections;
    ///     using System.IO;
    ///     using System.Xml;
    ///     using Pellefen.FLUtE.Engine;
    ///     using Pellefen.FLUtE.Engine.Exceptions;
    ///     using Pellefen.FLUtE.Engine.Model;
    ///     using NUnit.Framework;
    /// 
    ///     <font color="#3f5fbf">/// <summary></font>
    ///     <font color="#3f5fbf">/// *************************************************************************** </font>
    ///     <font color="#3f5fbf">/// This class represents simple test (from FLUtE source code) for Fuzzy model,</font>
    ///     <font color="#3f5fbf">///</font>
    ///     <font color="#3f5fbf">/// IF  (temp IS cold) AND (humidity IS dry) THEN (Return IS high)</font>
    ///     <font color="#3f5fbf">/// IF  (temp IS cold) AND (humidity IS normal) THEN (Return IS high)</font>
    ///     <font color="#3f5fbf">/// IF  (temp IS cold) AND (humidity IS wet) THEN (Return IS normal)</font>
    ///     <font color="#3f5fbf">/// IF  (temp IS warm) AND (humidity IS dry) THEN (Return IS normal)</font>
    ///     <font color="#3f5fbf">/// IF  (temp IS warm) AND (humidity IS normal) THEN (Return IS normal)</font>
    ///     <font color="#3f5fbf">/// IF  (temp IS warm) AND (humidity IS wet) THEN (Return IS low)</font>
    ///     <font color="#3f5fbf">/// IF  (temp IS hot) AND (humidity IS dry) THEN (Return IS normal)</font>
    ///     <font color="#3f5fbf">/// IF  (temp IS hot) AND (humidity IS normal) THEN (Return IS low)</font>
    ///     <font color="#3f5fbf">///</font>
    ///     <font color="#3f5fbf">/// Where following Model variables are:</font>
    ///     <font color="#3f5fbf">///</font>
    ///     <font color="#3f5fbf">/// TEMPERATURE STANDS FOR THE OUTSIDE TEMPERATURE:</font>
    ///     <font color="#3f5fbf">///     cold: trapezoid 2.3 16.0 19.0 25.0</font>
    ///     <font color="#3f5fbf">///     warm: triangle 16.0 25.0 34.0</font>
    ///     <font color="#3f5fbf">///     hot: trapezoid 25.0 34.0 50.0 50.0</font>
    ///     <font color="#3f5fbf">///</font>
    ///     <font color="#3f5fbf">/// HUMIDITY STANDS FOR THE AMOUNT OF TROPICAL PLANT'S HUMIDITY:</font>
    ///     <font color="#3f5fbf">///     dry: trapezoid 0.0 0.0 20.0 30.0</font>
    ///     <font color="#3f5fbf">///     normal: triangle 20.0 30.0 50.0</font>
    ///     <font color="#3f5fbf">///     wet: trapezoid 30.0 50.0 150.0 150.0</font>
    ///     <font color="#3f5fbf">///</font>
    ///     <font color="#3f5fbf">/// RETURN STANDS FOR GREEN HOUSE RETURN</font>
    ///     <font color="#3f5fbf">///     high: triangle 50.0 100.0 100.0</font>
    ///     <font color="#3f5fbf">///     normal: triangle 0.0 50.0 100.0</font>
    ///     <font color="#3f5fbf">///     low: triangle 0.0 0.0 50.0</font>
    ///     <font color="#3f5fbf">///</font>
    ///     <font color="#3f5fbf">/// FUZZY RULE TESTS:</font>
    ///     <font color="#3f5fbf">/// AND subcondition:</font>
    ///     <font color="#3f5fbf">///     temp=19.0 AND humidity=33.0 ==> Return=44.0</font>
    ///     <font color="#3f5fbf">///     temp=19.0 AND humidity=43.0 ==> Return=62.0</font>
    ///     <font color="#3f5fbf">///     temp=19.0 AND humidity=80.0 ==> Return=50.0</font>
    ///     <font color="#3f5fbf">///     temp=30.0 AND humidity=28.0 ==> Return=50.0</font>
    ///     <font color="#3f5fbf">///     temp=30.0 AND humidity=38.0 ==> Return=50.0</font>
    ///     <font color="#3f5fbf">///     temp=30.0 AND humidity=80.0 ==> Return=38.0</font>
    ///     <font color="#3f5fbf">///     temp=39.0 AND humidity=28.0 ==> Return=50.0</font>
    ///     <font color="#3f5fbf">///     temp=39.0 AND humidity=38.0 ==> Return=25.0</font>
    ///     <font color="#3f5fbf">/// </summary></font>
    /// 
    ///     public class RuleCalc_Test
    ///     {
    ///         [Test]
    ///         public void CalcFuzzyModel_MM()
    ///         {
    ///             FuzzyEngine engine = FuzzyEngine.GetInstance();
    ///             int model_idx = engine.LoadFuzzyModelFromXml("Test_data/RuleCalc_Test.xml").Id;
    ///             FuzzyModel fm = engine.CalculateOutput(model_idx);
    ///             FuzzyVariable return_var = fm.OutputVariables["RETURN"];
    /// 
    ///             <font color="#3f5fbf">// *********************************************************** Rule test 01</font>
    ///             fm.InputVariables["TEMP"].RealValue = 19.0;
    ///             fm.InputVariables["HUMIDITY"].RealValue = 33.0;
    ///             engine.CalculateOutput(fm);
    /// 
    ///             Assert.AreEqual(44.0, return_var.Value);
    ///             Assert.AreEqual("high", return_var.LinguisticApproximation);
    /// 
    ///             fm.OutputVariables["RETURN"].ClearValue();
    /// 
    ///             <font color="#3f5fbf">// *********************************************************** Rule test 02</font>
    ///             fm.InputVariables["TEMP"].RealValue = 19.0;
    ///             fm.InputVariables["HUMIDITY"].RealValue = 43.0;
    ///             engine.CalculateOutput(fm);
    /// 
    ///             Assert.AreEqual(63.6, return_var.Value);
    ///             Assert.AreEqual("high", return_var.LinguisticApproximation);
    /// 
    ///             fm.OutputVariables["RETURN"].ClearValue();
    /// 
    ///             <font color="#3f5fbf">// *********************************************************** Rule test 03</font>
    ///             fm.InputVariables["TEMP"].RealValue = 19.0;
    ///             fm.InputVariables["HUMIDITY"].RealValue = 80.0;
    ///             engine.CalculateOutput(fm);
    /// 
    ///             Assert.AreEqual(50.0, return_var.Value);
    ///             Assert.AreEqual("normal", return_var.LinguisticApproximation);
    /// 
    ///             fm.OutputVariables["RETURN"].ClearValue();
    /// 
    ///             <font color="#3f5fbf">// *********************************************************** Rule test 04</font>
    ///             fm.InputVariables["TEMP"].RealValue = 30.0;
    ///             fm.InputVariables["HUMIDITY"].RealValue = 28.0;
    ///             engine.CalculateOutput(fm);
    /// 
    ///             Assert.AreEqual(50.0, return_var.Value);
    ///             Assert.AreEqual("normal", return_var.LinguisticApproximation);
    /// 
    ///             fm.OutputVariables["RETURN"].ClearValue();
    /// 
    ///             <font color="#3f5fbf">// *********************************************************** Rule test 05</font>
    ///             fm.InputVariables["TEMP"].RealValue = 30.0;
    ///             fm.InputVariables["HUMIDITY"].RealValue = 38.0;
    ///             engine.CalculateOutput(fm);
    /// 
    ///             Assert.AreEqual(50.0, return_var.Value);
    ///             Assert.AreEqual("normal", return_var.LinguisticApproximation);
    /// 
    ///             fm.OutputVariables["RETURN"].ClearValue();
    /// 
    ///             <font color="#3f5fbf">// *********************************************************** Rule test 06</font>
    ///             fm.InputVariables["TEMP"].RealValue = 30.0;
    ///             fm.InputVariables["HUMIDITY"].RealValue = 80.0;
    ///             engine.CalculateOutput(fm);
    /// 
    ///             Assert.IsTrue(Num.GreaterOrEqual(return_var.Value, 37.9));                  <font color="#3f5fbf">// 38.0 (rounding issue)</font>
    ///             Assert.IsTrue(Num.Less(return_var.Value, 38.1));                            <font color="#3f5fbf">// 38.0 (rounding issue)</font>
    ///             Assert.AreEqual("low", return_var.LinguisticApproximation);
    /// 
    ///             fm.OutputVariables["RETURN"].ClearValue();
    /// 
    ///             <font color="#3f5fbf">// *********************************************************** Rule test 07</font>
    ///             fm.InputVariables["TEMP"].RealValue = 39.0;
    ///             fm.InputVariables["HUMIDITY"].RealValue = 28.0;
    ///             engine.CalculateOutput(fm);
    ///             
    ///             Assert.AreEqual(50.0, return_var.Value);
    ///             Assert.AreEqual("normal", return_var.LinguisticApproximation);
    /// 
    ///             fm.OutputVariables["RETURN"].ClearValue();
    /// 
    ///             <font color="#3f5fbf">// *********************************************************** Rule test 08</font>
    ///             fm.InputVariables["TEMP"].RealValue = 39.0;
    ///             fm.InputVariables["HUMIDITY"].RealValue = 38.0;
    ///             engine.CalculateOutput(fm);
    ///             
    ///             Assert.IsTrue(Num.GreaterOrEqual(return_var.Value, 24.9));                  <font color="#3f5fbf">// 25.0 (rounding issue)</font>
    ///             Assert.IsTrue(Num.Less(return_var.Value, 25.1));                            <font color="#3f5fbf">// 25.0 (rounding issue)</font>
    ///             Assert.AreEqual("normal", return_var.LinguisticApproximation);
    /// 
    ///             engine.UnLoadModels();
    ///         }
    ///     }
    ///   </code>
    /// </example>
    public class FuzzyEngine
    {
        private ValidationEventHandler validationEventHandler = null;
        /// <summary>
        /// Lazily created in GetInstance without locking, so two threads calling it at once can
        /// each build an engine and load the schemas twice.
        /// </summary>
        private static FuzzyEngine currentInstance;
        private License license = null;
        private Dictionary<String, XmlSchema> schemas = null;      // String version, XmlSchema schema
        /// <summary>
        /// Keys are handed out as the current Count, so ids stay unique only while models are added
        /// and never removed singly; UnLoadModels restarts numbering at 0.
        /// </summary>
        private FuzzyEntityCollection<int, FuzzyModel> models = new FuzzyEntityCollection<int, FuzzyModel>();

        /// <summary>
        /// Internal constructor.
        /// Do not add any code here unless you know what you are doing.
        /// </summary>
        private FuzzyEngine()
        {
            // **************************************************************************** Load XML Schemas
            ResourceManager resourceManager = new ResourceManager(@"Pellefen.FLUtE.Resources.XmlSchemas",
                                                                  Assembly.GetExecutingAssembly());
            // Both schema versions are read eagerly so that any document can later be validated by
            // looking up its declared version in the dictionary.
            XmlSchema xmlSchema = GetXmlSchemaByVersion(resourceManager, "1.0");

            schemas = new Dictionary<String, XmlSchema>(2);
            schemas.Add(@"1.0", xmlSchema);

            xmlSchema = GetXmlSchemaByVersion(resourceManager, "1.1");
            schemas.Add(@"1.1", xmlSchema);
        }

        /// <summary>
        /// Releases the resources used by the engine.
        /// 
        /// For more info, please refer to
        /// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfsystemcomponentmodelcomponentclassdisposetopic.asp
        /// </summary>
        protected void Dispose(bool disposing)
        {
            // Only the managed license is released, and only when called with disposing true; the
            // schema dictionary and loaded models stay referenced by the static instance.
            if (disposing)
            {
                if (license != null)
                {
                    license.Dispose();
                    license = null;
                }
            }
        }


        /// <summary>
        /// Returns current instance of it's own type. If current instance is null it will 
        /// instantiate it before returning it to the caller.
        /// </summary>
        /// <returns>Current instance of it's own type.</returns>
        public static FuzzyEngine GetInstance()
        {
            // Not thread-safe: the null check and assignment are not atomic.
            if (currentInstance == null) currentInstance = new FuzzyEngine();
            return currentInstance;
        }


        /// <summary>
        /// Generates and adds new {@link FuzzyModel} to engine cache.
        /// </summary>
        /// <returns>Generated model.</returns>
        public FuzzyModel CreateModel()
        {
            // The id equals the count before insertion, e.g. with models 0 and 1 loaded the new
            // model gets id 2.
            int id = models.Count;
            FuzzyModel model = new FuzzyModel(id);
            models.Add(id, model);

            return model;
        }


        /// <summary>
        /// Loads whole Fuzzy Model from XML.
        /// </summary>
        /// <param name="xmlFileName">Fully qualified file name of xml containing fuzzy model.</param>
        /// <returns>Created fuzzy model.</returns>
        public FuzzyModel LoadFuzzyModelFromXml(String xmlFileName)
        {
            XmlDocument xmlFuzzyModel = new XmlDocument();
            // Clearing the resolver stops Load from fetching external DTDs or entities referenced
            // by the file.
            xmlFuzzyModel.XmlResolver = null;
            xmlFuzzyModel.Load(xmlFileName);

            String schemaVersion = GetXmlSchemaVersion(xmlFuzzyModel);
            // An unknown SchemaVersion value throws KeyNotFoundException here, before any
            // validation runs.
            xmlFuzzyModel.Schemas.Add(schemas[schemaVersion]);
            // The handler throws FLUtEException on the first validation error, so an invalid file
            // never reaches deserialisation.
            xmlFuzzyModel.Validate(validationEventHandler);

            return LoadFuzzyModelFromXml(xmlFuzzyModel);
        }


        /// <summary>
        /// Loads whole Fuzzy Model from XmlDocument.
        /// </summary>
        /// <param name="xmlFuzzyModel">XmlDocument containing fuzzy model.</param>
        /// <returns>Created fuzzy model.</returns>
        public FuzzyModel LoadFuzzyModelFromXml(XmlDocument xmlFuzzyModel)
        {
            // Always parsed with the 1.1 deserializer, whatever schema version the document
            // declared and was validated against.
            FuzzyModel model = FuzzyModelXmlSerializer.DeserializeModel_1_1(xmlFuzzyModel);
            // The id is reassigned from the engine's own count, overriding any id the deserializer
            // set, so it matches the collection key.
            model.Id = models.Count;
            models.Add(models.Count, model);

            return model;
        }


        /// <summary>
        /// Unloads all models from internal collection.
        /// </summary>
        public void UnLoadModels()
        {
            models.Clear();
        }


        /// <summary>
        /// Calculates output for the the fuzzy model requested, using all rule blocks defined for the given model.
        /// </summary>
        /// <param name="fuzzyModelIndex">Index of the FuzzyModel within internal collection of models.</param>
        /// <returns>Resulting fuzzy model containing output parameters.</returns>
        public FuzzyModel CalculateOutput(int fuzzyModelIndex)
        {
            return CalculateOutput(fuzzyModelIndex, null);
        }


        /// <summary>
        /// Calculates output for the the fuzzy model requested, using specified rule block only.
        /// </summary>
        /// <param name="fuzzyModelIndex">Index of the FuzzyModel within internal collection of models.</param>
        /// <param name="ruleBlockName">Name of the rule block to be used in output calculation.</param>
        /// <returns>Resulting fuzzy model containing output parameters.</returns>
        public FuzzyModel CalculateOutput(int fuzzyModelIndex, String ruleBlockName)
        {
            // Throws if no model was registered under this index.
            FuzzyModel model = models[fuzzyModelIndex];
            CalculateOutput(model, ruleBlockName);
            return model;
        }


        /// <summary>
        /// Calculates output for the the fuzzy model requested, using all rule blocks defined for the given model.
        /// </summary>
        /// <param name="fuzzyModel">Fuzzy model for which the values are to be calculated.</param>
        public void CalculateOutput(FuzzyModel fuzzyModel)
        {
            CalculateOutput(fuzzyModel, null);
        }


        /// <summary>
        /// Calculates output for the the fuzzy model requested, using specified rule block only.
        /// </summary>
        /// <param name="fuzzyModel">Fuzzy model for which the values are to be calculated.</param>
        /// <param name="ruleBlockName">Name of the rule block to be used in output calculation.</param>
        public void CalculateOutput(FuzzyModel fuzzyModel, String ruleBlockName)
        {
            Calculate(fuzzyModel, ruleBlockName);
        }


        /// <summary>
        /// Calculates output for the FuzzyModel and updates it with calculated values.
        /// </summary>
        /// <param name="fuzzyModel">FuzzyModel for which the calculations should be performed.</param>
        /// <param name="ruleBlockName">Name of the individual rule block to be used for the calculation. 
        /// If null or blank/empty, Engine will use all rule blocks for calculation.</param>
        private void Calculate(FuzzyModel fuzzyModel, String ruleBlockName)
        {
            // ******************************************************** 1. Perform Fuzzyfication of each input variable
            foreach (KeyValuePair<String, FuzzyVariable> varEntry in fuzzyModel.InputVariables)
            {
                FuzzyVariable variable = varEntry.Value;
                // Fuzzification must run first: rule evaluation reads each set's Dom, which this
                // step fills from the input's real value.
                variable.Fuzzyfy();
            }

            // *********************************************************** 2. Perform Evaluation and Implication of rule
            ActivationLevelCollection[] fuzzyRuleBlockActivationLevels = null;
            // Null or empty means all rule blocks; the results of every block are concatenated
            // into one array so the aggregator can max across blocks.
            if(ruleBlockName == null || ruleBlockName == String.Empty)
            {
                ArrayList tmpList = new ArrayList();
                foreach (KeyValuePair<String, FuzzyRuleBlock> ruleBlockEntry in fuzzyModel.RuleBlocks)
                {
                    tmpList.AddRange(CalculateRulesActivationLevels(fuzzyModel, ruleBlockEntry.Value));
                }
                fuzzyRuleBlockActivationLevels = new ActivationLevelCollection[tmpList.Count];
                tmpList.CopyTo(fuzzyRuleBlockActivationLevels);
            }
            else fuzzyRuleBlockActivationLevels = CalculateRulesActivationLevels(fuzzyModel, fuzzyModel.RuleBlocks[ruleBlockName]);

            // ************************************************* 3. Calculate last Implication stage for output variables
            fuzzyModel.OutputAggregator.Calculate(fuzzyModel.OutputVariables, fuzzyRuleBlockActivationLevels);

            // *************************************************************************** 4. Perform defuzzyfication
            foreach (KeyValuePair<String, FuzzyVariable> varEntry in fuzzyModel.OutputVariables)
            {
                FuzzyVariable variable = varEntry.Value;
                // Defuzzification reads the aggregated set degrees and so must follow step 3.
                fuzzyModel.Defuzzyfier.Defuzzyfy(variable);
            }

            // ******************************************************************************** 5. Perform linguistic 
            LinguisticApproximation(fuzzyModel);
        }


        /// <summary>
        /// Calculates activation levels for all the output criteria.
        /// <i>NOTE: Criteria with same Variable and Set name will overwrite their values with last calculated one,
        /// that's why it is advisable to use <see cref="FuzzyOutputAggregator"/> if there are more than one rule block</i>
        /// </summary>
        /// <param name="fuzzyModel">Fuzzy model for which to perform the calculation.</param>
        /// <param name="fuzzyRuleBlock">List of fuzzy rules to be used in calculation.</param>
        /// <returns>ActivationLevelCollection containing Activation Level for every <see cref=" FuzzyRuleCriteria"/> within
        /// individual <see cref=" FuzzyRule"/>.
        /// </returns>
        private ActivationLevelCollection[] CalculateRulesActivationLevels(FuzzyModel fuzzyModel, FuzzyRuleBlock fuzzyRuleBlock)
        {
            // One activation collection per rule, in the block's enumeration order.
            ActivationLevelCollection[] activationLevels = new ActivationLevelCollection[fuzzyRuleBlock.Rules.Count];
            int i = 0;
            foreach (KeyValuePair<int, FuzzyRule> entry in fuzzyRuleBlock.Rules)
            {
                ActivationLevelCollection activationLevel = CalculateRuleActivationLevels(entry.Value, fuzzyModel);
                activationLevels[i++] = activationLevel;
            }

            return activationLevels;
        }


        /// <summary>
        /// Calculate Activation Level for each of the <see cref="FuzzyRuleCriteria"/> within the given <see cref="FuzzyRule"/>.
        /// </summary>
        /// <param name="rule">Fuzzy rule for which to perform the calculation</param>
        /// <param name="fuzzyModel">Fuzzy model for which to perform the calculation.</param> 
        /// <returns>ActivationLevelCollection containing Activation Level for every <see cref=" FuzzyRuleCriteria"/> within
        /// individual <see cref=" FuzzyRule"/>.</returns>
        private ActivationLevelCollection CalculateRuleActivationLevels(FuzzyRule rule, FuzzyModel fuzzyModel)
        {
            // The rule weight caps the condition's strength, e.g. a condition at 0.8 with weight
            // 0.5 fires at 0.5.
            double activationLevel = this.CalculateRuleConditionActivationLevel(rule.RuleCondition, rule.Weight, fuzzyModel);
            return PerformFuzzyImplication(activationLevel, rule.RuleAction, fuzzyModel);
        }


        /// <summary>
        /// Calculates <see cref="FuzzyRuleCondition"/> Activation Level if performs min function on the<see cref="FuzzyRuleCriteria"/> 
        /// inputs if necessary or returns simple value if <see cref="FuzzyRuleCondition"/> has no chain of <see cref="FuzzyRulePredicate"/>(subconditions).
        /// </summary>
        /// <param name="ruleCondition"><see cref="FuzzyRuleCondition"/> for which to do this calculation.</param>
        /// <param name="ruleWeight">Fuzzy rule weigh.</param>
        /// <param name="fuzzyModel">Fuzzy model for which to perform the calculation.</param>
        private double CalculateRuleConditionActivationLevel(FuzzyRuleCondition ruleCondition, double ruleWeight, FuzzyModel fuzzyModel)
        {   
            // Min with the weight clips the activation; a weight of 1 leaves it unchanged.
            return Math.Min(this.CalculateRulePredicateActivationLevel(ruleCondition.RootPredicate, fuzzyModel), ruleWeight);
        }


        /// <summary>
        /// Calculates <see cref="FuzzyRuleCriteria"/> Activation Level.
        /// </summary>
        /// <param name="activationLevel">Calculated <see cref="FuzzyRuleCondition"/> activation level.</param>
        /// <param name="ruleAction">FuzzyRuleAction</param>
        /// <param name="fuzzyModel">Fuzzy model for which to perform the calculation.</param>
        /// <returns>ActivationLevelCollection containing calculated Activation Level for every <see cref="FuzzyRuleCriteria"/>
        /// inside <see cref="FuzzyRuleAction"/>.</returns>
        private ActivationLevelCollection PerformFuzzyImplication(double activationLevel, FuzzyRuleAction ruleAction, FuzzyModel fuzzyModel)
        {
            ActivationLevelCollection res = new ActivationLevelCollection();

            // Only criteria directly on the action's root predicate are used; nested action
            // predicates contribute nothing.
            foreach (KeyValuePair<int, FuzzyRuleCriteria> entry in ruleAction.RootPredicate.Criterias)
            {
                // The operator's calculator writes the resulting level into res keyed by variable
                // and set, so two criteria naming the same pair overwrite each other.
                entry.Value.CriteriaOperator.OperatorCalculator.CalculateActivationLevel(res, entry.Value, activationLevel);
            }

            return res;
        }


        /// <summary>
        /// Calculates <see cref="FuzzyRulePredicate"/> Activation Level.
        /// If there is only on <see cref="FuzzyRuleCriteria"/> within this predicate that is returned as Activation
        /// Level. If there are more Fuzzy Criterias within this predicate than they are combined into one Activation Level
        /// using specified predicate type: OR/AND.
        /// </summary>
        /// <param name="rulePredicate">FuzzyRulePredicate for which to calculate activation level.</param>
        /// <param name="fuzzyModel">Fuzzy model for which to perform the calculation.</param>
        /// <returns>Max-Min or Min-Max calculated Activation Level for <see cref="FuzzyRulePredicate"/>.</returns>
        private double CalculateRulePredicateActivationLevel(FuzzyRulePredicate rulePredicate, FuzzyModel fuzzyModel)
        {
            // Subpredicate results come first, then criteria, in one array; the order does not
            // change a min or max result.
            int len = rulePredicate.Predicates.Count + rulePredicate.Criterias.Count;
            double[] values = new double[len];
            int j = 0;
            foreach (KeyValuePair<int, FuzzyRulePredicate> entry in rulePredicate.Predicates)
            {
                // Recursion evaluates nested predicates bottom-up, so a tree like (A OR B) AND C
                // composes inner OR before the outer AND.
                values[j++] = this.CalculateRulePredicateActivationLevel(entry.Value, fuzzyModel);
            }
            foreach (KeyValuePair<int, FuzzyRuleCriteria> entry in rulePredicate.Criterias)
            {
                values[j++] = this.CalculateRuleCriteriaDOM(entry.Value);
            }

            // With an AND predicate and no entries, the min calculator throws on the empty array.
            return fuzzyModel.CompositionCalculator.Compose(rulePredicate.Type, values);
        }


        /// <summary>
        /// Does calculation of the degree of membership.
        /// </summary>
        /// <param name="ruleCriteria">Linguistic variable</param>
        /// <returns>Rule Criteria degree of membership.</returns>
        private double CalculateRuleCriteriaDOM(FuzzyRuleCriteria ruleCriteria)
        {
            // Uses the set's degree computed during fuzzification, passed through the criteria
            // operator.
            return ruleCriteria.CriteriaOperator.OperatorCalculator.CalculateDOM(ruleCriteria.Set.Dom);
        }


        /// <summary>
        /// Retrieves version string from defined xsi namespace attribute.
        /// </summary>
        /// <param name="xmlFuzzyModel">XmlDocument containing FuzzyModel</param>
        /// <returns>Version number (eg: "1.0")</returns>
        private String GetXmlSchemaVersion(XmlDocument xmlFuzzyModel)
        {
            // Reads the attribute from the root element; a file without the attribute throws here.
            return xmlFuzzyModel.DocumentElement.Attributes["SchemaVersion"].Value;
        }


        /// <summary>
        /// Reads XML Schema from resource manager depending on version provided.
        /// </summary>
        /// <param name="resourceManager">Current resource manager</param>
        /// <param name="version">Version string (eg. "1.0")</param>
        /// <returns>XmlSchema</returns>
        private XmlSchema GetXmlSchemaByVersion(ResourceManager resourceManager, String version)
        {
            // Version "1.1" maps to resource name FuzzyModelSchema1_1.
            String schemaName = String.Format("FuzzyModelSchema{0}", version.Replace('.', '_'));

            StringReader xmlSchemaStream = new StringReader((String)resourceManager.GetObject(schemaName));
            // Reassigned on every call; the same handler is later reused to validate documents.
            validationEventHandler = new ValidationEventHandler(this.ValidateXmlFuzzyModel);
            XmlReader xmlFuzzyModelSchemaReader = XmlReader.Create(xmlSchemaStream);

            // Schema errors raise FLUtEException through the handler, so the constructor fails on
            // a broken embedded schema.
            XmlSchema xmlSchema = XmlSchema.Read(xmlFuzzyModelSchemaReader, validationEventHandler);

            return xmlSchema;
        }

        
        /// <summary>
        /// Linguistic approximation of the Output value.
        /// </summary>
        /// <param name="fuzzyModel">Current Fuzzy Model.</param>
        private void LinguisticApproximation(FuzzyModel fuzzyModel)
        {
            foreach (KeyValuePair<String, FuzzyVariable> varEntry in fuzzyModel.OutputVariables)
            {
                FuzzyVariable variable = varEntry.Value;

                String approximation = "";
                // Starting at MinValue makes the first set win even with degree 0; an output with
                // no sets gets the empty string.
                double max = Double.MinValue;
                foreach (KeyValuePair<String, FuzzySet> setEntry in variable.Sets)
                {
                    FuzzySet set = setEntry.Value;
                    double dom = set.Dom;
                    // Strict comparison keeps the first set encountered on ties, so the choice
                    // depends on the Sets enumeration order.
                    if (dom > max)
                    {
                        max = dom;
                        approximation = set.Name;
                    }
                }

                variable.LinguisticApproximation = approximation;
            }
        }


        /// <param name="sender">Object that is validated.</param>
        /// <param name="args">Event generated by a validation error.</param>
        private void ValidateXmlFuzzyModel(Object sender, ValidationEventArgs args)
        {
            // Throwing from the handler turns warnings as well as errors into failures, since
            // severity is not checked.
            throw new FLUtEException(args.Exception.Message, args.Exception.InnerException);
        }
    }
}
