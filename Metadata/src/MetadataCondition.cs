/*
 * Parses and evaluates a small condition language tied to a metadata display object. Keywords sit
 * in braces, groups in parentheses, and bare names are looked up as values on the parent. Evaluate
 * walks the text left to right. Each step strips text off a ref string through GetOperator,
 * GetVariable or GetSubExpression, then folds the outcome into one running value that later
 * operators take as their left operand. Results are stored as 1 or 0 ints and turned into a bool
 * only at the end. Version keywords compare the parent's Metadata version with a dotted string,
 * and SplitExpression splits comma lists outside parentheses.
 */
using System;
using System.Collections.Generic;

namespace RalnoZa
{
    /// <summary>
    /// Holds the raw condition text and the parent whose GetValue, GetMetadataValue and Metadata
    /// answer every lookup made while evaluating it.
    /// </summary>
    [Serializable]
    public class MetadataCondition
    {
        /// <summary>
        /// None is returned for anything that is neither a recognised brace keyword nor an opening
        /// parenthesis. Group comes from a leading '(' rather than from a brace keyword.
        /// </summary>
        public enum Operator
        {
            None,
            Not,
            And,
            Or,
            Equals,
            Greater,
            Less,
            Exists,
            VersionEq,
            VersionGT,
            VersionLT,
            Group,
        }

        /// <summary>
        /// A dotted major.minor.patch string parsed into three ints for the version keywords.
        /// </summary>
        [Serializable]
        private class Version
        {
            private int m_major;
            private int m_minor;
            private int m_patch;

            /// <summary>
            /// Fields beyond the third are ignored, and missing fields stay 0, so "2" becomes 2.0.0
            /// and "2.1" becomes 2.1.0. Each field goes through Utilities.Convert with 0 as the
            /// fallback it is given.
            /// </summary>
            public Version(string expr)
            {
                m_major = 0;
                m_minor = 0;
                m_patch = 0;

                if (expr != null)
                {
                    string[] fields = expr.Split('.');

                    if (fields != null && fields.Length > 0)
                        m_major = Utilities.Convert<int>(fields[0], 0);

                    if (fields != null && fields.Length > 1)
                        m_minor = Utilities.Convert<int>(fields[1], 0);

                    if (fields != null && fields.Length > 2)
                        m_patch = Utilities.Convert<int>(fields[2], 0);
                }
            }

            public int Major { get { return m_major; } }
            public int Minor { get { return m_minor; } }
            public int Patch { get { return m_patch; } }
        }

        /// <summary>
        /// Any of these characters ends a variable name in GetVariable.
        /// </summary>
        public const string SEPARATORS = @"{}()";
        public const char OPERATOR_START = '{';
        public const char OPERATOR_END = '}';
        public const char GROUP_START = '(';
        public const char GROUP_END = ')';
        public const char SEPARATOR = '.';
        /// <summary>
        /// Only SplitExpression splits on this, and only outside parentheses.
        /// </summary>
        public const char COMMA = ',';

        /// <summary>
        /// A null condition makes Evaluate return true without parsing anything.
        /// </summary>
        private string m_condition;
        private MetadataDisplayObject m_parent;

        public MetadataCondition(MetadataDisplayObject parent)
        {
            m_parent = parent;
            m_condition = null;
        }

        public MetadataCondition(MetadataDisplayObject parent, string condition)
        {
            m_parent = parent;
            m_condition = condition;
        }

        /// <summary>
        /// Reuses the other condition's text but binds it to a new parent, so lookups resolve
        /// against that parent.
        /// </summary>
        public MetadataCondition(MetadataDisplayObject parent, MetadataCondition rhs)
        {
            m_parent = parent;
            m_condition = rhs.m_condition;
        }

        public string Condition { get { return m_condition; } }
        public MetadataDisplayObject Parent { get { return m_parent; } }

        /// <summary>
        /// Parsing consumes its string through ref, so it works on a local variable and m_condition
        /// stays whole for the next evaluation.
        /// </summary>
        public bool Evaluate
        {
            get
            {
                if (m_condition != null)
                {
                    string expr = (string)m_condition.Clone();
                    return OtoB(EvaluateCondition(ref expr, true, null));
                }

                return true;
            }
        }

        /// <summary>
        /// Returns the text before the first separator and leaves the condition starting at that
        /// separator. For "b{and}c" it returns "b" and leaves "{and}c".
        /// </summary>
        private string GetVariable(ref string condition)
        {
            int index = condition.IndexOfAny(SEPARATORS.ToCharArray());
            string token = condition;

            // When there is no separator, or the separator is the first character, the whole
            // remainder is the token and the condition is emptied.
            if (index > 0)
            {
                token = condition.Substring(0, index);
                condition = condition.Substring(index);
            }
            else
            {
                condition = "";
            }

            return token;
        }

        /// <summary>
        /// Trims the condition, then consumes a leading "{keyword}" only when the keyword is known.
        /// A leading '(' is reported as Group but left in place for GetSubExpression.
        /// </summary>
        private Operator GetOperator(ref string condition)
        {
            Operator op = Operator.None;

            condition = condition.Trim();

            // Indexing [0] relies on the caller passing non-blank text; the loop in
            // EvaluateCondition checks the trimmed length first.
            if (condition[0] == OPERATOR_START)
            {
                int index = condition.IndexOf(OPERATOR_END);

                if (index > 0)
                {
                    string token = condition.Substring(1, index - 1);

                         if (token == "not") { op = Operator.Not; }
                    else if (token == "and") { op = Operator.And; }
                    else if (token == "or")  { op = Operator.Or; }
                    else if (token == "eq")  { op = Operator.Equals; }
                    else if (token == "gt")  { op = Operator.Greater; }
                    else if (token == "lt")  { op = Operator.Less; }
                    else if (token == "exists") { op = Operator.Exists; }
                    else if (token == "ve") { op = Operator.VersionEq; }
                    else if (token == "vg") { op = Operator.VersionGT; }
                    else if (token == "vl") { op = Operator.VersionLT; }

                    // An unknown keyword returns None and stays in the text, so the default branch
                    // then reads it through GetVariable.
                    if (op != Operator.None)
                        condition = condition.Substring(index + 1);
                }
            }
            else if (condition[0] == GROUP_START)
            {
                op = Operator.Group;
            }

            return op;
        }

        // convert boolean to binary integer.
        private int BtoI(bool input)
        {
            return input ? 1 : 0;
        }

        // convert object to boolean
        private bool OtoB(object input)
        {
            if (input == null)
                return false;

            if (input.GetType() == typeof(bool))
                return (bool)input;

            // Non-bool values count as true when Utilities.Convert gives a nonzero double, so 1,
            // "1" and 2.5 are true, and 0 or "0" are false.
            if (Utilities.Convert(input, 0d) != 0)
                return true;

            return false;
        }

        /// <summary>
        /// Applies operators strictly left to right with no precedence, so "a{or}b{and}c" means (a
        /// or b) and c. With loop false it runs exactly one step, which is how binary keywords
        /// fetch their right operand. The array argument is passed unchanged to every GetValue
        /// call.
        /// </summary>
        private object EvaluateCondition(ref string condition, bool loop, string array)
        {
            // The initial true is the left operand if the text opens with a keyword, so "{and}x"
            // reduces to x alone.
            object ret = true;

            if (condition != null)
            {
                while ((condition != null) && (condition.Trim().Length > 0))
                {
                    object next;
                    Version tok;
                
                    Operator op = GetOperator(ref condition);

                    switch (op)
                    {
                        // Not reads one following term and ignores the running value, replacing it
                        // with the negation.
                        case Operator.Not:
                            next = EvaluateCondition(ref condition, false, array);
                            ret = OtoB(next) ? 0 : 1;
                            break;

                        // The right operand is a single step, so "a{and}{not}b" takes "{not}b" as
                        // one term.
                        case Operator.And:
                            next = EvaluateCondition(ref condition, false, array);
                            ret = BtoI(OtoB(ret) && OtoB(next));
                            break;

                        case Operator.Or:
                            next = EvaluateCondition(ref condition, false, array);
                            ret = BtoI(OtoB(ret) || OtoB(next));
                            break;

                        // Compares the text forms of both values, so the int 1 produced by an
                        // earlier step equals a looked-up "1". Example "a{eq}b": the first step
                        // reads a, then this step reads b and sets 1 or 0.
                        case Operator.Equals:
                            {
                                string token1 = GetVariable(ref condition);
                                next = m_parent.GetValue(token1, 0, 0, false, array);

                                if ((ret != null) && (next != null))
                                    ret = BtoI(ret.ToString() == next.ToString());
                                else
                                    ret = 0;
                            }
                            break;

                        // Compares both values as doubles with 0 as the fallback, and gives 1 when
                        // the running value is at least the looked-up value, equality included.
                        case Operator.Greater:
                            {
                                string token1 = GetVariable(ref condition);
                                next = m_parent.GetValue(token1, 0, 0, false, array);

                                if ((ret != null) && (next != null))
                                    ret = BtoI(Utilities.Convert(ret, 0d) >= Utilities.Convert(next, 0d));
                                else
                                    ret = 0;
                            }
                            break;

                        // Mirrors Greater: 1 when the running value is at most the looked-up
                        // value.
                        case Operator.Less:
                            {
                                string token1 = GetVariable(ref condition);
                                next = m_parent.GetValue(token1, 0, 0, false, array);

                                if ((ret != null) && (next != null))
                                    ret = BtoI(Utilities.Convert(ret, 0d) <= Utilities.Convert(next, 0d));
                                else
                                    ret = 0;
                            }
                            break;

                        // Discards the running value and asks only whether the parent has a
                        // metadata entry under that name.
                        case Operator.Exists:
                            string token2 = GetVariable(ref condition);
                            ret = BtoI(m_parent.GetMetadataValue(token2) != null);
                            break;

                        // All three parts must match, so a parent at 1.2.0 equals "1.2" but not
                        // "1.2.1".
                        case Operator.VersionEq:
                            tok = new Version(GetVariable(ref condition));
                            ret = BtoI(m_parent.Metadata.Major == tok.Major &&
                                       m_parent.Metadata.Minor == tok.Minor &&
                                       m_parent.Metadata.Patch == tok.Patch);
                            break;

                        // Compares major, then minor, then patch, with patch inclusive. A parent
                        // at 1.2.3 passes "1.2.3" and "1.1.9", but fails "1.3".
                        case Operator.VersionGT:
                            tok = new Version(GetVariable(ref condition));
                            ret = BtoI(m_parent.Metadata.Major > tok.Major ||
                                      (m_parent.Metadata.Major == tok.Major && m_parent.Metadata.Minor > tok.Minor) ||
                                      (m_parent.Metadata.Major == tok.Major && m_parent.Metadata.Minor == tok.Minor && m_parent.Metadata.Patch >= tok.Patch));
                            break;

                        // Mirror of VersionGT with patch inclusive, so a parent at 1.2.3 passes
                        // "1.2.3" and "2.0".
                        case Operator.VersionLT:
                            tok = new Version(GetVariable(ref condition));
                            ret = BtoI(m_parent.Metadata.Major < tok.Major ||
                                      (m_parent.Metadata.Major == tok.Major && m_parent.Metadata.Minor < tok.Minor) ||
                                      (m_parent.Metadata.Major == tok.Major && m_parent.Metadata.Minor == tok.Minor && m_parent.Metadata.Patch <= tok.Patch));
                            break;

                        // The parenthesised text is evaluated on its own, starting from true, and
                        // its result replaces the running value.
                        case Operator.Group:
                            string newExpr = GetSubExpression(ref condition);
                            ret = EvaluateCondition(ref newExpr, true, array);
                            break;

                        // A bare name, or an unknown keyword, replaces the running value with
                        // whatever the parent returns for it.
                        default:
                            string token = GetVariable(ref condition);
                            ret = m_parent.GetValue(token, 0, 0, false, array);
                            break;
                    }

                    // Ends after one step when the call only fetches a right operand. The rest of
                    // the text is left for the caller's loop.
                    if (!loop)
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Splits at commas outside parentheses, so "a,(b,c),d" gives "a", "(b,c)", "d". Empty
        /// terms between commas are kept, but a trailing empty term is dropped.
        /// </summary>
        public static string[] SplitExpression(string expression)
        {
            List<string> ret = new List<string>();
            string term = "";
            int depth = 0;

            foreach (char c in expression)
            {
                if (c == COMMA && depth == 0)
                {
                    ret.Add(term);
                    term = "";
                }
                else
                {
                    term += c;
                    if (c == GROUP_START) depth++;
                    if (c == GROUP_END) depth--;
                }
            }

            if (term.Length > 0) ret.Add(term);

            return ret.ToArray();
        }

        /// <summary>
        /// Expects the condition to start with '(' and returns the text inside the matching ')',
        /// leaving what follows. Text that does not start with '(' is returned whole and nothing is
        /// consumed.
        /// </summary>
        private string GetSubExpression(ref string condition)
        {
            string ret = condition;

            if (condition[0] == GROUP_START)
            {
                int depth = 0,
                    index = 0;

                foreach (char c in condition)
                {
                    if (c == GROUP_START) depth++;
                    if (c == GROUP_END) depth--;
                    
                    // Depth returns to 0 only at the matching ')'. For "(a(b)){or}c" that is index
                    // 5, so the result is "a(b)" and "{or}c" remains.
                    if (depth == 0)
                    {
                        ret = condition.Substring(1, index - 1);
                        condition = condition.Substring(index + 1);
                        break;
                    }

                    index++;
                }

                // Without a matching close, the rest of the string is the group.
                if (depth != 0)
                {
                    ret = condition.Substring(1);
                    condition = "";
                }
            }

            return ret;
        }
    }
}
