/*
 * Evaluates small text formulas against a display object's metadata and returns a double. Evaluate
 * walks the string left to right. GetOperator reads the next operator or keyword off the front,
 * and EvaluateTerm or GetSubExpression cuts out its operand. The keyword helpers (MinMax, Sum, If,
 * And, Or, Not) split their argument lists and call Evaluate again, so nesting works by recursion.
 * Names go through GetValue, which first maps the letters A–W to text held in m_variables and then
 * falls back to the parent's variables and values.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Collections.ObjectModel;

namespace RalnoZa
{
    /// <summary>
    /// Holds the letter variables and the parent used for name lookups; Evaluate does not change
    /// either, so one instance can evaluate many expressions.
    /// </summary>
    [Serializable]
    public class MetadataExpression
    {
        #region Public Properties

        public MetadataDisplayObject Parent {
            get { return m_parent; }
        }
        #endregion // Public Properties

        #region Construction / Destruction
        /// <summary>
        /// Registers every letter in VARIABLES, reading each through Utilities.GetAttribute with a
        /// null node, so the keys match those of the node-based constructor.
        /// </summary>
        public MetadataExpression(MetadataDisplayObject parent)
        {
            m_parent = parent;
            m_variables = new VariableCollection();
            foreach( string v in VARIABLES ) {
                m_variables.Add(v, Utilities.GetAttribute<string>(v, (XmlNode)null));
            }
        }
        /// <summary>
        /// Reads each letter A–W as an attribute of the node; a value such as "(A*2)" starts with
        /// '(' and so is evaluated as a nested formula by GetValue.
        /// </summary>
        public MetadataExpression(MetadataDisplayObject parent, XmlNode node)
        {
            m_parent = parent;
            m_variables = new VariableCollection();
            foreach( string v in VARIABLES ) {
                m_variables.Add(v, Utilities.GetAttribute<string>(v, node));
            }
        }
        /// <summary>
        /// Shares rhs's variable collection instead of copying it, since VariableCollection is a
        /// reference type; a change to a VariableClass through one instance shows in the other.
        /// </summary>
        public MetadataExpression(MetadataDisplayObject parent, MetadataExpression rhs)
        {
            m_parent = parent;
            m_variables = rhs.m_variables;
        }
        #endregion // Construction / Destruction

        #region Public Functions
        /// <summary>
        /// Only text beginning with '(' counts as a formula; plain names and numbers take the
        /// lookup path in GetValue instead.
        /// </summary>
        public bool IsExpression(string value) { return value != null  &&  value[0] == '('; }
        /// <summary>
        /// Only one-letter names are substituted, matched case-insensitively through the
        /// collection's comparer; "b" returns B's stored text, while "AB" or "Z" come back
        /// unchanged.
        /// </summary>
        public string GetVariableValue(string name) {
            string value = name;
            if( name.Length == 1  &&  m_variables.Contains(name) ) {
                value = m_variables[name].Value;
            }
            return value;
        }
        /// <summary>
        /// Folds the expression strictly left to right with no operator precedence: "A+B*C" reads
        /// A, adds B, then multiplies by C, giving (A+B)*C. Arithmetic operators combine the
        /// running result with the next single term, while keyword functions, parenthesized groups
        /// and bare names replace the result outright. The loop ends once the ref string is
        /// consumed down to whitespace, and a null or empty input returns 0.
        /// </summary>
        public double Evaluate(ref string expression, int index1, int index2, string array)
        {
            double result = 0;
            while( expression != null  &&  expression.Trim().Length > 0 ) {
                // The loop condition guarantees a non-empty string here, which GetOperator needs
                // because it reads the first character after trimming.
                Operator op = GetOperator(ref expression);
                switch( op ) {
                case Operator.Plus:
                    result += EvaluateTerm(ref expression, index1, index2, array);
                    break;
                case Operator.Minus:
                    result -= EvaluateTerm(ref expression, index1, index2, array);
                    break;
                case Operator.Multiply:
                    result *= EvaluateTerm(ref expression, index1, index2, array);
                    break;
                case Operator.Divide:
                    // Dividing by zero sets the whole running result to 0 rather than producing
                    // infinity or NaN.
                    double denominator = EvaluateTerm(ref expression, index1, index2, array);
                    if( denominator == 0 ) {
                        result = 0;
                    } else {
                        result /= denominator;
                    }
                    break;
                // GetOperator has already stripped "{name}", so GetSubExpression cuts the
                // parenthesized argument list off the front; Min and Max resolve their items with
                // no array context.
                case Operator.Min:
                    result = Min(GetSubExpression(ref expression));
                    break;
                case Operator.Max:
                    result = Max(GetSubExpression(ref expression));
                    break;
                case Operator.Sum:
                    result = Sum(GetSubExpression(ref expression), array);
                    break;
                case Operator.If:
                    result = If(GetSubExpression(ref expression), array);
                    break;
                case Operator.And:
                    result = And(GetSubExpression(ref expression), array);
                    break;
                case Operator.Or:
                    result = Or(GetSubExpression(ref expression), array);
                    break;
                case Operator.Not:
                    result = Not(GetSubExpression(ref expression), array);
                    break;
                // A bare group is evaluated recursively with the same indices and array, so
                // "(A+B)*C" computes A+B first; GetOperator leaves the '(' in place so
                // GetSubExpression can match it.
                case Operator.Group: {
                        string newExpresson = GetSubExpression(ref expression);
                        result = Evaluate(ref newExpresson, index1, index2, array);
                    }
                    break;
                // Anything that is not an operator or keyword starts a name, which is read up to
                // the next separator, mapped through the letter variables and resolved by
                // GetValue.
                default: {
                        string variable = GetNextVariable(ref expression);
                        string variableValue = GetVariableValue(variable);
                        result = GetValue(variableValue, index1, index2, array);
                    }
                    break;
                }
            }
                
            return result;
        }
        #endregion // PublicFunctions

        #region Private Functions
        /// <summary>
        /// Takes the next single operand (a keyword with its group, a group, or a name) off the
        /// front of the string and evaluates it.
        /// </summary>
        private double EvaluateTerm(ref string expression, int index1, int index2, string array)
        {
            // Measures how much of the trimmed text the operand covers by consuming it from a
            // copy, then slices that prefix out of the original. For "B*C" the copy becomes "*C",
            // so the term is "B" and expression becomes "*C". For "{max}(A,B)+C" the keyword is
            // skipped and the group is consumed, leaving "+C" and the term "{max}(A,B)".
            string rest = expression.TrimStart();
            int length = rest.Length;
            if( length > 0  &&  rest[0] == '{' ) { rest = rest.Substring(rest.IndexOf('}') + 1); }
            if( rest.Length > 0  &&  rest[0] == '(' ) { GetSubExpression(ref rest); }
            else if( length == rest.Length  &&  length > 0 ) { GetNextVariable(ref rest); }
            string term = expression.TrimStart().Substring(0, length - rest.Length);
            expression = rest;
            // Evaluating the isolated term on its own confines an arithmetic operator to one
            // operand and gives the left-to-right fold.
            return Evaluate(ref term, index1, index2, array);
        }
        /// <summary>
        /// Converts the candidate with 0 as the fallback and keeps it only if it beats the current
        /// extreme in the requested direction; ties keep the existing value.
        /// </summary>
        private double GetMinMax(double result, object value, bool min)
        {
            double newValue = Utilities.Convert<double>(value, 0);
            if( (min && newValue < result)  ||  (!min && newValue > result) ) {
                result = newValue;
            }
            return result;
        }
        /// <summary>
        /// Splits on every comma, including any inside parentheses. The first item seeds the result
        /// and the rest are folded through GetMinMax, so "A,B,C" with values 4, 1, 7 gives 1 for
        /// min and 7 for max. A null expression gives 0.
        /// </summary>
        private double MinMax(string expression, bool min, string array)
        {
            double result = 0;
            if( expression != null ) {
                string[] values = expression.Split(new char[] { ',' });
                if( values.Length > 0 ) {
                    string value = values[0];
                    string valueName = GetVariableValue(value.Trim());
                    result = GetValue(value.Trim(), 0, 0, array);
                    for( int i = 1;i < values.Length;i++ ) {
                        value = values[i];
                        valueName = GetVariableValue(value.Trim());
                        result = GetMinMax(result, GetValue(value.Trim(), 0, 0, array), min); 
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Min and Max pass no array, so their names resolve without an array context even when the
        /// enclosing Evaluate has one.
        /// </summary>
        private double Min(string expression) { return MinMax(expression, true, null); }
        private double Max(string expression) { return MinMax(expression, false, null); }
        /// <summary>
        /// Adds up the items of a list split by MetadataCondition.SplitExpression. With an array
        /// path, every item is added once per block of the parent's metadata value at that path:
        /// formula items are evaluated with the block's Path as the array, and plain items are
        /// found by name inside the block. Without an array, a leading formula item is evaluated on
        /// its own; otherwise every item is resolved by GetValue and summed. With two blocks and
        /// items "X,Y", the result is X1+Y1+X2+Y2.
        /// </summary>
        private double Sum(string expression, string array)
        {
            double result = 0;
            if( expression != null ) {
                string[] values = MetadataCondition.SplitExpression(expression);
                string value = values[0];
                string valueName = GetVariableValue(value.Trim());
                if( values.Length > 0 ) {
                    if( array != null ) {
                        // A missing or empty array value leaves the sum at 0.
                        MetadataObject arrayValue = m_parent.GetMetadataValue(array);
                        if( arrayValue != null  &&  arrayValue.Count > 0 ) {
                            foreach( MetadataObject block in arrayValue ) {
                                for( int i = 0;i < values.Length;i++ ) {
                                    if( IsExpression(values[i]) ) {
                                        string expr = values[i];
                                        result += this.Evaluate(ref expr, 0, 0, block.Path);
                                    } else {
                                        valueName = GetVariableValue(values[i].Trim());
                                        MetadataObject valueObj = block.FindName(valueName);
                                        result += valueObj.DoubleValue;
                                    }
                                }
                            }
                        }
                    } else {
                        if( IsExpression(value) ) {
                            result += this.Evaluate(ref value, 0, 0, null);
                        } else {
                            result = GetValue(value, 0, 0, array);
                            for( int i = 1;i < values.Length;i++ ) {
                                value = values[i];
                                valueName = GetVariableValue(value.Trim());
                                result += GetValue(value, 0, 0, array);
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Needs exactly three parts (condition, then-value, else-value); any other count yields 0.
        /// Only the branch chosen by the condition is evaluated, so with parts A, B, C and A
        /// evaluating to 0, the result is C's value.
        /// </summary>
        private double If(string expression, string array)
        {
            double result = 0;
            string[] expr = MetadataCondition.SplitExpression(expression);
            if( expr.Length == 3 ) {
                string e1 = expr[0];
                string e2 = expr[1];
                string e3 = expr[2];
                if( this.Evaluate(ref e1, 0, 0, array) != 0 ) {
                    result = this.Evaluate(ref e2, 0, 0, array);
                } else {
                    result = this.Evaluate(ref e3, 0, 0, array);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns 1 when every part is non-zero and 0 otherwise, and fewer than two parts also
        /// give 0; the loop stops at the first zero part, so later parts are not evaluated.
        /// </summary>
        private double And(string expression, string array)
        {
            double value = 0;
            string[] expr = MetadataCondition.SplitExpression(expression);
            if( expr.Length >= 2 ) {
                value = 1;
                for( int i = 0;value != 0  &&  i < expr.Length;i++ ) {
                    string v1 = expr[i];
                    if( this.Evaluate(ref v1, 0, 0, array) == 0 ) {
                        value = 0;
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// Takes exactly two parts; because || short-circuits, the second part is evaluated only
        /// when the first is zero, and any other count yields 0.
        /// </summary>
        private double Or(string expression, string array)
        {
            double value = 0;
            string[] expr = MetadataCondition.SplitExpression(expression);
            if( expr.Length == 2 ) {
                string e1 = expr[0];
                string e2 = expr[1];
                if( this.Evaluate(ref e1, 0, 0, array) != 0  ||  this.Evaluate(ref e2, 0, 0, array) != 0 ) {
                    value = 1;
                }
            }
            return value;
        }
        /// <summary>
        /// Negates the whole argument: 1 when it evaluates to 0, otherwise 0.
        /// </summary>
        private double Not(string expression, string array)
        {
            double result = 0;
            if( this.Evaluate(ref expression, 0, 0, array) == 0 ) {
                result = 1;
            }
            return result;
        }
        /// <summary>
        /// Resolves one operand. A letter is first replaced by its stored text, which is evaluated
        /// recursively if it starts with '('. Otherwise the text is looked up as a parent variable
        /// at index1/index2, and failing that as a parent value converted to double with 0 as the
        /// fallback. A null operand gives 0.
        /// </summary>
        private double GetValue(string variable, int index1, int index2, string array) {
            double value = 0;
            if( variable != null ) {
                string variableValue = GetVariableValue(variable);
                if( IsExpression(variableValue) ) {
                    value = Evaluate(ref variableValue, index1, index2, array);
                } else {
                    MetadataVariable v = m_parent.GetVariable(variableValue);
                    if( v != null ) {
                        value = v.GetValue(index1, index2);
                    } else {
                        value = Utilities.Convert<double>(m_parent.GetValue(variableValue, index1, index2, false, array), 0);
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// Cuts the text up to the first separator and leaves that separator at the front of
        /// condition for GetOperator. When there is no separator, or the text starts with one, the
        /// whole string is returned and condition is emptied, which ends the Evaluate loop.
        /// </summary>
        private string GetNextVariable(ref string condition) {
            int right = condition.IndexOfAny(SEPARATORS.ToCharArray());
            string value = condition;
            if( right > 0 ) {
                value = condition.Substring(0, right);
                condition = condition.Substring(right);
            } else {
                condition = "";
            }
            return value;
        }
        /// <summary>
        /// Trims the ref string and classifies its first character. The four arithmetic signs are
        /// consumed, while '(' is left for GetSubExpression. ')', ',', '.' and any other character
        /// return None, which Evaluate treats as the start of a name.
        /// </summary>
        private Operator GetOperator(ref string condition)
        {
            Operator op = Operator.None;
            condition = condition.Trim();
            switch( condition[0] ) {
            case '+':
                op = Operator.Plus;
                condition = condition.Substring(1);
                break;
            case '-':
                op = Operator.Minus;
                condition = condition.Substring(1);
                break;
            case '*':
                op = Operator.Multiply;
                condition = condition.Substring(1);
                break;
            case '/':
                op = Operator.Divide;
                condition = condition.Substring(1);
                break;
            // The word between the braces picks the keyword case-insensitively, and any unlisted
            // word maps to Sum. The cut length is the enum name's length plus two braces, so
            // "{max}(A,B)" drops 5 characters and leaves "(A,B)".
            case '{': {
                    string[] values = condition.Split(new char[] { '{', '}' }, StringSplitOptions.RemoveEmptyEntries);
                    if( values[0].ToLower() == "min" ) { op = Operator.Min; }
                    else if( values[0].ToLower() == "max") { op = Operator.Max; }
                    else if( values[0].ToLower() == "if" ) { op = Operator.If; }
                    else if( values[0].ToLower() == "and" ) { op = Operator.And; }
                    else if( values[0].ToLower() == "or" ) { op = Operator.Or; }
                    else if( values[0].ToLower() == "not" ) { op = Operator.Not; }
                    else { op = Operator.Sum; }
                    condition = condition.Substring(op.ToString().Length+2);
                }
                break;
            case '(':
                op = Operator.Group;
                break;
            case ')':
                break;
            case ',':
                break;
            case '.':
                break;
            }
            return op;
        }
        /// <summary>
        /// Cuts a leading parenthesized group off the ref string using a depth count, returning the
        /// inner text and leaving whatever follows the matching ')'. For "(A,(B))+C" the depth
        /// first returns to 0 at index 6, so the result is "A,(B)" and condition becomes "+C". Text
        /// that does not start with '(', or has no matching ')', is returned whole and condition is
        /// left unchanged.
        /// </summary>
        private string GetSubExpression(ref string condition)
        {
            string expression = condition;
            if( condition[0] == '(' ) {
                int depth = 0;
                int count = 0;
                foreach( char c in condition ) {
                    if( c == '(' ) { ++depth; }
                    if( c == ')' ) { --depth; }
                    if( depth == 0 ) {
                        expression = condition.Substring(1, count - 1);
                        condition = condition.Substring(count + 1);
                        break;
                    }
                    ++count;
                }
            }
            return expression;
        }
        #endregion // Private Functions

        #region Public Data
        /// <summary>
        /// Characters that end a name in GetNextVariable.
        /// </summary>
        public const string SEPARATORS = "{}()+-*/!";
        /// <summary>
        /// The 23 letter names every constructor registers; GetVariableValue substitutes only
        /// these.
        /// </summary>
        public static string[] VARIABLES = new string[]{ "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W" };
        #endregion // Public Data

        #region Private Data
        /// <summary>
        /// One named variable; Value holds the text read for that letter and can be changed in
        /// place.
        /// </summary>
        [Serializable]
        public class VariableClass
        {
            public VariableClass(string name, string value)
            {
                Name = name;
                Value = value;
            }

            public string Name;
            public string Value;
        }

        /// <summary>
        /// Keys variables by Name with case-insensitive ordinal comparison, so "a" and "A" are the
        /// same key; adding a name that is already present throws, as KeyedCollection does for
        /// duplicate keys.
        /// </summary>
        [Serializable]
        public class VariableCollection : KeyedCollection<string, VariableClass>
        {
            public VariableCollection() : base(StringComparer.OrdinalIgnoreCase) { }

            public virtual void Add(string name, string value) { base.Add(new VariableClass(name, value)); }
            protected override string GetKeyForItem(VariableClass variable) { return variable.Name; }
        }
        /// <summary>
        /// None is returned for text that begins a name and for ')', ',' and '.', and Evaluate's
        /// default branch handles it.
        /// </summary>
        private enum Operator {
            None,
            Plus,
            Minus,
            Multiply,
            Divide,

            Min,
            Max,
            Sum,
            If,
            And,
            Or,
            Not,
            Group,
        }
        private VariableCollection m_variables; //! <summary> Variable Expressions.
        /// <summary>
        /// Source for name lookups in GetValue and for the array blocks walked by Sum.
        /// </summary>
        private MetadataDisplayObject m_parent;
        #endregion // Private Data
    }
}
