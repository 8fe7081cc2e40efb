using System;
using Pellefen.FLUtE.Engine.Calculations;
using Pellefen.FLUtE.Engine.Exceptions;
using System.Collections;
using System.Collections.Generic;

namespace Pellefen.FLUtE.Engine.Model
{
	/// <summary>
	/// Summarizes the FLUtE specific model. A FuzzyModel
	/// can be created via the ModelParser implemented within
	/// this assembly. This class holds all necessary information
	/// to translate fuzzy information based on Fuzzy Rules to
	/// fuzzy conclusions validated in the fuzzy inference process.
	/// The FuzzyModel must be known by the assembly extension of the
	/// FLUtE.DotNet.Engine, because those classes must coordinate.
	/// </summary>
	public class FuzzyModel
	{
		private int id;
		private string compositionCalculatorClassName;
		private string compositionCalculatorAssemblyName;
		private string defuzzyfierClassName;
		private string defuzzyfierAssemblyName;
		private string outputAggregatorClassName;
		private string outputAggregatorAssemblyName;
		private FuzzyEntityCollection<string, FuzzyVariable> inputVariables;
		private FuzzyEntityCollection<string, FuzzyVariable> outputVariables;
		private FuzzyEntityCollection<string, FuzzyRuleBlock> ruleBlocks;
		private FuzzyEntityCollection<string, FuzzyMembershipFunction> membershipFunctions;
		private FuzzyEntityCollection<string, FuzzyCriteriaOperator> criteriaOperators;
		private FuzzyEntityCollection<string, FuzzyCriteriaHedge> criteriaHedges;
		private ActivationLevelCollection activationLevels;

		#region Getters and Setters
		
		/// <summary>
		/// Gets and sets the id of this <see cref="FuzzyModel"/>.
		/// </summary>
		protected internal int Id
		{get{return id;} set{id = value;}}

		/// <summary>
		/// Gets or sets the full qualified name of the <see cref="ICompositionCalculator"/>
		/// Implementation in the Engine that is used by this <see cref="FuzzyModel"/>.
		/// </summary>
		public string CompositionCalculatorClassName
		{get{return compositionCalculatorClassName;} set{compositionCalculatorClassName = value; compositionCalculator = null;}}

		/// <summary>
		/// Gets or sets the name of the assembly of the <see cref="ICompositionCalculator"/>
		/// Implementation in the Engine that is used by this <see cref="FuzzyModel"/>.
		/// </summary>
		public string CompositionCalculatorAssemblyName
		{get{return compositionCalculatorAssemblyName;} set{compositionCalculatorAssemblyName = value; compositionCalculator = null;}}

		/// <summary>
		/// Gets the <see cref="ICompositionCalculator"/> Implementation
		/// in the Engine that is used by this <see cref="FuzzyModel"/>.
		/// </summary>
		public ICompositionCalculator CompositionCalculator
		{
			get
			{
				// Loads only when both the class name and the assembly name are non-empty;
				// otherwise returns the cached value or null. Setting either name clears the
				// cache.
				if ((compositionCalculator == null) && (compositionCalculatorClassName != String.Empty) && (compositionCalculatorAssemblyName != String.Empty))
				{
					try
					{
						compositionCalculator = (ICompositionCalculator)Activator.CreateInstance(compositionCalculatorAssemblyName, compositionCalculatorClassName).Unwrap();
					}
					catch (TypeLoadException ex)
					{
						throw new FLUtEException(ex.Message, ex);
					}
				}
				return compositionCalculator;
			}
		}

		private ICompositionCalculator compositionCalculator = null;
		
		/// <summary>
		/// Gets or sets the full qualified name of the <see cref="IDefuzzyfier"/>
		/// Implementation in the Engine that is used by this <see cref="FuzzyModel"/>.
		/// </summary>
		public string DefuzzyfierClassName
		{get{return defuzzyfierClassName;} set{defuzzyfierClassName = value; defuzzyfier = null;}}
		
		/// <summary>
		/// Gets or sets the name of the assembly of the <see cref="IDefuzzyfier"/>
		/// Implementation in the Engine that is used by this <see cref="FuzzyModel"/>.
		/// </summary>
		public string DefuzzyfierAssemblyName
		{get{return defuzzyfierAssemblyName;} set{defuzzyfierAssemblyName = value; defuzzyfier = null;}}
		
		/// <summary>
		/// Gets the <see cref="IDefuzzyfier"/> Implementation
		/// in the Engine that is used by this <see cref="FuzzyModel"/>.
		/// </summary>
		public IDefuzzyfier Defuzzyfier
		{
			get
			{
				// Only the class name is checked here. The assembly name goes straight to
				// CreateInstance.
				if ((defuzzyfier == null) && (defuzzyfierClassName != String.Empty))
				{
					try
					{
						defuzzyfier = (IDefuzzyfier)Activator.CreateInstance(defuzzyfierAssemblyName, defuzzyfierClassName).Unwrap();
					}
					catch (TypeLoadException ex)
					{
						throw new FLUtEException(ex.Message, ex);
					}
				}
				return defuzzyfier;
			}
		}
		
		private IDefuzzyfier defuzzyfier = null;
		
		/// <summary>
		/// Gets or sets the full qualified name of the <see cref="IOutputAggregator"/>
		/// Implementation in the Engine that is used by this <see cref="FuzzyModel"/>.
		/// </summary>
		public string OutputAggregatorClassName
		{get{return outputAggregatorClassName;} set{outputAggregatorClassName = value; outputAggregator = null;}}
		
		/// <summary>
		/// Gets or sets the name of the assembly of the <see cref="IOutputAggregator"/>
		/// Implementation in the Engine that is used by this <see cref="FuzzyModel"/>.
		/// </summary>
		public string OutputAggregatorAssemblyName
		{get{return outputAggregatorAssemblyName;} set{outputAggregatorAssemblyName = value; outputAggregator = null;}}
		
		/// <summary>
		/// Gets the <see cref="IOutputAggregator"/> Implementation
		/// in the Engine that is used by this <see cref="FuzzyModel"/>.
		/// </summary>
		public IOutputAggregator OutputAggregator
		{
			get
			{
				if ((outputAggregator == null) && (outputAggregatorClassName != String.Empty))
				{
					try
					{
						outputAggregator = (IOutputAggregator)Activator.CreateInstance(outputAggregatorAssemblyName, outputAggregatorClassName).Unwrap();
					}
					catch (TypeLoadException ex)
					{
						throw new FLUtEException(ex.Message, ex);
					}
				}
				return outputAggregator;
			}
		}
		
		private IOutputAggregator outputAggregator = null;
		/// <summary>
		/// The default is 10 integration steps per set when hedges are applied.
		/// </summary>
		private int hedgingPrecision = 10;
		
		/// <summary>
		/// Gets or sets the number of steps to calculate the integral of a
		/// Fuzzy Set when applying hedges (Hedging accuracy).
		/// </summary>
		public int HedgingPrecision
		{get{return hedgingPrecision;} set{hedgingPrecision = value;}}
		
		/// <summary>
		/// Gets the collection of all input variables.
		/// </summary>
		public FuzzyEntityCollection<string, FuzzyVariable> InputVariables
		{
			get
			{
				if (inputVariables == null)
					inputVariables = new FuzzyEntityCollection<string, FuzzyVariable>();
				return inputVariables;
			}
		}
		
		/// <summary>
		/// Gets the collection of all output variables.
		/// </summary>
		public FuzzyEntityCollection<string, FuzzyVariable> OutputVariables
		{
			get
			{
				if (outputVariables == null)
					outputVariables = new FuzzyEntityCollection<string, FuzzyVariable>();
				return outputVariables;
			}
		}
		/// <summary>
		/// Gets the collection of all rule blocks.
		/// </summary>
		public FuzzyEntityCollection<string, FuzzyRuleBlock> RuleBlocks
		{
			get
			{
				if (ruleBlocks == null)
					ruleBlocks = new FuzzyEntityCollection<string, FuzzyRuleBlock>();
				return ruleBlocks;
			}
		}
		
		/// <summary>
		/// Gets the collection of all membership functions.
		/// </summary>
		public FuzzyEntityCollection<string, FuzzyMembershipFunction> MembershipFunctions
		{
			get
			{
				if (membershipFunctions == null)
					membershipFunctions = new FuzzyEntityCollection<string, FuzzyMembershipFunction>();
				return membershipFunctions;
			}
		}

		/// <summary>
		/// Gets the collection of all fuzzy criteria operators.
		/// </summary>
		public FuzzyEntityCollection<string, FuzzyCriteriaOperator> CriteriaOperators
		{
			get
			{
				if (criteriaOperators == null)
					criteriaOperators = new FuzzyEntityCollection<string, FuzzyCriteriaOperator>();
				return criteriaOperators;
			}
		}
		
		/// <summary>
		/// Gets the collection of all fuzzy criteria hedges.
		/// </summary>
		public FuzzyEntityCollection<string, FuzzyCriteriaHedge> CriteriaHedges
		{
			get
			{
				if (criteriaHedges == null)
					criteriaHedges = new FuzzyEntityCollection<string, FuzzyCriteriaHedge>();
				return criteriaHedges;
			}
		}

		#endregion
		
		/// <summary>
		/// Protected constructor only accessible from engine. Do not touch.
		/// </summary>
		protected internal FuzzyModel() : this (-1){}
		
		/// <summary>
		/// Protected constructor only accessible from engine. Do not touch.
		/// </summary>
		/// <param name="id">The id of this <see cref="FuzzyModel"/></param>
		protected internal FuzzyModel(int id)
		{
			// Criteria operators and hedges are not created here; their getters create empty
			// collections on first read.
			this.id = id;			
			inputVariables = new FuzzyEntityCollection<string, FuzzyVariable>();
			outputVariables = new FuzzyEntityCollection<string, FuzzyVariable>();
			ruleBlocks = new FuzzyEntityCollection<string, FuzzyRuleBlock>();
			membershipFunctions = new FuzzyEntityCollection<string, FuzzyMembershipFunction>();
		}
		
		#region Public Methods
		
		/// <summary>
		/// Clears all fuzzifyed input values (all Degrees of Membership).
		/// </summary>
		public void ClearDOMs()
		{
			// Clears the crisp value and every set DOM of both input and output variables.
			// Activation levels are not touched.
			foreach (KeyValuePair<string, FuzzyVariable> v in InputVariables)
			{
				v.Value.ClearValue();
				foreach (KeyValuePair<string, FuzzySet> f in v.Value.Sets)
					f.Value.ClearDOM();
			}
			foreach (KeyValuePair<string, FuzzyVariable> v in OutputVariables)
			{
				v.Value.ClearValue();
				foreach (KeyValuePair<string, FuzzySet> f in v.Value.Sets)
					f.Value.ClearDOM();
			}
		}
		
		/// <summary>
		/// Gets all inputVariableNames from saved collection.
		/// </summary>
		/// <returns>A string containing the input variables available in this model.</returns>
		public string[] GetInputVariablesNames()
		{return GetVariablesNames(InputVariables);}
		
		/// <summary>
		/// Gets all outputVariableNames from saved collection.
		/// </summary>
		/// <returns>A string containing the output variables available in this model.</returns>
		public string[] GetOutputVariablesNames()
		{return GetVariablesNames(OutputVariables);}
		
		/// <summary>
		/// Checks wether this <see cref="FuzzyModel"/> contains a variable with the
		/// with the given name. The search is made either in input or output variables.
		/// </summary>
		/// <param name="variableName">The name of the variable to search.</param>
		/// <param name="input">Wether to look in input or outpu variables.</param>
		/// <returns>True, if this <see cref="FuzzyModel"/> contains a variable with
		/// the given name and this name is unique within output or input variables,
		/// else false.</returns>
		public bool ContainsVariable(string variableName, bool input)
		{
			// This is an exact key lookup in one collection only; a name that exists only among
			// the other kind of variable returns false.
			if (input)
				return InputVariables.ContainsKey(variableName);
			return OutputVariables.ContainsKey(variableName);
		}
		#endregion
		
		#region Internal Methods

		/// <summary>
		/// replaces the current input <see cref="FuzzyVariable"/>s with the given ones.
		/// <param name="variableCollection">The variable collection to add.</param>
		/// </summary>
		protected internal void AddInputVariables(FuzzyEntityCollection<string, FuzzyVariable> variableCollection)
		{inputVariables = variableCollection;}

		/// <summary>
		/// replaces the current output <see cref="FuzzyVariable"/>s with the given ones.
		/// <param name="variableCollection">The variable collection to add.</param>
		/// </summary>
		protected internal void AddOutputVariables(FuzzyEntityCollection<string, FuzzyVariable> variableCollection)
		{outputVariables = variableCollection;}
		
		/// <summary>
		/// replaces the current <see cref="FuzzyRuleBlock"/>s with the given ones.
		/// <param name="ruleBlockCollection">The rulebloack collection to add.</param>
		/// </summary>
		protected internal void AddRuleBlocks(FuzzyEntityCollection<string, FuzzyRuleBlock> ruleBlockCollection)
		{ruleBlocks = ruleBlockCollection;}
		
		/// <summary>
		/// replaces the current <see cref="FuzzyCriteriaOperator"/>s with the given ones.
		/// <param name="criteriaOperatorCollection">The criteria operator collection to add.</param>
		/// </summary>
		protected internal void AddCriteriaOperators(FuzzyEntityCollection<string, FuzzyCriteriaOperator> criteriaOperatorCollection)
		{criteriaOperators = criteriaOperatorCollection;}

		/// <summary>
		/// replaces the current <see cref="FuzzyCriteriaHedge"/>s with the given ones.
		/// <param name="criteriaHedgeCollection">The criteria hedge collection to add.</param>
		/// </summary>
		protected internal void AddCriteriaHedges(FuzzyEntityCollection<string, FuzzyCriteriaHedge> criteriaHedgeCollection)
		{criteriaHedges = criteriaHedgeCollection;}

		/// <summary>
		/// replaces the current <see cref="FuzzyMembershipFunction"/>s with the given ones.
		/// <param name="membershipFunctionCollection">The membership function collection to add.</param>
		/// </summary>
		protected internal void AddMembershipFunctions(FuzzyEntityCollection<string, FuzzyMembershipFunction> membershipFunctionCollection)
		{membershipFunctions = membershipFunctionCollection;}
		
		/// <summary>
		/// Initializes a new collection based on the output variables and their sets.
		/// The initial activation level is NaN.
		/// </summary>
		/// <returns>A new collection of activation levels inclulding all output variables and
		/// their fuzzy sets.</returns>
		protected internal ActivationLevelCollection InitializeActivationLevels()
		{
			// Adds one entry per output variable and set pair, each starting at NaN. Input
			// variables get none. A model with no output sets yields an empty collection.
			ActivationLevelCollection result = new ActivationLevelCollection();
			foreach (KeyValuePair<string, FuzzyVariable> variablePair in outputVariables)
			{
				foreach(KeyValuePair<string, FuzzySet> setPair in variablePair.Value.Sets)
				{
					ActivationLevel actLevel = new ActivationLevel(variablePair.Value.Name, setPair.Value.Name);
					result.Add(actLevel);
				}
			}
			return result;
		}
		#endregion
		
		#region Private Methods
		
		/// <summary>
		/// Gets the names of the variables as strings
		/// out of the variables.
		/// </summary>
		/// <param name="variablesCollection">The collection of variables ]
		/// to extract the names from.</param>
		/// <returns>A string array with the inpout variables names.</returns>
		private string[] GetVariablesNames(FuzzyEntityCollection<string, FuzzyVariable> variablesCollection)
		{
			// Names come in the collection's enumeration order. An empty collection gives an empty
			// array.
			string [] result = new string[variablesCollection.Count];
			variablesCollection.Keys.CopyTo(result, 0);
			return result;
		}
		
		/// <summary>
		/// Checks the degrees of membership of the different Output-Variable-Sets
		/// and takes the maximum. That's the so called Linguistic-Approximation,
		/// and it has nothing to do with the defuzzyfication because it is
		/// an approimation in a fuzzy-logical way.
		/// It is <u>NOT</u> sufficient for real fuzzy-control, because it
		/// does not take the membership-functions shape into account. This means
		/// that the output-value that is returned will analyze the dom-values
		/// only in peaks not caring about where and when the are located.
		/// </summary>
		/// <param name="variableName">The name of the variable you want to defuzzyfy.</param>
		/// <param name="val">The value you need to determine the gren region.</param>
		/// <returns>A fuzzy term (string) that returns the maximum area.</returns>
		private string LinguisticApproximation(string variableName, double val)
		{
			string result="";
			FuzzyVariable variable = outputVariables[variableName];
			// Starting below 0 lets the first set with a DOM of 0 or more win. A NaN DOM never
			// compares greater, so it is skipped.
			double tempmax = -1.0; // used in linguistic approximation
			// Loops through variable's sets.
			foreach(string setName in variable.Sets.Keys)
			{
				double variableDegreeOfMembership = variable.Sets[setName].Dom;
				// The comparison is strict, so ties keep the earlier set. For example, DOMs low
				// 0.2, mid 0.7, high 0.7 return "mid". A variable with no sets returns "".
				if(variableDegreeOfMembership > tempmax) // Something found with higher DOM
				{
					// sets new temp values in order to match with other values left
					tempmax = variableDegreeOfMembership;
					// and returns this
					result = setName;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Takes a string that descripes the fuzzy control rules in a
		/// pseudo language with deeply nestwd <b>AND</b> and <b>OR RuleElements</b>.
		/// To these RuleElements try to find the outnying RuleElement and group it
		/// with help of <see cref="RecursiveParsing"/> to create an XML description
		/// of the root <see cref="FuzzyRule"/> that can easily be translated in
		/// the right <see cref="FuzzyRuleBranch"/>.
		/// </summary>
		/// <param name="ruleDescription">The normalized line describing the Root <see cref="FuzzyRule"/>.</param>
		/// <param name="weight">The weight attribute of the root <see cref="FuzzyRule"/> element.</param>
		/// <returns>The XMLDescription of the Root <see cref="FuzzyRule"/>.</returns>
		private string GetXmlDescription(string ruleDescription, double weight)
		{
			// The weight is formatted with double's default ToString under the current culture.
			string result = "<FuzzyRule Version='1.0' Weight='" + weight + "'>";
			// The "<IF>" opened here is closed by the "</IF><THEN>…</THEN>" part that the RULE
			// branch of RecursiveParsing returns.
			result += "<IF>" + RecursiveParsing(ruleDescription,"RULE",0) + "</FuzzyRule>";
			return result;
		}
	
		/// <summary>
		/// This recoursive method translates pseudo command strings in
		/// XML descriptions of a <see cref="FuzzyRuleBranch"/> elements.
		/// </summary>
		/// <param name="ruleDescription">The normalized line describing the Root <see cref="FuzzyRule"/>.</param>
		/// <param name="parent">The last parsed parent/predicate element.</param>
		/// <param name="elementIndex">The blank position of the last element parsed.</param>
		/// <returns>An XML description of the XML modell string.</returns>
		private string RecursiveParsing(string ruleDescription, string parent, int elementIndex)
		{
			string result = null;
			// IndexOf gives -1 when the text is missing, so +1 makes 0 mean "absent". Otherwise
			// the value is the index of the keyword itself, after its leading space. The same
			// convention is used for AND and OR below.
			int postfixIndex = ruleDescription.IndexOf(" THEN ")+1;
			
			// Normal breaking rule at the end of the definition.
			if((postfixIndex != 0) && (parent == "RULE")) // This acts as THEN is just one element. it doesn't care what's after this element
			{
				// The condition keeps its trailing "THEN ", so the OR and AND branches below can
				// still find where the conditions end. For example, "A THEN B" gives postfixIndex
				// 2, condition "A THEN " and action "B".
				string ruleCondition = ruleDescription.Substring(0, postfixIndex+5);
				string ruleAction = ruleDescription.Substring(postfixIndex+5, ruleDescription.Length-postfixIndex-5);
				
				result = RecursiveParsing(ruleCondition, "IF", 0) + "</IF><THEN>" + RecursiveParsing(ruleAction, "THEN", 0) + "</THEN>";
				return result;
			}
			// At IF level, the first AND wraps the whole condition in <AND>. Its position is
			// passed down as elementIndex, so an OR that comes before it is split first.
			int index = ruleDescription.IndexOf(" AND ")+1;
			if((index != 0) && (parent == "IF"))
			{
				result = "<AND>" + RecursiveParsing(ruleDescription, "AND", index) + "</AND>";
				return result;
			}
			// The order of the checks below decides the grouping. Reordering them changes the XML
			// produced.
			int orIndex = ruleDescription.IndexOf(" OR ")+1;
			if((orIndex != 0) && (parent == "IF"))
			{
				string el1 = ruleDescription.Substring(0, orIndex);
				// The left part keeps its trailing space, and the right part starts after "OR"
				// with a leading space. For "A OR B", orIndex is 2, el1 is "A " and el2 is " B".
				// The AND splits use +3 the same way.
				string el2 = ruleDescription.Substring(orIndex+2, ruleDescription.Length-orIndex-2);

				// The <OR> opened here is not closed in this string. "</OR>" comes later from the
				// OR-then-AND branch or from reaching THEN in OR context.
				result = "<OR>" + RecursiveParsing(el1, "OR", orIndex) + RecursiveParsing(el2, "OR", orIndex);
				return result;
			}
			// Proceed also if my index is smaller than my automatic parent index.
			if((orIndex != 0) && (parent == "AND") && (orIndex < elementIndex))
			{
				string el1 = ruleDescription.Substring(0, orIndex);
				string el2 = ruleDescription.Substring(orIndex+2, ruleDescription.Length-orIndex-2);

				result = "<OR>" + RecursiveParsing(el1, "OR", orIndex) + RecursiveParsing(el2, "OR", orIndex);
				return result;
			}
			// An OR inside an OR that lies before the parent's split point is split without a new
			// tag, so a chain of ORs stays in one <OR> element.
			if((orIndex != 0) && (parent == "OR") && (orIndex < elementIndex))
			{
				string el1 = ruleDescription.Substring(0, orIndex);
				string el2 = ruleDescription.Substring(orIndex+2, ruleDescription.Length-orIndex-2);

				result = RecursiveParsing(el1, "OR", orIndex) + RecursiveParsing(el2, "OR", orIndex);
				return result;
			}
			// An AND met in OR context closes the open <OR> after the left part, and the right
			// part continues as AND operands.
			if((index != 0) && (parent == "OR"))
			{
				string el1 = ruleDescription.Substring(0, index);
				string el2 = ruleDescription.Substring(index+3, ruleDescription.Length-index-3);

				result = RecursiveParsing(el1, "AND", index) + "</OR>" + RecursiveParsing(el2, "AND", index);
				return result;
			}
			if((index != 0) && (parent == "AND"))
			{
				string el1 = ruleDescription.Substring(0, index);
				string el2 = ruleDescription.Substring(index+3, ruleDescription.Length-index-3);

				result = RecursiveParsing(el1, "AND", index) + RecursiveParsing(el2, "AND", index);
				return result;
			}
			if((orIndex != 0) && (parent == "OR"))
			{
				string el1 = ruleDescription.Substring(0, orIndex);
				string el2 = ruleDescription.Substring(orIndex+2, ruleDescription.Length-orIndex-2);

				result = RecursiveParsing(el1, "OR", orIndex) + RecursiveParsing(el2, "OR", orIndex);
				return result;
			}
			if((orIndex != 0) && (parent == "AND"))
			{
				string el1 = ruleDescription.Substring(0, orIndex);
				string el2 = ruleDescription.Substring(orIndex+2, ruleDescription.Length-orIndex-2);

				result = "<OR>" + RecursiveParsing(el1, "OR", orIndex) + RecursiveParsing(el2, "OR", orIndex);
				return result;
			}
			// THEN reached in OR context: the action text is cut off and the pending <OR> is
			// closed.
			if((postfixIndex != 0) && (parent == "OR"))
			{
				string el1 = ruleDescription.Substring(0, postfixIndex);
				result = RecursiveParsing(el1, "OR", 0) + "</OR>";
				return result;
			}
			// THEN reached in AND context: only the action text is cut off, because the <AND> tag
			// is closed by the IF-level caller.
			if((postfixIndex != 0) && (parent == "AND"))
			{
				string el1 = ruleDescription.Substring(0, postfixIndex);
				result = RecursiveParsing(el1, "AND", 0);
				return result;
			}
			
			// Create RuleElement.
			ArrayList antecedent = CreateRuleElement(ruleDescription);
			string var = (string)antecedent[0];
			string fuz = (string)antecedent[1];
			string not = (string)antecedent[2];
			string hed = (string)antecedent[3];

			// Any parent other than OR, AND, IF or THEN leaves the result null, which concatenates
			// as an empty string.
			if(parent == "OR")
			{
				result = "<RuleElement VariableName='" + var + "' SetName='" + fuz + "' IsNot='" + not + "' Hedge='" + hed + "'/>";
			}
			if(parent == "AND")
			{
				result = "<RuleElement VariableName='" + var + "' SetName='" + fuz + "' IsNot='" + not + "' Hedge='" + hed + "'/>";
			}
			if(parent == "IF")
			{
				result = "<RuleElement VariableName='" + var + "' SetName='" + fuz + "' IsNot='" + not + "' Hedge='" + hed + "'/>";
			}
			if(parent == "THEN")
			{
				result = "<RuleElement VariableName='" + var + "' SetName='" + fuz + "' IsNot='" + not + "' Hedge='" + hed + "'/>";
			}
			return result;		
		}
		
		/// <summary>
		/// Creates an ArrayList with this structure = [Variable][Fuzzy][NOT?][Hedge?].
		/// </summary>
		/// <param name="ruleDescription">The normalized line.</param>
		/// <returns>An ArrayList containg the parts of the line.</returns>
		private ArrayList CreateRuleElement(string ruleDescription)
		{
			// Keywords are matched only with surrounding spaces. NOT is recognised only as "
			// NOT(", with no space before the parenthesis.
			int notIndex = ruleDescription.IndexOf(" NOT(")+1;
			int veryIndex = ruleDescription.IndexOf(" VERY ")+1;
			int somewhatIndex = ruleDescription.IndexOf(" SOMEWHAT ")+1;
			int morelessIndex = ruleDescription.IndexOf(" MOREORLESS ")+1;
			int extremelyIndex = ruleDescription.IndexOf(" EXTREMELY ")+1;
			int plusIndex = ruleDescription.IndexOf(" PLUS ")+1;
			bool isNot = false;
			bool hasHedge = false;
			int hedgeLength = 0;
			// "None" is what the XML Hedge attribute receives when no hedge keyword is present.
			string hedge = "None";
			if(notIndex != 0)
				isNot = true;
			// Each hedge length equals its keyword's length (VERY 4, SOMEWHAT 8, MOREORLESS 10,
			// EXTREMELY 9, PLUS 4). It is used to skip the hedge word when reading the set name.
			if(veryIndex != 0)
			{
				hedgeLength = 4;
				hedge = "Very";
			}
			if(somewhatIndex != 0)
			{
				hedgeLength = 8;
				hedge = "Somewhat";
			}
			if(morelessIndex != 0)
			{
				hedgeLength = 10;
				hedge = "MoreOrLess";
			}
			if(extremelyIndex != 0)
			{
				hedgeLength = 9;
				hedge = "Extremely";
			}
			// The checks run in a fixed order, so when several hedges appear the last one matched
			// wins; PLUS overrides all the others.
			if(plusIndex != 0)
			{
				hedgeLength = 4;
				hedge = "Plus";
			}
			if(hedgeLength > 0)
				hasHedge = true;
			char[] ca = ruleDescription.ToCharArray();
			bool opened = false;
			bool closed = false;
			bool first = false;
			bool makeFromElement = true;
			string variable = "";
			string set = "";
			// The variable is the text from '(' up to the next space. The set is all non-space
			// characters after the following space, up to ')'. Text before '(' is ignored. For
			// example, "(temp IS hot)" gives "temp" and "hot", and " NOT(temp IS hot)" gives the
			// same names with IsNot set to "True".
			for(int i=0; i<ca.Length; i++)
			{
				// The first space inside the parentheses ends the variable. The next space (after
				// the operator word) starts the set.
				if(ca[i]==' ' && first)
				{
					first = false;
					closed = true;
				}
				if(ca[i]==' ' && opened)
				{
					opened = false;
					first = true;
				}
				if(opened && ca[i] != ' ')
					variable += ca[i];
				if(ca[i]=='(')
					opened = true;
				// This check comes before the set check, so the closing parenthesis itself is
				// never added to the set.
				if(ca[i]==')')
					closed = false;
				if(closed && ca[i] != ' ')
				{
					// On the first set character the index jumps by the hedge length plus its
					// trailing space, landing on the set name. For example, "(temp IS VERY hot)"
					// gives set "hot".
					if(hasHedge && makeFromElement)
					{
						i = i+hedgeLength+1;
						makeFromElement = false;
					}
					set += ca[i];
				}
			}
			ArrayList antecedent = new ArrayList(4);
			antecedent.Add(variable);
			antecedent.Add(set);
			// Written as the strings "True" and "False" because they are inserted directly into
			// the IsNot attribute.
			if(isNot)
				antecedent.Add("True");
			else
				antecedent.Add("False");
			antecedent.Add(hedge);
			
			return antecedent;
		}
		
		#endregion
	}
}
