// Stand-in for the WF3 rules engine that Mono lacks: the internal rule-language parser. RulesManager
// (TextRuleSetSerializer) finds it by reflection as System.Workflow.Activities.Rules.Parser and calls
// the non-public constructor Parser(RuleValidation), ParseCondition(string) and
// ParseStatementList(string). The language is the text RuleCode.Text writes:
//   condition:  this.Name == "x" && (this.Priority > 2 || !this.Done)
//   actions:    this.Description = this.Description + " checked"   (one per line or ';'-separated)
// Members are fields or properties, of `this` when written without a target.
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace System.Workflow.Activities.Rules
{
    internal class Parser
    {
        private Type thisType;
        private List<string> tokens;
        private int position;

        /// <summary>
        /// With a validation, members are checked against its type while parsing; with null they are
        /// taken as properties and checked when the rule set runs.
        /// </summary>
        internal Parser(RuleValidation validation)
        {
            this.thisType = validation == null ? null : validation.ThisType;
        }

        internal RuleExpressionCondition ParseCondition(string expressionString)
        {
            this.Start(expressionString);
            CodeExpression expression = this.ParseBinary(1);
            if (this.Peek != null)
                throw this.Error("unexpected '" + this.Peek + "'");
            return new RuleExpressionCondition(expression);
        }

        internal List<RuleAction> ParseStatementList(string statementString)
        {
            this.Start(statementString);
            List<RuleAction> actions = new List<RuleAction>();
            while (this.Peek != null)
            {
                if (this.Peek == ";")
                {
                    this.position++;
                    continue;
                }
                Type type;
                CodeExpression left = this.ParsePostfix(out type);
                CodeExpression target;
                string name;
                if (!RuleCode.IsMember(left, out target, out name))
                    throw this.Error("a field or property to assign was expected");
                this.Expect("=");
                actions.Add(new RuleStatementAction(new CodeAssignStatement(left, this.ParseBinary(1))));
            }
            return actions;
        }

        private string Peek
        {
            get { return this.position < this.tokens.Count ? this.tokens[this.position] : null; }
        }

        private FormatException Error(string text)
        {
            return new FormatException("Rule syntax error at token " + (this.position + 1) + ": " + text + ".");
        }

        private void Expect(string token)
        {
            if (this.Peek != token)
                throw this.Error("'" + token + "' was expected");
            this.position++;
        }

        /// <summary>
        /// Operators of one precedence level (see RuleCode.Precedence), left to right.
        /// </summary>
        private CodeExpression ParseBinary(int level)
        {
            if (level > 5)
                return this.ParseUnary();

            CodeExpression left = this.ParseBinary(level + 1);
            while (true)
            {
                string token = this.Peek;
                KeyValuePair<CodeBinaryOperatorType, string> op = RuleCode.Symbols
                    .FirstOrDefault(s => s.Value == token && s.Key != CodeBinaryOperatorType.IdentityEquality);
                if (op.Value == null || RuleCode.Precedence(op.Key) != level)
                    return left;
                this.position++;
                left = new CodeBinaryOperatorExpression(left, op.Key, this.ParseBinary(level + 1));
            }
        }

        /// <summary>
        /// !x is read as x == false, -x as 0 - x (a negative number for a literal).
        /// </summary>
        private CodeExpression ParseUnary()
        {
            if (this.Peek == "!")
            {
                this.position++;
                return new CodeBinaryOperatorExpression(this.ParseUnary(), CodeBinaryOperatorType.ValueEquality, new CodePrimitiveExpression(false));
            }
            if (this.Peek == "-")
            {
                this.position++;
                CodeExpression operand = this.ParseUnary();
                CodePrimitiveExpression number = operand as CodePrimitiveExpression;
                if (number != null && number.Value is int)
                    return new CodePrimitiveExpression(-(int)number.Value);
                if (number != null && number.Value is long)
                    return new CodePrimitiveExpression(-(long)number.Value);
                if (number != null && number.Value is double)
                    return new CodePrimitiveExpression(-(double)number.Value);
                return new CodeBinaryOperatorExpression(new CodePrimitiveExpression(0), CodeBinaryOperatorType.Subtract, operand);
            }
            Type type;
            return this.ParsePostfix(out type);
        }

        /// <summary>
        /// A primary expression followed by any number of ".Member"; type is the static type when
        /// known, else null.
        /// </summary>
        private CodeExpression ParsePostfix(out Type type)
        {
            string token = this.Peek;
            if (token == null)
                throw this.Error("an expression was expected");
            this.position++;

            CodeExpression expression;
            type = null;
            if (token == "(")
            {
                expression = this.ParseBinary(1);
                this.Expect(")");
            }
            else if (token[0] == '"')
            {
                expression = new CodePrimitiveExpression(token.Substring(1));
                type = typeof(string);
            }
            else if (char.IsDigit(token[0]))
            {
                object number;
                int small;
                long large;
                if (token.IndexOfAny(new char[] { '.', 'e', 'E' }) >= 0)
                    number = double.Parse(token, CultureInfo.InvariantCulture);
                else if (int.TryParse(token, NumberStyles.None, CultureInfo.InvariantCulture, out small))
                    number = small;
                else if (long.TryParse(token, NumberStyles.None, CultureInfo.InvariantCulture, out large))
                    number = large;
                else
                    number = decimal.Parse(token, CultureInfo.InvariantCulture);
                expression = new CodePrimitiveExpression(number);
                type = number.GetType();
            }
            else if (token == "true" || token == "false")
            {
                expression = new CodePrimitiveExpression(token == "true");
                type = typeof(bool);
            }
            else if (token == "null")
            {
                expression = new CodePrimitiveExpression(null);
            }
            else if (token == "this")
            {
                expression = new CodeThisReferenceExpression();
                type = this.thisType;
            }
            else if (IsName(token))
            {
                type = this.thisType;
                expression = this.Member(new CodeThisReferenceExpression(), token, ref type);
            }
            else
            {
                this.position--;
                throw this.Error("unexpected '" + token + "'");
            }

            while (this.Peek == ".")
            {
                this.position++;
                string name = this.Peek;
                if (name == null || !IsName(name))
                    throw this.Error("a field or property name was expected after '.'");
                this.position++;
                expression = this.Member(expression, name, ref type);
            }
            return expression;
        }

        private CodeExpression Member(CodeExpression target, string name, ref Type type)
        {
            if (type == null)
                return new CodePropertyReferenceExpression(target, name);

            MemberInfo member = RuleCode.FindMember(type, name);
            if (member == null)
                throw this.Error("'" + name + "' is not a field or property of " + type.Name);
            type = RuleCode.MemberType(member);
            if (member is FieldInfo)
                return new CodeFieldReferenceExpression(target, name);
            return new CodePropertyReferenceExpression(target, name);
        }

        private static bool IsName(string token)
        {
            return char.IsLetter(token[0]) || token[0] == '_';
        }

        /// <summary>
        /// Splits the text into names, numbers, operators and string literals. A string literal
        /// token is '"' followed by its unescaped text.
        /// </summary>
        private void Start(string text)
        {
            this.tokens = new List<string>();
            this.position = 0;
            text = text ?? string.Empty;
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }
                if (char.IsLetter(c) || c == '_')
                {
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_'))
                        i++;
                }
                else if (char.IsDigit(c))
                {
                    while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.'
                        || ((text[i] == 'e' || text[i] == 'E') && i + 1 < text.Length && (char.IsDigit(text[i + 1]) || text[i + 1] == '-' || text[i + 1] == '+'))
                        || ((text[i] == '-' || text[i] == '+') && (text[i - 1] == 'e' || text[i - 1] == 'E'))))
                        i++;
                }
                else if (c == '"')
                {
                    StringBuilder value = new StringBuilder("\"");
                    i++;
                    while (i < text.Length && text[i] != '"')
                    {
                        char next = text[i++];
                        if (next == '\\' && i < text.Length)
                        {
                            next = text[i++];
                            next = next == 'n' ? '\n' : next == 'r' ? '\r' : next == 't' ? '\t' : next;
                        }
                        value.Append(next);
                    }
                    if (i >= text.Length)
                        throw new FormatException("Rule syntax error: a string is not closed.");
                    i++;
                    this.tokens.Add(value.ToString());
                    continue;
                }
                else if (i + 1 < text.Length && new string[] { "==", "!=", "<=", ">=", "&&", "||" }.Contains(text.Substring(i, 2)))
                {
                    i += 2;
                }
                else if ("=<>+-!().;".IndexOf(c) >= 0)
                {
                    i++;
                }
                else
                {
                    throw new FormatException("Rule syntax error: unexpected character '" + c + "'.");
                }
                this.tokens.Add(text.Substring(start, i - start));
            }
        }
    }
}
