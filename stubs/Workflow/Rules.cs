// Stand-in for the WF3 rules engine (System.Workflow.Activities.Rules) that Mono lacks: Mono ships
// only empty System.Workflow.* assemblies. A RuleSet holds named Rules; each Rule has a condition
// (a CodeDom expression) and then/else actions (CodeDom assignments). Execute evaluates the rules
// against one object, highest priority first, re-evaluating earlier rules whose conditions read a
// member that an action wrote when the chaining is Full. Only the members the suite calls are here.
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Workflow.ComponentModel.Compiler;

// RulesManager loads this assembly by the name "System.Workflow.Activities, Version=3.0.0.0, ...".
[assembly: AssemblyVersion("3.0.0.0")]

namespace System.Workflow.Activities.Rules
{
    public enum RuleChainingBehavior
    {
        None,
        UpdateOnly,
        Full
    }

    public enum RuleReevaluationBehavior
    {
        Never,
        Always
    }

    public class RuleSet
    {
        private List<Rule> rules = new List<Rule>();

        public string Name { get; set; }
        public string Description { get; set; }
        public RuleChainingBehavior ChainingBehavior { get; set; }

        public ICollection<Rule> Rules
        {
            get { return this.rules; }
        }

        public RuleSet()
        {
            this.ChainingBehavior = RuleChainingBehavior.Full;
        }

        /// <summary>
        /// Validates the rules against the execution's type; when that adds errors to
        /// ruleExecution.Validation.Errors nothing runs. Otherwise the active rules run, highest
        /// Priority first.
        /// </summary>
        public void Execute(RuleExecution ruleExecution)
        {
            if (ruleExecution == null)
                throw new ArgumentNullException("ruleExecution");
            if (!ruleExecution.Validation.Validate(this))
                return;

            List<Rule> order = this.rules.Where(r => r.Active).OrderByDescending(r => r.Priority).ToList();
            HashSet<Rule> fired = new HashSet<Rule>();
            int i = 0;
            while (i < order.Count)
            {
                Rule rule = order[i];
                if (rule.ReevaluationBehavior == RuleReevaluationBehavior.Never && fired.Contains(rule))
                {
                    // A rule set to Never is not evaluated again once it acted.
                    i++;
                    continue;
                }
                bool result = RuleExecution.ToBool(ruleExecution.Evaluate(rule.Condition.Expression));
                List<string> written = new List<string>();
                foreach (RuleAction action in result ? rule.ThenActions : rule.ElseActions)
                {
                    written.Add(ruleExecution.Execute(action));
                }
                if (written.Count > 0)
                    fired.Add(rule);
                i++;

                // Full chaining: go back to the first rule already evaluated whose condition reads
                // a member just written.
                if (this.ChainingBehavior == RuleChainingBehavior.Full && written.Count > 0)
                {
                    for (int j = 0; j < i; j++)
                    {
                        Rule earlier = order[j];
                        if (earlier.ReevaluationBehavior == RuleReevaluationBehavior.Never && fired.Contains(earlier))
                            continue;
                        List<string> read = new List<string>();
                        RuleCode.MemberNames(earlier.Condition.Expression, read);
                        if (read.Intersect(written).Any())
                        {
                            i = j;
                            break;
                        }
                    }
                }
            }
        }
    }

    public class Rule
    {
        private List<RuleAction> thenActions = new List<RuleAction>();
        private List<RuleAction> elseActions = new List<RuleAction>();

        public string Name { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public int Priority { get; set; }
        public RuleReevaluationBehavior ReevaluationBehavior { get; set; }
        public RuleExpressionCondition Condition { get; set; }

        public IList<RuleAction> ThenActions
        {
            get { return this.thenActions; }
        }

        public IList<RuleAction> ElseActions
        {
            get { return this.elseActions; }
        }

        public Rule()
        {
            this.Active = true;
            this.ReevaluationBehavior = RuleReevaluationBehavior.Always;
        }
    }

    public class RuleExpressionCondition
    {
        public CodeExpression Expression { get; set; }

        public RuleExpressionCondition()
        {
        }

        public RuleExpressionCondition(CodeExpression expression)
        {
            this.Expression = expression;
        }

        /// <summary>
        /// The condition in the rule language, e.g. this.Name == "x"; Parser.ParseCondition reads it back.
        /// </summary>
        public override string ToString()
        {
            return this.Expression == null ? string.Empty : RuleCode.Text(this.Expression, 0);
        }
    }

    public abstract class RuleAction
    {
    }

    public class RuleStatementAction : RuleAction
    {
        public CodeStatement CodeDomStatement { get; set; }

        public RuleStatementAction()
        {
        }

        public RuleStatementAction(CodeStatement codeDomStatement)
        {
            this.CodeDomStatement = codeDomStatement;
        }

        /// <summary>
        /// The action in the rule language, e.g. this.Description = "y"; Parser.ParseStatementList
        /// reads it back.
        /// </summary>
        public override string ToString()
        {
            CodeAssignStatement assign = this.CodeDomStatement as CodeAssignStatement;
            if (assign == null)
                return this.CodeDomStatement == null ? string.Empty : this.CodeDomStatement.GetType().Name;
            return RuleCode.Text(assign.Left, 0) + " = " + RuleCode.Text(assign.Right, 0);
        }
    }

    /// <summary>
    /// Checks rules against the type that `this` stands for. Errors are collected in Errors.
    /// </summary>
    public class RuleValidation
    {
        private ValidationErrorCollection errors = new ValidationErrorCollection();

        public Type ThisType { get; private set; }

        public ValidationErrorCollection Errors
        {
            get { return this.errors; }
        }

        public RuleValidation(Type thisType, ITypeProvider typeProvider)
        {
            if (thisType == null)
                throw new ArgumentNullException("thisType");
            this.ThisType = thisType;
        }

        internal bool Validate(RuleSet ruleSet)
        {
            this.errors.Clear();
            foreach (Rule rule in ruleSet.Rules)
            {
                if (rule.Condition == null || rule.Condition.Expression == null)
                    this.Error(rule, "it has no condition");
                else
                    this.Check(rule, rule.Condition.Expression);

                foreach (RuleAction action in rule.ThenActions.Concat(rule.ElseActions))
                {
                    RuleStatementAction statement = action as RuleStatementAction;
                    CodeAssignStatement assign = statement == null ? null : statement.CodeDomStatement as CodeAssignStatement;
                    CodeExpression target;
                    string name;
                    if (assign == null || !RuleCode.IsMember(assign.Left, out target, out name))
                    {
                        this.Error(rule, "only assignments to a field or property are supported as actions");
                        continue;
                    }
                    this.Check(rule, assign.Right);
                    Type owner = this.Check(rule, target);
                    MemberInfo member = owner == null ? null : RuleCode.FindMember(owner, name);
                    if (member == null)
                    {
                        if (owner != null)
                            this.Error(rule, "'" + name + "' is not a field or property of " + owner.Name);
                    }
                    else if (member is PropertyInfo ? !((PropertyInfo)member).CanWrite : ((FieldInfo)member).IsInitOnly)
                        this.Error(rule, "'" + name + "' cannot be assigned");
                }
            }
            return this.errors.Count == 0;
        }

        /// <summary>
        /// Checks an expression and returns its type, or null when it cannot be told.
        /// </summary>
        private Type Check(Rule rule, CodeExpression expression)
        {
            if (expression is CodeThisReferenceExpression)
                return this.ThisType;

            CodePrimitiveExpression primitive = expression as CodePrimitiveExpression;
            if (primitive != null)
                return primitive.Value == null ? null : primitive.Value.GetType();

            CodeBinaryOperatorExpression binary = expression as CodeBinaryOperatorExpression;
            if (binary != null)
            {
                Type left = this.Check(rule, binary.Left);
                Type right = this.Check(rule, binary.Right);
                if (!RuleCode.Symbols.ContainsKey(binary.Operator))
                    this.Error(rule, "the operator " + binary.Operator + " is not supported");
                if (RuleCode.Precedence(binary.Operator) < 5)
                    return typeof(bool);
                return left == typeof(string) || right == typeof(string) ? typeof(string) : null;
            }

            CodeExpression target;
            string name;
            if (RuleCode.IsMember(expression, out target, out name))
            {
                Type owner = this.Check(rule, target);
                if (owner == null)
                    return null;
                MemberInfo member = RuleCode.FindMember(owner, name);
                if (member == null)
                {
                    this.Error(rule, "'" + name + "' is not a field or property of " + owner.Name);
                    return null;
                }
                return RuleCode.MemberType(member);
            }

            this.Error(rule, "the expression " + (expression == null ? "null" : expression.GetType().Name) + " is not supported");
            return null;
        }

        private void Error(Rule rule, string text)
        {
            this.errors.Add(new ValidationError("Rule '" + rule.Name + "': " + text + "."));
        }
    }

    /// <summary>
    /// One run of a rule set over one object (ThisObject stands for `this` in the rules).
    /// </summary>
    public class RuleExecution
    {
        public RuleValidation Validation { get; private set; }
        public object ThisObject { get; private set; }

        public RuleExecution(RuleValidation validation, object thisObject)
        {
            if (validation == null)
                throw new ArgumentNullException("validation");
            this.Validation = validation;
            this.ThisObject = thisObject;
        }

        internal object Evaluate(CodeExpression expression)
        {
            if (expression is CodeThisReferenceExpression)
                return this.ThisObject;

            CodePrimitiveExpression primitive = expression as CodePrimitiveExpression;
            if (primitive != null)
                return primitive.Value;

            CodeBinaryOperatorExpression binary = expression as CodeBinaryOperatorExpression;
            if (binary != null)
                return this.Binary(binary);

            CodeExpression target;
            string name;
            if (RuleCode.IsMember(expression, out target, out name))
            {
                object owner = this.Evaluate(target);
                MemberInfo member = Member(owner, name);
                FieldInfo field = member as FieldInfo;
                return field != null ? field.GetValue(owner) : ((PropertyInfo)member).GetValue(owner, null);
            }
            throw new NotSupportedException("The expression " + expression.GetType().Name + " is not supported.");
        }

        /// <summary>
        /// Runs an assignment action and returns the name of the member it wrote.
        /// </summary>
        internal string Execute(RuleAction action)
        {
            RuleStatementAction statement = (RuleStatementAction)action;
            CodeAssignStatement assign = (CodeAssignStatement)statement.CodeDomStatement;
            CodeExpression target;
            string name;
            RuleCode.IsMember(assign.Left, out target, out name);

            object value = this.Evaluate(assign.Right);
            object owner = this.Evaluate(target);
            MemberInfo member = Member(owner, name);
            value = ConvertTo(value, RuleCode.MemberType(member));
            FieldInfo field = member as FieldInfo;
            if (field != null)
                field.SetValue(owner, value);
            else
                ((PropertyInfo)member).SetValue(owner, value, null);
            return name;
        }

        internal static bool ToBool(object value)
        {
            if (!(value is bool))
                throw new InvalidOperationException("A true or false value was expected, not '" + value + "'.");
            return (bool)value;
        }

        private static MemberInfo Member(object owner, string name)
        {
            if (owner == null)
                throw new InvalidOperationException("Cannot use '" + name + "' of a null value.");
            MemberInfo member = RuleCode.FindMember(owner.GetType(), name);
            if (member == null)
                throw new InvalidOperationException("'" + name + "' is not a field or property of " + owner.GetType().Name + ".");
            return member;
        }

        private object Binary(CodeBinaryOperatorExpression binary)
        {
            object left = this.Evaluate(binary.Left);
            switch (binary.Operator)
            {
                case CodeBinaryOperatorType.BooleanAnd:
                    return ToBool(left) && ToBool(this.Evaluate(binary.Right));
                case CodeBinaryOperatorType.BooleanOr:
                    return ToBool(left) || ToBool(this.Evaluate(binary.Right));
            }

            object right = this.Evaluate(binary.Right);
            switch (binary.Operator)
            {
                case CodeBinaryOperatorType.ValueEquality:
                case CodeBinaryOperatorType.IdentityEquality:
                    return Equal(left, right);
                case CodeBinaryOperatorType.IdentityInequality:
                    return !Equal(left, right);
                case CodeBinaryOperatorType.LessThan:
                    return Compare(left, right) < 0;
                case CodeBinaryOperatorType.LessThanOrEqual:
                    return Compare(left, right) <= 0;
                case CodeBinaryOperatorType.GreaterThan:
                    return Compare(left, right) > 0;
                case CodeBinaryOperatorType.GreaterThanOrEqual:
                    return Compare(left, right) >= 0;
                case CodeBinaryOperatorType.Add:
                case CodeBinaryOperatorType.Subtract:
                    bool add = binary.Operator == CodeBinaryOperatorType.Add;
                    if (add && (left is string || right is string))
                        return Convert.ToString(left, CultureInfo.InvariantCulture) + Convert.ToString(right, CultureInfo.InvariantCulture);
                    if (!IsNumber(left) || !IsNumber(right))
                        throw new InvalidOperationException("Cannot " + (add ? "add" : "subtract") + " '" + left + "' and '" + right + "'.");
                    if (IsFloating(left) || IsFloating(right))
                        return add ? Convert.ToDouble(left) + Convert.ToDouble(right) : Convert.ToDouble(left) - Convert.ToDouble(right);
                    decimal sum = add ? Convert.ToDecimal(left) + Convert.ToDecimal(right) : Convert.ToDecimal(left) - Convert.ToDecimal(right);
                    if (left is decimal || right is decimal)
                        return sum;
                    return (long)sum;
            }
            throw new NotSupportedException("The operator " + binary.Operator + " is not supported.");
        }

        private static bool Equal(object left, object right)
        {
            if (IsNumber(left) && IsNumber(right))
                return Compare(left, right) == 0;
            return object.Equals(left, right);
        }

        private static int Compare(object left, object right)
        {
            if (IsNumber(left) && IsNumber(right))
            {
                if (IsFloating(left) || IsFloating(right))
                    return Convert.ToDouble(left).CompareTo(Convert.ToDouble(right));
                return Convert.ToDecimal(left).CompareTo(Convert.ToDecimal(right));
            }
            if (left is string && right is string)
                return string.CompareOrdinal((string)left, (string)right);
            if (left is IComparable && right != null && left.GetType() == right.GetType())
                return ((IComparable)left).CompareTo(right);
            throw new InvalidOperationException("Cannot compare '" + left + "' and '" + right + "'.");
        }

        private static bool IsNumber(object value)
        {
            return value is int || value is long || value is short || value is byte || value is sbyte
                || value is uint || value is ulong || value is ushort || value is decimal || IsFloating(value);
        }

        private static bool IsFloating(object value)
        {
            return value is double || value is float;
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
                return value;
            Type plain = Nullable.GetUnderlyingType(type) ?? type;
            if (plain.IsEnum)
                return value is string ? Enum.Parse(plain, (string)value) : Enum.ToObject(plain, value);
            return Convert.ChangeType(value, plain, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// What the parser, the validation and the execution share: member lookup and the text form
    /// of the CodeDom expressions.
    /// </summary>
    internal static class RuleCode
    {
        internal static readonly Dictionary<CodeBinaryOperatorType, string> Symbols = new Dictionary<CodeBinaryOperatorType, string>
        {
            { CodeBinaryOperatorType.BooleanOr, "||" },
            { CodeBinaryOperatorType.BooleanAnd, "&&" },
            { CodeBinaryOperatorType.ValueEquality, "==" },
            { CodeBinaryOperatorType.IdentityEquality, "==" },
            { CodeBinaryOperatorType.IdentityInequality, "!=" },
            { CodeBinaryOperatorType.LessThan, "<" },
            { CodeBinaryOperatorType.LessThanOrEqual, "<=" },
            { CodeBinaryOperatorType.GreaterThan, ">" },
            { CodeBinaryOperatorType.GreaterThanOrEqual, ">=" },
            { CodeBinaryOperatorType.Add, "+" },
            { CodeBinaryOperatorType.Subtract, "-" }
        };

        /// <summary>
        /// Binding strength, 1 (||) to 5 (+ -); member access binds tighter than all of them.
        /// </summary>
        internal static int Precedence(CodeBinaryOperatorType op)
        {
            switch (op)
            {
                case CodeBinaryOperatorType.BooleanOr:
                    return 1;
                case CodeBinaryOperatorType.BooleanAnd:
                    return 2;
                case CodeBinaryOperatorType.ValueEquality:
                case CodeBinaryOperatorType.IdentityEquality:
                case CodeBinaryOperatorType.IdentityInequality:
                    return 3;
                case CodeBinaryOperatorType.LessThan:
                case CodeBinaryOperatorType.LessThanOrEqual:
                case CodeBinaryOperatorType.GreaterThan:
                case CodeBinaryOperatorType.GreaterThanOrEqual:
                    return 4;
                default:
                    return 5;
            }
        }

        internal static MemberInfo FindMember(Type type, string name)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
            return (MemberInfo)type.GetField(name, flags) ?? type.GetProperty(name, flags);
        }

        internal static Type MemberType(MemberInfo member)
        {
            FieldInfo field = member as FieldInfo;
            return field != null ? field.FieldType : ((PropertyInfo)member).PropertyType;
        }

        internal static bool IsMember(CodeExpression expression, out CodeExpression target, out string name)
        {
            CodeFieldReferenceExpression field = expression as CodeFieldReferenceExpression;
            CodePropertyReferenceExpression property = expression as CodePropertyReferenceExpression;
            target = field != null ? field.TargetObject : property != null ? property.TargetObject : null;
            name = field != null ? field.FieldName : property != null ? property.PropertyName : null;
            return name != null;
        }

        /// <summary>
        /// Adds the names of all fields and properties the expression reads.
        /// </summary>
        internal static void MemberNames(CodeExpression expression, List<string> names)
        {
            CodeExpression target;
            string name;
            CodeBinaryOperatorExpression binary = expression as CodeBinaryOperatorExpression;
            if (binary != null)
            {
                MemberNames(binary.Left, names);
                MemberNames(binary.Right, names);
            }
            else if (IsMember(expression, out target, out name))
            {
                names.Add(name);
                MemberNames(target, names);
            }
        }

        /// <summary>
        /// The rule-language text of an expression; outer is the precedence of the enclosing
        /// operator, so parentheses are written only where they are needed.
        /// </summary>
        internal static string Text(CodeExpression expression, int outer)
        {
            if (expression is CodeThisReferenceExpression)
                return "this";

            CodePrimitiveExpression primitive = expression as CodePrimitiveExpression;
            if (primitive != null)
                return Literal(primitive.Value);

            CodeBinaryOperatorExpression binary = expression as CodeBinaryOperatorExpression;
            if (binary != null)
            {
                // The parser reads !x as x == false; written back as !(x) when x is an operation.
                CodePrimitiveExpression right = binary.Right as CodePrimitiveExpression;
                if (binary.Operator == CodeBinaryOperatorType.ValueEquality && binary.Left is CodeBinaryOperatorExpression
                    && right != null && false.Equals(right.Value))
                    return "!(" + Text(binary.Left, 0) + ")";

                int precedence = Precedence(binary.Operator);
                string symbol;
                if (!Symbols.TryGetValue(binary.Operator, out symbol))
                    symbol = binary.Operator.ToString();
                string text = Text(binary.Left, precedence) + " " + symbol + " " + Text(binary.Right, precedence + 1);
                return precedence < outer ? "(" + text + ")" : text;
            }

            CodeExpression target;
            string name;
            if (IsMember(expression, out target, out name))
                return Text(target, 6) + "." + name;

            return expression == null ? "null" : expression.GetType().Name;
        }

        private static string Literal(object value)
        {
            if (value == null)
                return "null";
            if (value is bool)
                return (bool)value ? "true" : "false";
            string s = value as string;
            if (s != null)
                return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t") + "\"";
            if (value is double || value is float)
            {
                string number = ((IFormattable)value).ToString("R", CultureInfo.InvariantCulture);
                return number.IndexOfAny(new char[] { '.', 'E', 'N', 'I' }) < 0 ? number + ".0" : number;
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}

// The Studio names these namespaces in using directives only; a namespace exists for the compiler
// once a type is declared in it.
namespace System.Workflow.Runtime
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace System.Workflow.Runtime.Hosting
{
    internal static class NamespacePlaceholder
    {
    }
}
