/*
 * Turns loyalty rules into C# source, compiles it at run time with CS-Script and runs it against
 * the positions and data of a sales operation. A LoyalityRule holds four ConditionNode trees
 * (document conditions, per-position conditions, per-position actions and whole-operation
 * actions), and BuildScript turns them into a script body through PreparingCondition. Each
 * condition is emitted as an expression that is true when the condition is not met. ActivateRules
 * takes the scripts of matching rules from TeltaRexData.LoyaltyRules, wraps each in a StartRuleN
 * method via AppendStartRuleMethod, compiles them together into one assembly and calls them in
 * priority order. ValidateScript compiles one script in the same wrapper without running it, and
 * FormatCompileDetails lays out the resulting error next to the generated source.
 */
using CSScriptLibrary;
using LormeVan.Resources;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Правило лояльности.
    /// </summary>
    public class LoyalityRule
    {
        /// <summary>
        /// Дополнительные usings(name spases).
        /// </summary>
        private const string USINGS =
@"using System;
using System.Data;
using System.Windows.Forms;
using LormeVan.UI;
using LormeVan.BusinesLogic;
using System.Linq;
";

        /// <summary>
        /// Условие правила.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ConditionNode Conditions { get; private set; }

        /// <summary>
        /// Условие группы товаров.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ConditionNode ItemConditions { get; private set; }

        /// <summary>
        /// Действие правила.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ConditionNode Actions { get; private set; }

        /// <summary>
        /// Действие для групп товаров.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ConditionNode ItemActions { get; private set; }

        /// <summary>
        /// Инициализация узлов правила лояльности.
        /// </summary>
        public void Initialize()
        {
            // Gives each of the four trees an empty root with a non-null Nodes list. BuildScript
            // reads the Nodes of all four roots without null checks, so it needs this call first,
            // or JSON that fills them through the private setters marked with JsonProperty.
            this.Conditions = new ConditionNode() { Nodes = new List<ConditionNode>() };
            this.ItemConditions = new ConditionNode() { Nodes = new List<ConditionNode>() };
            this.Actions = new ConditionNode() { Nodes = new List<ConditionNode>() };
            this.ItemActions = new ConditionNode() { Nodes = new List<ConditionNode>() };
        }

        /// <summary>
        /// Runs every active rule that fits the operation. It returns false only when compiling or
        /// invoking the rule methods throws; a rule whose script returns false is simply not
        /// applied. When sbActiveRules is given, the names of applied rules are appended to it,
        /// separated by commas.
        /// </summary>
        public static bool ActivateRules(BindingSource positions, OperationData opData, ELoyaltyTypeStart typeStart, StringBuilder sbActiveRules = null)
        {
            // Keeps rules that are active and bound to no object (ObjectID 0) or to the
            // operation's object. A rule must also be unexpired: a date of today still counts, and
            // 1900-01-01 is accepted as having no end. Its TypeStart must be All or equal
            // typeStart, and ascending Priority sets the run order. With opData.Object null, only
            // ObjectID 0 passes, because comparing an int with a null int? is false.
            var rulesInfo = TeltaRexData.LoyaltyRules.Where(r =>
                       r.Status == (int)ELoyaltyRuleStatus.Active
                       && (r.ObjectID == 0 || r.ObjectID == opData.Object?.ID)
                       && (r.ValidityDate.Date >= DateTime.Now.Date || r.ValidityDate == new DateTime(1900, 1, 1).Date)
                       && (r.TypeStart == (int)ELoyaltyTypeStart.All || r.TypeStart == (byte)typeStart))
                       .OrderBy(r => r.Priority)
                       .ToList();

            // No matching rules counts as success, and nothing is compiled.
            if (!rulesInfo.Any())
                return true;

            // The numbers give each rule's method a unique name, StartRule1 to StartRuleN. Both
            // loops walk the same list in the same order, so number n in the second loop finds the
            // method built from rule n.
            var indexRule = 1;
            var sourceCodeSb = new StringBuilder();
            // Stays empty until the invoke loop starts, so the catch can tell a compile error
            // apart from a failure tied to one rule.
            var currentRuleLabel = string.Empty;
            try
            {
                // All rule methods share one using block in one source, so a single compilation
                // serves every rule.
                sourceCodeSb.AppendLine(USINGS);

                foreach (var rule in rulesInfo)
                {
                    AppendStartRuleMethod(sourceCodeSb, indexRule, rule.Script, FormatRuleLabel(rule.ID, rule.Name));
                    indexRule++;
                }

                // LoadMethod compiles the free-standing methods into one assembly. A syntax error
                // in any rule throws here, and then no rule runs at all.
                Assembly assembly = CSScript.LoadMethod(sourceCodeSb.ToString());
                indexRule = 1;

                foreach (var rule in rulesInfo)
                {
                    currentRuleLabel = FormatRuleLabel(rule.ID, rule.Name);
                    // The '*' wildcard lets CS-Script find StartRuleN in whatever class it wrapped
                    // the methods in. The index is incremented on the same line, after the call,
                    // so it matches the next rule.
                    var exit = assembly
                               .GetStaticMethod<bool>("*.StartRule" + indexRule, positions, opData)
                               .Invoke(new object[] { positions, opData }); ++indexRule;

                    // True means the script got past all its conditions and ran its actions, since
                    // the wrapper appends return true. False means a condition returned false or
                    // the wrapper caught an exception.
                    if (exit)
                    {
                        // A script may set IsStopOperation. The remaining rules are then skipped
                        // and success is returned at once, without adding this rule's name or log
                        // entry.
                        if (opData.IsStopOperation)
                            return true;

                        if (sbActiveRules != null)
                        {
                            // Example: rules A then B give "A, B". A builder that already holds
                            // text gets ", " before the first new name too.
                            sbActiveRules.Append(sbActiveRules.Length == 0 ? rule.Name : ", " + rule.Name);
                        }
                        // Logged only for rules that returned true and did not stop the operation.
                        ApplicationLog.Add(Lang.ПримененоПравилоЛояльности, rule.Name);
                    }
                }

                // Reached after every selected rule has run, whether any applied or not.
                return true;
            }
            catch (Exception exc)
            {
                // Example: a compile error gives the general compile prefix. An exception while
                // finding or invoking the method of rule 7 named X puts the label "[7] [X]" into
                // the prefix.
                string errorPrefix = string.IsNullOrEmpty(currentRuleLabel)
                    ? "Ошибка компиляции правил лояльности."
                    : "Ошибка правила лояльности " + currentRuleLabel + ".";
                // Logged as a warning, and the caller only gets false back.
                AppLogs.MessageLog(exc, errorPrefix, ELogStatus.Warning, true, false);
                return false;
            }
        }

        /// <summary>
        /// Проверяет C#-код правила (та же обёртка, что использует рантайм при срабатывании правила).
        /// Не выполняет код, только компилирует. При ошибке возвращает false и заполняет errorMessage.
        /// </summary>
        public static bool ValidateScript(string script, string ruleName, out string errorMessage, out string compiledSource)
        {
            // Both outputs are set first, so every return path leaves them defined.
            errorMessage = string.Empty;
            compiledSource = string.Empty;

            // A blank or whitespace-only script is rejected before compiling, and compiledSource
            // stays empty.
            if (string.IsNullOrWhiteSpace(script))
            {
                errorMessage = "Скрипт правила пустой.";
                return false;
            }

            var sb = new StringBuilder();
            sb.AppendLine(USINGS);
            // Uses index 1 and id 0 because only one method is built. Otherwise the wrapper is the
            // one ActivateRules compiles, so a script that passes here has the same shape there.
            AppendStartRuleMethod(sb, 1, script, FormatRuleLabel(0, ruleName ?? string.Empty));
            // Set before compiling so the caller can show the generated source even when
            // compilation fails.
            compiledSource = sb.ToString();

            try
            {
                // Only compiles. The returned assembly is discarded, and no rule method is called.
                CSScript.LoadMethod(compiledSource);
                return true;
            }
            catch (System.Exception exc)
            {
                // Falls back to a fixed text when the exception carries no message.
                errorMessage = string.IsNullOrWhiteSpace(exc.Message)
                    ? "Скрипт правила содержит ошибки и не может быть скомпилирован."
                    : exc.Message;
                return false;
            }
        }

        /// <summary>
        /// Текст с ошибкой компиляции и полной обёрткой, в которую подставлен скрипт.
        /// </summary>
        public static string FormatCompileDetails(string errorMessage, string compiledSource)
        {
            // Section headers separate the compiler message from the wrapped source, and null
            // arguments print as empty text.
            var sb = new StringBuilder();
            sb.AppendLine("=== Ошибка компиляции ===");
            sb.AppendLine(errorMessage ?? string.Empty);
            sb.AppendLine();
            sb.AppendLine("=== Скрипт (обёртка runtime) ===");
            sb.Append(compiledSource ?? string.Empty);
            return sb.ToString();
        }

        /// <summary>
        /// Makes a rule name fit inside a C# string literal in generated code. Backslashes are
        /// doubled first so that the ones added before quotes are not doubled again. Line breaks
        /// become spaces because a regular literal cannot span lines. Example: id 7 and the name
        /// Скидка "10" give [7] [Скидка \"10\"].
        /// </summary>
        private static string FormatRuleLabel(int id, string name)
        {
            var n = (name ?? string.Empty)
                .Replace("\\", "\\\\")
                .Replace("\"", "\\\"")
                .Replace("\r", " ")
                .Replace("\n", " ");
            return $"[{id}] [{n}]";
        }

        private static void AppendStartRuleMethod(StringBuilder sb, int indexRule, string scriptBody, string ruleLabel)
        {
            // Every rule method has this signature, so ActivateRules can call each one with
            // (positions, opData), and script bodies can use both names and ruleName.
            sb.AppendLine("public static bool StartRule" + indexRule + "(BindingSource positions, OperationData opData)");
            sb.AppendLine("{");
            // ruleLabel is placed between quotes unchanged, so it must already be escaped by
            // FormatRuleLabel.
            sb.AppendLine("        var ruleName = \"" + ruleLabel + "\";");
            sb.AppendLine("    try");
            sb.AppendLine("    {");
            // Splitting on CR and LF with empty entries removed puts each non-empty script line on
            // its own indented line. Blank lines are dropped.
            var lines = (scriptBody ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var line in lines)
            {
                sb.AppendLine("        " + line);
            }
            // Reached when the body did not return earlier, so a script that passes all its checks
            // reports the rule as applied.
            sb.AppendLine("        return true;");
            sb.AppendLine("    }");
            // Any exception from the script body is logged with the rule label and turned into
            // false. It therefore does not reach the catch in ActivateRules, and later rules still
            // run.
            sb.AppendLine("    catch");
            sb.AppendLine("    {");
            sb.AppendLine("        AppLogs.MessageLog(\"Ошибка правила лояльности \" + ruleName, ELogStatus.Warning, false);");
            sb.AppendLine("        return false;");
            sb.AppendLine("    }");
            sb.AppendLine("}");
        }

        /// <summary>
        /// Построить скрипт.
        /// </summary>
        public void BuildScript(out string script)
        {
            // Builds a rule script body from the four trees. Failing document conditions make the
            // script return false, and failing item conditions skip a position with continue.
            // Actions follow as plain statements, and the declarations gathered in sbInit are put
            // in front at the end.
            script = string.Empty;
            StringBuilder script_ = new StringBuilder();
            // Collects the local declarations that condition expressions refer to. It is prepended
            // only at the end, so the declarations precede every use, including uses inside the
            // position loop.
            StringBuilder sbInit = new StringBuilder();

            #region Настройка Условий документации
            // Nodes whose Nodes is null are plain conditions that must all hold. A node with a
            // non-null list, even an empty one, is a group whose head and children are
            // alternatives.
            var conditionsAnd = Conditions.Nodes.Where(n => n.Nodes == null);
            var conditionsAndOr = Conditions.Nodes.Where(n => n.Nodes != null);

            if (conditionsAnd.Any())
            {

                var andBody = new StringBuilder();

                var firstAnd = true;
                foreach (var node in conditionsAnd)
                {
                    if (firstAnd == false)
                    {
                        // Joining the failure expressions with || makes the script return false as
                        // soon as any plain condition fails. Example: nodes A and B give if
                        // (A_fail || B_fail) return false;.
                        andBody.Append(" || ");
                    }

                    PreparingCondition(node, sbInit, andBody);

                    firstAnd = false;
                }

                script_.Append("if (");
                script_.Append(andBody.ToString());
                script_.AppendLine(")");
                script_.AppendLine("return false;");
                script_.AppendLine();
            }

            if (conditionsAndOr.Any())
            {
                var andOrNodesBody = new StringBuilder();

                foreach (var node in conditionsAndOr)
                {
                    // Inside a group, the failure expressions of the head and its children are
                    // joined with &&, so the group fails only when all of them fail. Example: head
                    // P with children C1 and C2 gives P_fail && C1_fail && C2_fail, so P, C1 or C2
                    // holding is enough.
                    var firstOr = true;

                    // A non-empty builder means an earlier group is present, so || goes only
                    // between groups, and every group must hold.
                    if (andOrNodesBody.Length > 0)
                    {
                        andOrNodesBody.Append(" || ");
                    }
                    PreparingCondition(node, sbInit, andOrNodesBody);

                    andOrNodesBody.Append(" && ");

                    foreach (var orNode in node.Nodes)
                    {
                        if (firstOr == false)
                        {
                            andOrNodesBody.Append(" && ");
                        }

                        PreparingCondition(orNode, sbInit, andOrNodesBody);

                        firstOr = false;
                    }
                }

                script_.Append("if (");
                script_.Append(andOrNodesBody.ToString());
                script_.AppendLine(")");
                script_.AppendLine("return false;");
                script_.AppendLine();
            }
            #endregion

            #region Настройка условий для групп товаров
            // The same split as for document conditions, applied to conditions checked for each
            // position.
            var itemConditionsAnd = ItemConditions.Nodes.Where(n => n.Nodes == null);
            var itemConditionsAndOr = ItemConditions.Nodes.Where(n => n.Nodes != null);

            // Opens the per-position loop only when something uses position. Item expressions and
            // actions refer to that loop variable, so they compile only inside it.
            if (itemConditionsAnd.Any() || itemConditionsAndOr.Any() || ItemActions.Nodes.Any())
            {
                script_.AppendLine("foreach(Operation position in positions)");
                script_.AppendLine("{");
            }

            if (itemConditionsAnd.Any())
            {
                var andBody = new StringBuilder();

                var firstAnd = true;
                foreach (var node in itemConditionsAnd)
                {
                    if (firstAnd == false)
                    {
                        andBody.Append(" || ");
                    }

                    PreparingCondition(node, sbInit, andBody);

                    firstAnd = false;
                }

                script_.Append("    if (");
                script_.Append(andBody.ToString());
                script_.AppendLine(")");
                // A failing item condition skips just this position instead of ending the rule, so
                // the item actions run only for positions that meet every item condition.
                script_.AppendLine("    continue;");
                script_.AppendLine();
            }

            if (itemConditionsAndOr.Any())
            {
                var andOrNodesBody = new StringBuilder();

                foreach (var node in itemConditionsAndOr)
                {
                    var firstOr = true;

                    if (andOrNodesBody.Length > 0)
                    {
                        andOrNodesBody.Append(" || ");
                    }
                    PreparingCondition(node, sbInit, andOrNodesBody);

                    andOrNodesBody.Append(" && ");

                    foreach (var orNode in node.Nodes)
                    {
                        if (firstOr == false)
                        {
                            andOrNodesBody.Append(" && ");
                        }

                        PreparingCondition(orNode, sbInit, andOrNodesBody);

                        firstOr = false;
                    }
                }

                script_.Append("if (");
                script_.Append(andOrNodesBody.ToString());
                script_.AppendLine(")");
                // Same group logic as the document block, but a failing group moves on to the next
                // position.
                script_.AppendLine("continue;");
                script_.AppendLine();
            }

            if (ItemActions.Nodes.Any())
            {
                var actionBody = new StringBuilder();

                foreach (var node in ItemActions.Nodes)
                {
                    PreparingCondition(node, sbInit, actionBody);
                }

                // Each action node appends whole statements, so they are joined with no separator.
                script_.Append("    " + actionBody.ToString());
            }

            // Same test as the one that opened the loop, so the braces stay balanced.
            if (itemConditionsAnd.Any() || itemConditionsAndOr.Any() || ItemActions.Nodes.Any())
            {
                script_.AppendLine("}");
            }
            #endregion

            #region Настройка Действия
            // Operation-level actions run once, after the loop, and are reached only when the
            // document conditions have not returned false.
            if (Actions.Nodes.Any())
            {
                var actionBody = new StringBuilder();
                foreach (var node in Actions.Nodes)
                {
                    PreparingCondition(node, sbInit, actionBody);
                }

                script_.Append(actionBody.ToString());
            }
            #endregion

            sbInit.AppendLine();
            // Item-level declarations such as goodsIds land here too, so they are evaluated once,
            // outside the loop.
            script_.Insert(0, sbInit.ToString());
            script = script_.ToString();
        }

        /// <summary>
        /// Формирует условия правил лояльности.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="sbInit"></param>
        /// <param name="sbCondition"></param>
        private void PreparingCondition(ConditionNode node, StringBuilder sbInit, StringBuilder sbCondition)
        {
            // For a condition node, appends an expression that is true when the condition is not
            // met; for an action node, appends statements. Data the expression needs is declared
            // in sbInit under a fixed name per type. The generated script therefore compiles only
            // when each such type appears at most once.
            switch ((ERuleTypes)node.TypeId)
            {
                case ERuleTypes.DateRange:
                    {
                        // ValueString holds "start;end". Each part goes into a literal that
                        // Convert.ToDateTime parses when the script runs, using the culture active
                        // then, and both bounds are inclusive.
                        sbInit.AppendLine($"DateTime dtStartDate = Convert.ToDateTime(\"{node.ValueString.Split(';')[0]}\");");
                        sbInit.AppendLine($"DateTime dtEndDate = Convert.ToDateTime(\"{node.ValueString.Split(';')[1]}\");");

                        sbCondition.Append($"(DateTime.Today >= dtStartDate && DateTime.Today <= dtEndDate) == false");
                    }
                    break;
                case ERuleTypes.TimeRange:
                    {
                        // Same "start;end" form, read by TimeSpan.Parse; for "09:00;18:00", times
                        // exactly at either bound pass.
                        sbInit.AppendLine($"TimeSpan tsStartTime = TimeSpan.Parse(\"{node.ValueString.Split(';')[0]}\");");
                        sbInit.AppendLine($"TimeSpan tsEndTime = TimeSpan.Parse(\"{node.ValueString.Split(';')[1]}\");");

                        sbCondition.Append($"(DateTime.Now.TimeOfDay >= tsStartTime && DateTime.Now.TimeOfDay <= tsEndTime) == false");
                    }
                    break;
                case ERuleTypes.DaysOfWeek:
                    {
                        // ValuesString items are joined unchanged into an array initializer, so
                        // each item must already be C# string code with its quotes. They are
                        // matched against DayOfWeek.ToString(), which gives English names such as
                        // Monday.
                        sbInit.Append("var daysOfWeek = new string[] {");
                        sbInit.Append(string.Join(",", node.ValuesString));
                        sbInit.AppendLine("}; ");

                        sbCondition.Append($"daysOfWeek.Any(o => o == DateTime.Now.DayOfWeek.ToString()) == false");
                    }
                    break;
                case ERuleTypes.OperType:
                    {
                        // The condition holds when opData.TypeOperation equals ValueInt, so the
                        // emitted failure test is inequality.
                        sbInit.AppendLine($"int operType = {node.ValueInt};");

                        sbCondition.Append($"opData.TypeOperation != operType");
                    }
                    break;
                case ERuleTypes.PayType:
                    {
                        sbInit.AppendLine($"int payType = {node.ValueInt};");

                        sbCondition.Append($"opData.SelectedPayType != payType");
                    }
                    break;
                case ERuleTypes.Objects:
                    {
                        // IsValue true means the object must be in the list, so the expression
                        // fails when it is absent; false means it must not be, so the expression
                        // fails when it is present. Example: ValuesInt [3,5], IsValue true and
                        // object 4 make the expression true, and the rule returns false.
                        sbInit.Append("var objectIds = new int[] {");
                        sbInit.Append(string.Join(",", node.ValuesInt));
                        sbInit.AppendLine("}; ");

                        if (node.IsValue)
                            sbCondition.Append($"objectIds.Any(o => o == opData.Object.ID) == false");
                        else
                            sbCondition.Append($"objectIds.Any(o => o == opData.Object.ID) == true");
                    }
                    break;
                case ERuleTypes.ObjectsGroups:
                    {
                        // Same include/exclude rule as Objects, applied to the object's GroupID.
                        sbInit.Append("var objectsGroupIds = new int[] {");
                        sbInit.Append(string.Join(",", node.ValuesInt));
                        sbInit.AppendLine("}; ");

                        if (node.IsValue)
                            sbCondition.Append($"objectsGroupIds.Any(o => o == opData.Object.GroupID) == false");
                        else
                            sbCondition.Append($"objectsGroupIds.Any(o => o == opData.Object.GroupID) == true");
                    }
                    break;
                case ERuleTypes.Partners:
                    {
                        // Same include/exclude rule, applied to the partner's ID.
                        sbInit.Append("var partnerIds = new int[] {");
                        sbInit.Append(string.Join(",", node.ValuesInt));
                        sbInit.AppendLine("}; ");

                        if (node.IsValue)
                            sbCondition.Append($"partnerIds.Any(o => o == opData.Partner.ID) == false");
                        else
                            sbCondition.Append($"partnerIds.Any(o => o == opData.Partner.ID) == true");
                    }
                    break;
                case ERuleTypes.PartnersGroups:
                    {
                        // Same include/exclude rule, applied to the partner's GroupID.
                        sbInit.Append("var partnersGroupIds = new int[] {");
                        sbInit.Append(string.Join(",", node.ValuesInt));
                        sbInit.AppendLine("}; ");

                        if (node.IsValue)
                            sbCondition.Append($"partnersGroupIds.Any(o => o == opData.Partner.GroupID) == false");
                        else
                            sbCondition.Append($"partnersGroupIds.Any(o => o == opData.Partner.GroupID) == true");
                    }
                    break;
                case ERuleTypes.PartnerTurnover:
                    {
                        // ValueInt is passed to GetTurnover unchanged. Min and max come from
                        // ValueString "min;max", are parsed here and are written back with
                        // invariant culture and an m suffix, so 1500.5 is emitted as 1500.5m and
                        // never as 1500,5m.
                        sbInit.AppendLine($"decimal partnerTurnover = opData.Partner.GetTurnover({node.ValueInt});");
                        decimal valueMin = ConvertString.ToDecimal(node.ValueString.Split(';')[0]);
                        decimal valueMax = ConvertString.ToDecimal(node.ValueString.Split(';')[1]);

                        sbCondition.Append($"(partnerTurnover >= {valueMin.ToString(CultureInfo.InvariantCulture)}m && partnerTurnover <= {valueMax.ToString(CultureInfo.InvariantCulture)}m) == false");
                    }
                    break;
                case ERuleTypes.PartnerBirthday:
                    {
                        // Fails for the default client or when today's month and day differ from
                        // the birthday's. The year is ignored, so the matching day passes in every
                        // year.
                        sbCondition.Append($"opData.Partner.IsDefaultClient " +
                            $"|| (DateTime.Today.Month != opData.Partner.Birthday.Month " +
                            $"|| DateTime.Today.Day != opData.Partner.Birthday.Day)");
                    }
                    break;
                case ERuleTypes.Goods:
                    {
                        sbInit.Append("var goodsIds = new int[] {");
                        sbInit.Append(string.Join(",", node.ValuesInt));
                        sbInit.AppendLine("}; ");

                        // Refers to position, so it compiles only among ItemConditions, inside the
                        // loop BuildScript opens.
                        if (node.IsValue)
                            sbCondition.Append($"goodsIds.Any(g => g == position.Good.ID) == false");
                        else
                            sbCondition.Append($"goodsIds.Any(g => g == position.Good.ID) == true");
                    }
                    break;
                case ERuleTypes.GoodsGroups:
                    {
                        sbInit.Append("var goodsGroupIds = new int[] {");
                        sbInit.Append(string.Join(",", node.ValuesInt));
                        sbInit.AppendLine("}; ");

                        // Same include/exclude rule as Goods, applied to the good's GroupID.
                        if (node.IsValue)
                            sbCondition.Append($"goodsGroupIds.Any(g => g == position.Good.GroupID) == false");
                        else
                            sbCondition.Append($"goodsGroupIds.Any(g => g == position.Good.GroupID) == true");
                    }
                    break;
                case ERuleTypes.ItemQuanity:
                    {
                        // Comparison is inserted as the operator itself. Example: ">=" with
                        // ValueDecimal 2 gives (position.Quantity >= 2m) == false, so positions
                        // with less than 2 fail.
                        sbCondition.Append($"(position.Quantity {node.Comparison} {node.ValueDecimal.ToString(CultureInfo.InvariantCulture)}m) == false");
                    }
                    break;
                case ERuleTypes.Modifiers:
                    {
                        sbInit.Append("var modifierIds = new int[] {");
                        sbInit.Append(string.Join(",", node.ValuesInt));
                        sbInit.AppendLine("}; ");

                        // Because == binds tighter than &&, this reads Modifiers != null &&
                        // (Any(...) == false). A position without modifiers never fails this
                        // condition, whatever IsValue is. With IsValue true, a position fails when
                        // no modifier's good is in the list.
                        if (node.IsValue)
                            sbCondition.Append($"position.Modifiers != null && position.Modifiers.Any(m => modifierIds.Any(id => id == m.Good.ID) == true) == false");
                        else
                            sbCondition.Append($"position.Modifiers != null && position.Modifiers.Any(m => modifierIds.Any(id => id == m.Good.ID) == true) == true");
                    }
                    break;
                case ERuleTypes.ChangeTaxSystem:
                    {
                        // From here on the node types are actions, and each writes statements
                        // rather than an expression, so they belong in Actions or ItemActions.
                        sbCondition.AppendLine($"opData.SelectedTaxSystem = {node.ValueInt};");
                    }
                    break;
                case ERuleTypes.ChangeBonuses:
                    {
                        // Invariant culture with an m suffix keeps the literal valid C# in any
                        // locale.
                        sbCondition.AppendLine($"opData.Partner.BonusesToChange = {node.ValueDecimal.ToString(CultureInfo.InvariantCulture)}m;");
                    }
                    break;
                case ERuleTypes.SendEmail:
                    {
                        // Asks a yes/no question when the script runs, and only a yes stores
                        // ValueString as the client address.
                        sbCondition.AppendLine($"var resQuestion = false;\n");
                        sbCondition.AppendLine($"resQuestion = MessageFront.ShowBool(\"Хотите не печатать чек и отправить его на email?\", \"Ожидание действия\", \"Да\", textCancel: \"Нет\");\n");

                        sbCondition.AppendLine($"if (resQuestion)");
                        sbCondition.AppendLine($"opData.ClientAddress = \"{node.ValueString}\";");
                    }
                    break;
                case ERuleTypes.AddProduct:
                    // Calls AddProduct with ValueInt, the fixed argument 1m and ValueDecimal as a
                    // decimal literal.
                    sbCondition.AppendLine($"GlobalCommon.AddProduct({node.ValueInt}, 1m, {node.ValueDecimal.ToString(CultureInfo.InvariantCulture)}m);");
                    break;
                case ERuleTypes.PlaySound:
                    sbCondition.AppendLine("PlaySound.GetGoodSound();");
                    break;
                case ERuleTypes.ChangePrice:
                    // Sets the same absolute price on every position that reaches the item
                    // actions.
                    sbCondition.AppendLine($"position.PriceOut = {node.ValueDecimal.ToString(CultureInfo.InvariantCulture)}m;");
                    break;
                case ERuleTypes.ChangePriceModifier:
                    // Gives every modifier of the position the same price, ValueDecimal.
                    sbCondition.AppendLine($"foreach (var modifier in position.Modifiers)");
                    sbCondition.AppendLine($"    {{");
                    sbCondition.AppendLine($"        " + $"modifier.PriceOut = {node.ValueDecimal.ToString(CultureInfo.InvariantCulture)}m;");
                    sbCondition.AppendLine($"    }}");
                    break;
                case ERuleTypes.ChangeDiscount:
                    sbCondition.AppendLine($"position.Discount = {node.ValueDecimal.ToString(CultureInfo.InvariantCulture)}m;");
                    break;
                case ERuleTypes.ChangeVatGroup:
                    {
                        // Looks up the VAT group by ValueInt, copies its rate and code to the
                        // position, then recomputes VatIn and VatOut from PriceIn and PriceOut. A
                        // ChangePrice placed earlier in the same action list therefore feeds into
                        // VatOut.
                        sbCondition.AppendLine($"VAT selectedVatGroup = TeltaRexData.VATs.FirstOrDefault(v => v.ID == {node.ValueInt});");
                        sbCondition.AppendLine($"position.VatValue = selectedVatGroup.VatValue;");
                        sbCondition.AppendLine($"position.VatCode = selectedVatGroup.Code;");
                        sbCondition.AppendLine($"position.VatIn = GlobalCommon.CalcVat(position.PriceIn, position.VatValue);");
                        sbCondition.AppendLine($"position.VatOut = GlobalCommon.CalcVat(position.PriceOut, position.VatValue);");
                    }
                    break;
                // GroupQuantity and unknown type ids write nothing.
                case ERuleTypes.GroupQuantity:
                default: break;
            }
        }
    }

    /// <summary>
    /// Правило лояльности.
    /// </summary>
    public class LoyalitySystemHelper
    {
        private void fff()
        {

        }
    }

    /// <summary>
    /// Действие для выполнения условия.
    /// </summary>
    public class RuleCommonAction
    {
        /// <summary>
        /// Флаг действия изменения системы налогообложения.
        /// </summary>
        public bool IsChangeTaxSystem { get; set; } = false;

        /// <summary>
        /// Идентификатор (int) для действия изменения системы налогообложения.
        /// </summary>
        public int TaxSystemId { get; set; }

        /// <summary>
        /// Флаг действия изменения бонуса.
        /// </summary>
        public bool IsChangeBonuses { get; set; } = false;

        /// <summary>
        /// Количество бонусов для действия изменения бонуса.
        /// </summary>
        public decimal BonusAmount { get; set; } = 0m;

        /// <summary>
        /// Флаг действия отправки чека на email.
        /// </summary>
        public bool IsSendToEmail { get; set; } = false;

        /// <summary>
        /// Email для действия отправки чека.
        /// </summary>
        public string Email { get; set; }

    }

    /// <summary>
    /// Условие для действия.
    /// </summary>
    public class ConditionNode
    {
        /// <summary>
        /// Подусловия.
        /// </summary>
        public List<ConditionNode> Nodes { get; set; }

        /// <summary>
        /// Идентификатор (int) условия.
        /// </summary>
        public int TypeId { get; set; }

        /// <summary>
        /// Тип условия.
        /// </summary>
        [JsonIgnore]
        public string TypeName
        {
            // Condition types set a noun and fall through to an "Если" or "Или" prefix chosen by
            // IsOrNode. Action types return their "Тогда" text directly, so the prefix never
            // applies to them. Unknown ids, GroupQuantity included, give an empty string.
            get
            {
                string result;
                switch ((ERuleTypes)this.TypeId)
                {
                    case ERuleTypes.OperType:
                        result = "операция"; break;
                    case ERuleTypes.PayType:
                        result = "тип оплаты"; break;
                    case ERuleTypes.Objects:
                        result = "объекты"; break;
                    case ERuleTypes.ObjectsGroups:
                        result = "группы объектов"; break;
                    case ERuleTypes.Partners:
                        result = "партнёры"; break;
                    case ERuleTypes.PartnersGroups:
                        result = "группы партнёров"; break;
                    case ERuleTypes.PartnerTurnover:
                        result = "оборот партнёра"; break;
                    case ERuleTypes.PartnerBirthday:
                        result = "день рождения"; break;
                    case ERuleTypes.DateRange:
                        result = "дата"; break;
                    case ERuleTypes.TimeRange:
                        result = "время"; break;
                    case ERuleTypes.DaysOfWeek:
                        result = "дни недели"; break;
                    case ERuleTypes.Goods:
                        result = "товары"; break;
                    case ERuleTypes.Modifiers:
                        result = "модификаторы"; break;
                    case ERuleTypes.GoodsGroups:
                        result = "группы товаров"; break;
                    case ERuleTypes.ItemQuanity:
                        result = "количество"; break;
                    case ERuleTypes.ChangeTaxSystem:
                        return "Тогда изменить СНО на";
                    case ERuleTypes.ChangeBonuses:
                        return "Тогда изменить бонусы на";
                    case ERuleTypes.SendEmail:
                        return "Тогда отправить чека на";
                    case ERuleTypes.AddProduct:
                        return "Тогда добавить товар";
                    case ERuleTypes.PlaySound:
                        return "Тогда воспроизвести звук";
                    case ERuleTypes.ChangePrice:
                        return "Тогда изменить цену на";
                    case ERuleTypes.ChangePriceModifier:
                        return "Тогда изменить цену модификаторов на";
                    case ERuleTypes.ChangeDiscount:
                        return "Тогда изменить скидку на";
                    case ERuleTypes.ChangeVatGroup:
                        return "Тогда изменить НДС на";
                    default:
                        return string.Empty;
                }

                // Example: PayType with IsOrNode true gives "Или тип оплаты".
                return (this.IsOrNode == false) ? ("Если " + result) : ("Или " + result);
            }
        }

        /// <summary>
        /// Оператор сравнения.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Comparison { get; set; }

        /// <summary>
        /// Значения для идентификаторов составного условия.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<int> ValuesInt { get; set; }

        /// <summary>
        /// Значения для идентификаторов составного условия.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<string> ValuesString { get; set; }

        /// <summary>
        /// Значение для идентификатора простого условия.
        /// </summary>
        public int ValueInt { get; set; }

        /// <summary>
        /// Значение для строки простого условия.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ValueString { get; set; }

        /// <summary>
        /// Значение для десятичного простого условия.
        /// </summary>
        public decimal ValueDecimal { get; set; }

        /// <summary>
        /// Флаг положительного условия "Значение".
        /// </summary>
        public bool IsValue { get; set; }

        /// <summary>
        /// Флаг условия "Или" идентификатора.
        /// </summary>
        public bool IsOrNode { get; set; }

        // Методы.

        public ConditionNode()
        {

        }
        /// <summary>
        /// Добавляет внутреннее условие.
        /// </summary>
        /// <param name="node"></param>
        public void Add(ConditionNode node)
        {
            // Expects Nodes to be non-null already; AddNode covers the case where it may be null.
            this.Nodes.Add(node);
        }

        /// <summary>
        /// Добавляет внутреннее условие в свойство List<>.
        /// </summary>
        /// <param name="node"></param>
        public void AddNode(ConditionNode node)
        {
            // Creating the list turns a plain node into a group for BuildScript, which tells the
            // two apart by whether Nodes is null.
            if (this.Nodes == null)
                this.Nodes = new List<ConditionNode>();

            this.Nodes.Add(node);
        }
    }

    /// <summary>
    /// Действие для выполнения условия.
    /// </summary>
    public class RuleOperationAction
    {
        /// <summary>
        /// Флаг группы НДС.
        /// </summary>
        public bool IsChangeVatGroup { get; set; }

        /// <summary>
        /// Идентификатор группы НДС.
        /// </summary>
        public int VatGroupId { get; set; }

        /// <summary>
        /// Флаг изменения цены.
        /// </summary>
        public bool IsChangePriceOut { get; set; }

        /// <summary>
        /// Значение цены для действия изменения цены.
        /// </summary>
        public decimal PriceOut { get; set; }

        /// <summary>
        /// Флаг для добавления товара.
        /// </summary>
        public bool IsAddGoods { get; set; }

        /// <summary>
        /// Товар для добавления.
        /// </summary>
        public List<int> GoodsIds { get; set; }
    }

    /// <summary>
    /// Условие для действия.
    /// </summary>
    public class RuleOperationCondition
    {
        /// <summary>
        /// Условие "ИЛИ" между товарами и группами товаров.
        /// </summary>
        public bool IsOrForGoodsAndGroups { get; set; }

        /// <summary>
        /// Перечень товаров для условия "Товар".
        /// </summary>
        public List<int> GoodsIds { get; set; }

        /// <summary>
        /// Перечень исключённых товаров для условия "Исключить товар".
        /// </summary>
        public List<int> GoodsExcludedIds { get; set; }

        /// <summary>
        /// Перечень групп товаров для условия "Группа товара".
        /// </summary>
        public List<int> GoodsGroupIds { get; set; }

        /// <summary>
        /// Перечень исключённых групп товаров для условия "Исключить группу товара".
        /// </summary>
        public List<int> GoodsGroupExcludedIds { get; set; }

        /// <summary>
        /// Количество товара для условия "Количество".
        /// </summary>
        public decimal Quantity { get; set; }
    }
}
