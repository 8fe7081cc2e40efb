/*
 * Builds a FuzzyModel from an XmlDocument laid out in the 1_1 format. The root element is read
 * section by section: calculation settings, criteria operators, hedges, membership functions,
 * input variables, output variables and finally rule blocks. Each collection is added to the model
 * before the next section is read, because later sections resolve names against earlier ones. Sets
 * look up membership functions, and rule criteria look up variables, sets, operators and hedges on
 * the model. Rule criteria that use a hedge can add derived sets to a variable's Sets collection,
 * so the variables in the returned model may hold more sets than the XML lists.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Pellefen.FLUtE.Engine.Model;

namespace Pellefen.FLUtE.Engine.XmlSerialization
{
	/// <summary>
	/// Every deserialization step is a static method, so a model can be read without creating an
	/// instance of this class.
	/// </summary>
	internal class FuzzyModelXmlSerializer : XmlSerializer
	{
        /// <summary>
        /// SelectSingleNode returns null when a section element is absent, and each helper
        /// dereferences its node at once, so all seven sections must be present or a
        /// NullReferenceException follows.
        /// </summary>
        protected internal static FuzzyModel DeserializeModel_1_1(XmlDocument xmlFuzzyModel)
        {
            FuzzyModel fuzzyModel = new FuzzyModel();

            XmlNode nodeFuzzyModel = xmlFuzzyModel.DocumentElement;

            // Deserialize Calculation section
            XmlNode nodeCalculation = nodeFuzzyModel.SelectSingleNode("CALCULATION");
            // This section is read first because HedgingPrecision is needed later, when rule
            // criteria build hedged membership functions.
            DeserializeCalculationSection_1_1(nodeCalculation, fuzzyModel);

            // Deserialize Criteria Operator Collection
            XmlNode nodeCriteriaOperators = nodeFuzzyModel.SelectSingleNode("CRITERIAOPERATORS");
            FuzzyEntityCollection<string, FuzzyCriteriaOperator> fuzzyCriteriaOperatorCollection = DeserializeCriteriaOperatorCollection_1_1(nodeCriteriaOperators);
            // Operators must be in the model before the rule section runs, because each criterion
            // looks up its operator in fuzzyModel.CriteriaOperators by name.
            fuzzyModel.AddCriteriaOperators(fuzzyCriteriaOperatorCollection);

            // Deserialize Criteria Hedges Collection
            XmlNode nodeCriteriaHedges = nodeFuzzyModel.SelectSingleNode("CRITERIAHEDGES");
            FuzzyEntityCollection<string, FuzzyCriteriaHedge> fuzzyCriteriaHedgeCollection = DeserializeCriteriaHedgeCollection_1_1(nodeCriteriaHedges);
            // Hedges are needed in the model for the same reason; a criterion's Hedge attribute,
            // including one named "None", must match a key here or the lookup throws
            // KeyNotFoundException.
            fuzzyModel.AddCriteriaHedges(fuzzyCriteriaHedgeCollection);

            // Deserialize Membership Functions Collection
            XmlNode nodeMembershipFunctions = nodeFuzzyModel.SelectSingleNode("MEMBERSHIPFUNCTIONS");
            FuzzyEntityCollection<string, FuzzyMembershipFunction> fuzzyMembershipFunctionCollection = DeserializeMembershipFunctionCollection_1_1(nodeMembershipFunctions);
            // The collection is also passed directly to the variable readers below, where each set
            // resolves its membership function by name.
            fuzzyModel.AddMembershipFunctions(fuzzyMembershipFunctionCollection);

            // Deserialize Input Variables Collection
            XmlNode nodeInputVariables = nodeFuzzyModel.SelectSingleNode("INPUTVARIABLES");
            FuzzyEntityCollection<string, FuzzyVariable> fuzzyInputVariableCollection = DeserializeInputVariableCollection_1_1(nodeInputVariables, fuzzyMembershipFunctionCollection);
            fuzzyModel.AddInputVariables(fuzzyInputVariableCollection);

            // Deserialize Output Variables Collection
            XmlNode nodeOutputVariables = nodeFuzzyModel.SelectSingleNode("OUTPUTVARIABLES");
            // The output section goes through the input wrapper, which calls the same
            // DeserializeVariableCollection_1_1 as the output wrapper, so the result is the same
            // either way.
            FuzzyEntityCollection<string, FuzzyVariable> fuzzyOutputVariableCollection = DeserializeInputVariableCollection_1_1(nodeOutputVariables, fuzzyMembershipFunctionCollection);
            fuzzyModel.AddOutputVariables(fuzzyOutputVariableCollection);

            // Deserialize RuleBlock Collection
            XmlNode nodeRuleBlocks = nodeFuzzyModel.SelectSingleNode("RULES");
            // Rules come last because criteria resolve input and output variables, sets, operators
            // and hedges through the fuzzyModel filled in by the Add calls above.
            FuzzyEntityCollection<string, FuzzyRuleBlock> fuzzyRuleBlockCollection = DeserializeRuleBlockCollection_1_1(nodeRuleBlocks, fuzzyModel);
            fuzzyModel.AddRuleBlocks(fuzzyRuleBlockCollection);

            return fuzzyModel;
        }

        #region Calculation Section

        /// <summary>
        /// The XmlAttributeCollection indexer returns null for a missing attribute, so each of
        /// these seven attributes is required; an absent one raises NullReferenceException on
        /// .Value.
        /// </summary>
        private static void DeserializeCalculationSection_1_1(XmlNode calculationNode, FuzzyModel fuzzyModel)
        {
            // Only class and assembly name strings are stored here; nothing in this method loads
            // or creates a calculator.
            fuzzyModel.CompositionCalculatorClassName = calculationNode.Attributes["CompositionCalculatorClassName"].Value;
            fuzzyModel.CompositionCalculatorAssemblyName = calculationNode.Attributes["CompositionCalculatorAssemblyName"].Value;

            fuzzyModel.DefuzzyfierClassName = calculationNode.Attributes["DefuzzyfierClassName"].Value;
            fuzzyModel.DefuzzyfierAssemblyName = calculationNode.Attributes["DefuzzyfierAssemblyName"].Value;

            fuzzyModel.OutputAggregatorClassName = calculationNode.Attributes["OutputAggregatorClassName"].Value;
            fuzzyModel.OutputAggregatorAssemblyName = calculationNode.Attributes["OutputAggregatorAssemblyName"].Value;

            // Int32.Parse throws FormatException for non-numeric text and OverflowException for
            // values outside the int range.
            fuzzyModel.HedgingPrecision = Int32.Parse(calculationNode.Attributes["HedgingPrecision"].Value);
        }

        #endregion

        #region Criteria Operator Section

        /// <summary>
        /// Deserializes a collection of criteria operators
        /// </summary>
        /// <param name="criteriaOperatorsNode">XMLNode with XML code of a colleciton of fuzzy criteria operators</param>
        /// <returns>FuzzyEntityCollection with the FuzzyCriteriaOperator items</returns>
        private static FuzzyEntityCollection<string, FuzzyCriteriaOperator> DeserializeCriteriaOperatorCollection_1_1(XmlNode criteriaOperatorsNode)
        {
            // Child count only presizes the dictionary; each child node is read as one operator
            // element.
            FuzzyEntityCollection<string, FuzzyCriteriaOperator> fuzzyCriteriaOperatorCollection = new FuzzyEntityCollection<string, FuzzyCriteriaOperator>(criteriaOperatorsNode.ChildNodes.Count);

            foreach (XmlNode nodeCriteriaOperator in criteriaOperatorsNode.ChildNodes)
            {
                FuzzyCriteriaOperator fuzzyCriteriaOperator = DeserializeCriteriaOperator_1_1(nodeCriteriaOperator);
                // Operators are keyed by Name, so Dictionary.Add throws ArgumentException if two
                // operator elements share a name.
                fuzzyCriteriaOperatorCollection.Add(fuzzyCriteriaOperator.Name, fuzzyCriteriaOperator);
            }

            return fuzzyCriteriaOperatorCollection;
        }

        /// <summary>
        /// Deserializes a filled FuzzyCriteriaOperator from a XMLNode
        /// </summary>
        /// <param name="criteriaOperatorNode">XMLNode with a CriteriaOperator</param>
        /// <returns>Filled FuzzyCriteriaOperator from NodeCriteriaOperator</returns>
        private static FuzzyCriteriaOperator DeserializeCriteriaOperator_1_1(XmlNode criteriaOperatorNode)
        {
            // Name is passed to the constructor, which is why it is read before the calculator
            // class and assembly attributes.
            FuzzyCriteriaOperator fuzzyCriteriaOperator = new FuzzyCriteriaOperator(criteriaOperatorNode.Attributes["Name"].Value);

            fuzzyCriteriaOperator.CalculatorClassName = criteriaOperatorNode.Attributes["CalculatorClassName"].Value;
            fuzzyCriteriaOperator.CalculatorAssemblyName = criteriaOperatorNode.Attributes["CalculatorAssemblyName"].Value;

            return fuzzyCriteriaOperator;
        }

        #endregion

        #region Criteria Hedge Section

        /// <summary>
        /// Deserializes a collection of criteria hedges
        /// </summary>
        /// <param name="criteriaHegdesNode">XMLNode with XML code of a colleciton of fuzzy criteria hedges</param>
        /// <returns>FuzzyEntityCollection with the FuzzyCriteriaHedge items</returns>
        private static FuzzyEntityCollection<string, FuzzyCriteriaHedge> DeserializeCriteriaHedgeCollection_1_1(XmlNode criteriaHegdesNode)
        {
            FuzzyEntityCollection<string, FuzzyCriteriaHedge> fuzzyCriteriaHedgeCollection = new FuzzyEntityCollection<string, FuzzyCriteriaHedge>(criteriaHegdesNode.ChildNodes.Count);

            foreach (XmlNode nodeCriteriaHedge in criteriaHegdesNode.ChildNodes)
            {
                FuzzyCriteriaHedge fuzzyCriteriaHedge = DeserializeCriteriaHedge_1_1(nodeCriteriaHedge);
                // Keyed by Name like the operators, so duplicate hedge names throw
                // ArgumentException.
                fuzzyCriteriaHedgeCollection.Add(fuzzyCriteriaHedge.Name, fuzzyCriteriaHedge);
            }

            return fuzzyCriteriaHedgeCollection;
        }

        /// <summary>
        /// Deserializes a filled FuzzyCriteriaHedge from a XMLNode
        /// </summary>
        /// <param name="criteriaHedgeNode">XMLNode with a CriteriaHedge</param>
        /// <returns>Filled FuzzyCriteriaHedge from NodeCriteriaHedge</returns>
        private static FuzzyCriteriaHedge DeserializeCriteriaHedge_1_1(XmlNode criteriaHedgeNode)
        {
            // Same three required attributes as an operator element: Name, CalculatorClassName and
            // CalculatorAssemblyName.
            FuzzyCriteriaHedge fuzzyCriteriaHedge = new FuzzyCriteriaHedge(criteriaHedgeNode.Attributes["Name"].Value);

            fuzzyCriteriaHedge.CalculatorClassName = criteriaHedgeNode.Attributes["CalculatorClassName"].Value;
            fuzzyCriteriaHedge.CalculatorAssemblyName = criteriaHedgeNode.Attributes["CalculatorAssemblyName"].Value;

            return fuzzyCriteriaHedge;
        }

        #endregion

        #region Membership Function Section

        /// <summary>
        /// Deserializes a collection of membership functions
        /// </summary>
        /// <param name="membershipFunctionsNode">XMLNode with XML code of a colleciton of fuzzy membership functions</param>
        /// <returns>FuzzyEntityCollection with the FuzzyMembershipFunction items</returns>
        private static FuzzyEntityCollection<string, FuzzyMembershipFunction> DeserializeMembershipFunctionCollection_1_1(XmlNode membershipFunctionsNode)
        {
            FuzzyEntityCollection<string, FuzzyMembershipFunction> fuzzyMembershipFunctionCollection = new FuzzyEntityCollection<string, FuzzyMembershipFunction>(membershipFunctionsNode.ChildNodes.Count);

            foreach (XmlNode nodeMembershipFunction in membershipFunctionsNode.ChildNodes)
            {
                FuzzyMembershipFunction fuzzyMembershipFunction = DeserializeMembershipFunction_1_1(nodeMembershipFunction);
                // Membership function names must be unique, because sets later find their function
                // by this key.
                fuzzyMembershipFunctionCollection.Add(fuzzyMembershipFunction.Name, fuzzyMembershipFunction);
            }

            return fuzzyMembershipFunctionCollection;
        }

        /// <summary>
        /// Deserializes a filled FuzzyMembershipFunction from a XMLNode
        /// </summary>
        /// <param name="membershipFunctionNode">XMLNode with a FuzzyMembershipFunction</param>
        /// <returns>Filled FuzzyMembershipFunction from NodeMembershipFunction</returns>
        private static FuzzyMembershipFunction DeserializeMembershipFunction_1_1(XmlNode membershipFunctionNode)
        {
            // Enum.Parse is called with ignoreCase true, so "setofpoints" matches SetOfPoints; a
            // name that is not a member of the enum throws ArgumentException.
            FuzzyMembershipFunction fuzzyMembershipFunction = new FuzzyMembershipFunction(
                membershipFunctionNode.Attributes["Name"].Value,
                (FuzzyMembershipFunction.MembershipFunctionType)Enum.Parse(typeof(FuzzyMembershipFunction.MembershipFunctionType), membershipFunctionNode.Attributes["Type"].Value, true)
                );

            // The points container is taken by position as the first child, whatever its element
            // name.
            XmlNode nodePoints = membershipFunctionNode.ChildNodes[0];
            // The outer array gets one slot per point node, but for types other than SetOfPoints
            // only slot 0 is filled and any further slots stay null.
            fuzzyMembershipFunction.Points = new double[nodePoints.ChildNodes.Count][];

            if (fuzzyMembershipFunction.Type == FuzzyMembershipFunction.MembershipFunctionType.SetOfPoints)
            {
                int nPoints = 0;
                // Each point becomes an {X, Y} pair; for example, point nodes (X 0, Y 0) and (X
                // 10, Y 1) give Points = {{0, 0}, {10, 1}}.
                foreach (XmlNode nodePoint in nodePoints.ChildNodes)
                {
                    fuzzyMembershipFunction.Points[nPoints] = new double[2];
                    // Double.Parse uses the current culture's number format, so the decimal
                    // separator in the XML must match it.
                    fuzzyMembershipFunction.Points[nPoints][0] = Double.Parse(nodePoint.Attributes["X-Value"].Value);
                    // nPoints is increased only after the Y value is stored, so both halves of a
                    // pair land in the same slot before the next point moves on.
                    fuzzyMembershipFunction.Points[nPoints++][1] = Double.Parse(nodePoint.Attributes["Y-Value"].Value);
                }
            }
            else
            {
                // Non-point types carry one number in the Value attribute of the first point node;
                // it goes to Points[0][0], and Points[0][1] keeps its default of 0.
                XmlNode nodePoint = nodePoints.ChildNodes[0];
                fuzzyMembershipFunction.Points[0] = new double[2];
                fuzzyMembershipFunction.Points[0][0] = Double.Parse(nodePoint.Attributes["Value"].Value);
            }

            return fuzzyMembershipFunction;
        }

        #endregion

        #region Input/Output Variable Section

        /// <summary>
        /// Deserializes a collection of input variables
        /// </summary>
        /// <param name="inputVariablesNode">XMLNode with XML code of a colleciton of fuzzy input variables</param>
        /// <param name="membershipFunctionCollection">FuzzyEntityCollection with the FuzzyMembershipFunction items</param>
        /// <returns>FuzzyEntityCollection with the FuzzyVariable items</returns>
        private static FuzzyEntityCollection<string, FuzzyVariable> DeserializeInputVariableCollection_1_1(XmlNode inputVariablesNode, FuzzyEntityCollection<string, FuzzyMembershipFunction> membershipFunctionCollection)
        {
            // Pure delegation; input and output variables share one reader.
            return DeserializeVariableCollection_1_1(inputVariablesNode, membershipFunctionCollection);
        }

        /// <summary>
        /// Deserializes a collection of output variables
        /// </summary>
        /// <param name="outputVariablesNode">XMLNode with XML code of a colleciton of fuzzy output variables</param>
        /// <param name="membershipFunctionCollection">FuzzyEntityCollection with the FuzzyMembershipFunction items</param>
        /// <returns>FuzzyEntityCollection with the FuzzyVariable items</returns>
        private static FuzzyEntityCollection<string, FuzzyVariable> DeserializeOutputVariableCollection_1_1(XmlNode outputVariablesNode, FuzzyEntityCollection<string, FuzzyMembershipFunction> membershipFunctionCollection)
        {
            return DeserializeVariableCollection_1_1(outputVariablesNode, membershipFunctionCollection);
        }

        /// <summary>
        /// Deserializes a collection of variables
        /// </summary>
        /// <param name="variablesNode">XMLNode with XML code of a colleciton of fuzzy variables</param>
        /// <param name="membershipFunctionCollection">FuzzyEntityCollection with the FuzzyMembershipFunction items</param>
        /// <returns>FuzzyEntityCollection with the FuzzyVariable items</returns>
        private static FuzzyEntityCollection<string, FuzzyVariable> DeserializeVariableCollection_1_1(XmlNode variablesNode, FuzzyEntityCollection<string, FuzzyMembershipFunction> membershipFunctionCollection)
        {
            // The same membership function collection is handed to every variable so their sets
            // can resolve function names.
            FuzzyEntityCollection<string, FuzzyVariable> fuzzyVariableCollection = new FuzzyEntityCollection<string, FuzzyVariable>(variablesNode.ChildNodes.Count);
            
            foreach (XmlNode nodeVariable in variablesNode.ChildNodes)
            {
                FuzzyVariable fuzzyVariable = DeserializeVariable_1_1(nodeVariable, membershipFunctionCollection);
                // Variables are keyed by Name within this one collection; a duplicate name in the
                // same section throws ArgumentException.
                fuzzyVariableCollection.Add(fuzzyVariable.Name, fuzzyVariable);
            }

            return fuzzyVariableCollection;
        }

        /// <summary>
        /// Deserializes a filled FuzzyVariable from a XMLNode
        /// </summary>
        /// <param name="variableNode">XMLNode with a FuzzyVariable</param>
        /// <param name="membershipFunctionCollection">FuzzyEntityCollection with the FuzzyMembershipFunction items</param>
        /// <returns>Filled FuzzyVariable from variableNode</returns>
        private static FuzzyVariable DeserializeVariable_1_1(XmlNode variableNode, FuzzyEntityCollection<string, FuzzyMembershipFunction> membershipFunctionCollection)
        {
            // Boolean.Parse accepts "true" or "false" in any letter case and throws
            // FormatException for anything else, such as "1".
            FuzzyVariable fuzzyVariable = new FuzzyVariable(
                variableNode.Attributes["Name"].Value,
                Boolean.Parse(variableNode.Attributes["IsToFuzzyfy"].Value)
                );

            // The sets container is taken by position as the variable's first child.
            fuzzyVariable.AddSets(DeserializeSetCollection_1_1(variableNode.ChildNodes[0], membershipFunctionCollection));

            return fuzzyVariable;
        }

        /// <summary>
        /// Deserializes a collection of sets
        /// </summary>
        /// <param name="setsNode">XMLNode with XML code of a colleciton of fuzzy sets</param>
        /// <param name="membershipFunctionCollection">FuzzyEntityCollection with the FuzzyMembershipFunction items</param>
        /// <returns>FuzzyEntityCollection with the FuzzySet items</returns>
        private static FuzzyEntityCollection<string, FuzzySet> DeserializeSetCollection_1_1(XmlNode setsNode, FuzzyEntityCollection<string, FuzzyMembershipFunction> membershipFunctionCollection)
        {
            FuzzyEntityCollection<string, FuzzySet> fuzzySetCollection = new FuzzyEntityCollection<string, FuzzySet>(setsNode.ChildNodes.Count);

            foreach (XmlNode nodeSet in setsNode.ChildNodes)
            {
                FuzzySet fuzzySet = DeserializeSet_1_1(nodeSet, membershipFunctionCollection);
                // Set names must be unique within a variable; the hedged sets added later by rule
                // criteria use tab-joined names so they can sit alongside them.
                fuzzySetCollection.Add(fuzzySet.Name, fuzzySet);
            }

            return fuzzySetCollection;
        }

        /// <summary>
        /// Deserializes a filled FuzzySet from a XMLNode
        /// </summary>
        /// <param name="setNode">XMLNode with a FuzzySet</param>
        /// <param name="membershipFunctionCollection">FuzzyEntityCollection with the FuzzyMembershipFunction items</param>
        /// <returns>Filled FuzzySet from setNode</returns>
        private static FuzzySet DeserializeSet_1_1(XmlNode setNode, FuzzyEntityCollection<string, FuzzyMembershipFunction> membershipFunctionCollection)
        {
            FuzzySet fuzzySet = new FuzzySet(setNode.Attributes["Name"].Value);
            // An unknown MembershipFunction name throws KeyNotFoundException, so every referenced
            // function must be declared in the MEMBERSHIPFUNCTIONS section.
            fuzzySet.MembershipFunction = membershipFunctionCollection[setNode.Attributes["MembershipFunction"].Value];

            return fuzzySet;
        }

        #endregion

        #region Rule Section

        /// <summary>
        /// Deserializes a collection of rule blocks
        /// </summary>
        /// <param name="ruleBlocksNode">XMLNode with XML code of a colleciton of fuzzy rule blocks</param>
        /// <param name="fuzzyModel">FuzzyModel to be filled</param>
        /// <returns>FuzzyEntityCollection with the FuzzyRuleBlock items</returns>
        private static FuzzyEntityCollection<string, FuzzyRuleBlock> DeserializeRuleBlockCollection_1_1(XmlNode ruleBlocksNode, FuzzyModel fuzzyModel)
        {
            FuzzyEntityCollection<string, FuzzyRuleBlock> fuzzyRuleBlockCollection = new FuzzyEntityCollection<string, FuzzyRuleBlock>(ruleBlocksNode.ChildNodes.Count);

            foreach (XmlNode nodeRuleBlock in ruleBlocksNode.ChildNodes)
            {
                FuzzyRuleBlock fuzzyRuleBlock = DeserializeRuleBlock_1_1(nodeRuleBlock, fuzzyModel);
                // Rule blocks are keyed by Name, so duplicate block names throw ArgumentException.
                fuzzyRuleBlockCollection.Add(fuzzyRuleBlock.Name, fuzzyRuleBlock);
            }

            return fuzzyRuleBlockCollection;
        }

        /// <summary>
        /// Deserializes a filled FuzzyRuleBlock from a XMLNode
        /// </summary>
        /// <param name="ruleBlockNode">XMLNode with a FuzzyRuleBlock</param>
        /// <returns>Filled FuzzyRuleBlock from ruleBlockNode</returns>
        private static FuzzyRuleBlock DeserializeRuleBlock_1_1(XmlNode ruleBlockNode, FuzzyModel fuzzyModel)
        {
            // Each child of the block element is read as one rule.
            FuzzyRuleBlock fuzzyRuleBlock = new FuzzyRuleBlock(ruleBlockNode.Attributes["Name"].Value);

            foreach (XmlNode ruleNode in ruleBlockNode.ChildNodes)
            {
                FuzzyRule fuzzyRule = DeserializeRule_1_1(ruleNode, fuzzyModel);
                // Rules are keyed by the Id read from the XML, so two rules with the same Id in
                // one block throw ArgumentException.
                fuzzyRuleBlock.Rules.Add(fuzzyRule.Id, fuzzyRule);
            }

            return fuzzyRuleBlock;
        }

        /// <summary>
        /// Builds a rule from its Id and Weight attributes; the condition is read from the first
        /// child and the action from the second, by position rather than by element name.
        /// </summary>
        private static FuzzyRule DeserializeRule_1_1(XmlNode ruleNode, FuzzyModel fuzzyModel)
        {
            FuzzyRule fuzzyRule = new FuzzyRule(Int32.Parse(ruleNode.Attributes["Id"].Value));
            // Weight is parsed with Double.Parse, so it follows the current culture's number
            // format like the point values.
            fuzzyRule.Weight = Double.Parse(ruleNode.Attributes["Weight"].Value);

            fuzzyRule.AddRuleCondition(DeserializeRuleCondition_1_1(ruleNode.ChildNodes[0], fuzzyModel));
            fuzzyRule.AddRuleAction(DeserializeRuleAction_1_1(ruleNode.ChildNodes[1], fuzzyModel));
            
            return fuzzyRule;
        }

        private static FuzzyRuleCondition DeserializeRuleCondition_1_1(XmlNode ruleConditionNode, FuzzyModel fuzzyModel)
        {
            // The cast is valid because DeserializeRuleBranch_1_1 builds a FuzzyRuleCondition when
            // isCondition is true.
            return (FuzzyRuleCondition)DeserializeRuleBranch_1_1(ruleConditionNode, fuzzyModel, true);
        }

        private static FuzzyRuleAction DeserializeRuleAction_1_1(XmlNode ruleActionNode, FuzzyModel fuzzyModel)
        {
            // With isCondition false the branch is built as a FuzzyRuleAction, which makes this
            // cast valid.
            return (FuzzyRuleAction)DeserializeRuleBranch_1_1(ruleActionNode, fuzzyModel, false);
        }

        /// <summary>
        /// Creates the branch of the right kind, gives it a root predicate, then fills that root
        /// recursively from the branch's first child.
        /// </summary>
        private static FuzzyRuleBranch DeserializeRuleBranch_1_1(XmlNode ruleBranchNode, FuzzyModel fuzzyModel, bool isCondition)
        {
            FuzzyRuleBranch fuzzyRuleBranch = null;
            if (isCondition) fuzzyRuleBranch = new FuzzyRuleCondition();
            else fuzzyRuleBranch = new FuzzyRuleAction();

            // Only the first child of the branch is read, and it is used as the root predicate.
            XmlNode nodePredicate = ruleBranchNode.ChildNodes[0];

            // An OR root is honoured only for actions; a condition whose root Type is "OR" still
            // gets an AND root, and any Type other than "OR" also gives an AND root.
            if ((nodePredicate.Attributes["Type"].Value == "OR") && (fuzzyRuleBranch is FuzzyRuleAction))
                ((FuzzyRuleAction)fuzzyRuleBranch).AddORRootPredicate();
            else
                fuzzyRuleBranch.AddANDRootPredicate();

            // isCondition is passed down so that every criterion in this tree resolves against
            // input variables for a condition and output variables for an action.
            DeserializeRulePredicate_1_1(nodePredicate, fuzzyRuleBranch.RootPredicate, fuzzyModel, isCondition);

            return fuzzyRuleBranch;
        }

        /// <summary>
        /// Fills parentPredicate from its XML node: first the nested predicates, each recursively,
        /// then its own criteria. It returns the same object it was given.
        /// </summary>
        private static FuzzyRulePredicate DeserializeRulePredicate_1_1(XmlNode rulePredicateNode, FuzzyRulePredicate parentPredicate, FuzzyModel fuzzyModel, bool isConditionPredicate)
        {
            // Sections are found by exact element name among direct children; a missing section
            // yields null, and that part is skipped.
            XmlNode nodeChildPredicates = GetXmlChildNodeByName(rulePredicateNode, "PREDICATES");
            XmlNode nodeChildCriterias = GetXmlChildNodeByName(rulePredicateNode, "CRITERIAS");
            
            if (nodeChildPredicates != null)
			{
				// Types are compared case-sensitively; a child whose Type is neither "OR" nor
				// "AND" is skipped along with everything beneath it.
				foreach (XmlNode nodeChildPredicate in nodeChildPredicates.ChildNodes)
				{
					if (nodeChildPredicate.Attributes["Type"].Value == "OR")
					{
						// The child is attached to the parent before its own contents are read, so
						// predicate ids (0, 1, 2, ...) follow document order.
						FuzzyRulePredicate predicateOR = parentPredicate.AddORPredicate();
						predicateOR = DeserializeRulePredicate_1_1(nodeChildPredicate, predicateOR, fuzzyModel, isConditionPredicate);
					}
					else if (nodeChildPredicate.Attributes["Type"].Value == "AND")
					{
						FuzzyRulePredicate predicateAND = parentPredicate.AddANDPredicate();
						predicateAND = DeserializeRulePredicate_1_1(nodeChildPredicate, predicateAND, fuzzyModel, isConditionPredicate);
					}
				}
			}

			if (nodeChildCriterias != null)
			{
                foreach (XmlNode nodeCriteria in nodeChildCriterias.ChildNodes)
                {
                    FuzzyRuleCriteria fuzzyRuleCriteria = DeserializeRuleCriteria_1_1(nodeCriteria, fuzzyModel, isConditionPredicate);
                    // AddCriteria keys each criterion by the current Criterias count, so three
                    // criteria get ids 0, 1 and 2 in document order.
                    parentPredicate.AddCriteria(fuzzyRuleCriteria);
                }
			}
			
			return parentPredicate;
        }

        /// <summary>
        /// Resolves one criterion's names into model objects. When the hedge is anything but
        /// "None", the criterion points to a hedged copy of the set, created on first use and
        /// cached in the variable.
        /// </summary>
        private static FuzzyRuleCriteria DeserializeRuleCriteria_1_1(XmlNode ruleCriteriaNode, FuzzyModel fuzzyModel, bool isConditionCriteria)
        {
            FuzzyRuleCriteria fuzzyRuleCriteria = null;

            // All four attributes are required; a missing one makes .Value throw
            // NullReferenceException.
            string variableName = ruleCriteriaNode.Attributes["VariableName"].Value;
            string setName = ruleCriteriaNode.Attributes["SetName"].Value;
            string operatorName = ruleCriteriaNode.Attributes["Operator"].Value;
            string hedgeName = ruleCriteriaNode.Attributes["Hedge"].Value;

            FuzzyVariable fuzzyVariable;
            FuzzySet fuzzySet;
            // The variable and set must exist in the matching collection, or the indexer throws
            // KeyNotFoundException.
            if (isConditionCriteria)
            {
                fuzzyVariable = fuzzyModel.InputVariables[variableName];
                fuzzySet = fuzzyModel.InputVariables[variableName].Sets[setName];
            }
            else
            {
                fuzzyVariable = fuzzyModel.OutputVariables[variableName];
                fuzzySet = fuzzyModel.OutputVariables[variableName].Sets[setName];
            }

            FuzzyCriteriaOperator fuzzyOperator = fuzzyModel.CriteriaOperators[operatorName];
            FuzzyCriteriaHedge fuzzyHedge = fuzzyModel.CriteriaHedges[hedgeName];

            // Only the exact name "None" keeps the plain set; every other hedge name leads to a
            // derived set.
            if (fuzzyHedge.Name != "None")
            {
                // The derived set name joins hedge and set with a tab; for example, hedge "Very"
                // on set "High" gives "Very\tHigh".
                string newFuzzySetName = String.Format("{0}\t{1}", fuzzyHedge.Name, fuzzySet.Name);
                FuzzySet hedgedFuzzySet = null;

                // The first criterion that uses a given hedge and set pair builds the derived set
                // and adds it to the variable. Later criteria reuse it, so the hedged function is
                // computed once per variable and pair.
                if (!fuzzyVariable.Sets.ContainsKey(newFuzzySetName))
                {
                    // The hedged membership function gets a tab-joined name built the same way
                    // from the hedge name and the original function's name.
                    string hedgedMembershipFunctionName = String.Format("{0}\t{1}", fuzzyHedge.Name, fuzzySet.MembershipFunction.Name);

                    hedgedFuzzySet = new FuzzySet(newFuzzySetName);
                    // The precision comes from the calculation section read first; the original
                    // set's membership function is the input to the hedge.
                    hedgedFuzzySet.CalculateHedgedMembershipFunction(hedgedMembershipFunctionName, fuzzyModel.HedgingPrecision, fuzzyHedge, fuzzySet.MembershipFunction);
                    
                    // Adding to the variable's own Sets means the model's variable now contains
                    // this derived set beside those declared in the XML.
                    fuzzyVariable.Sets.Add(hedgedFuzzySet.Name, hedgedFuzzySet);
                }
                else
                    hedgedFuzzySet = fuzzyVariable.Sets[newFuzzySetName];

                // The criterion keeps both the hedged set and the hedge itself, along with the
                // variable and operator.
                fuzzyRuleCriteria = new FuzzyRuleCriteria(fuzzyVariable, hedgedFuzzySet, fuzzyOperator, fuzzyHedge);
            }
            else
                fuzzyRuleCriteria = new FuzzyRuleCriteria(fuzzyVariable, fuzzySet, fuzzyOperator, fuzzyHedge);
 
            return fuzzyRuleCriteria;
        }

        /// <summary>
        /// Returns the first direct child whose name matches exactly, with case counted, or null
        /// when none does; it does not search deeper levels.
        /// </summary>
        private static XmlNode GetXmlChildNodeByName(XmlNode parentNode, string childNodeName)
        {
            foreach (XmlNode childNode in parentNode.ChildNodes)
                if (childNode.Name == childNodeName) return childNode;

            return null;
        }

        #endregion
    }
}
