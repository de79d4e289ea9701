/*
 * Holds one loyalty rule as a bindable object and keeps it in step with a rules table: pricesrules
 * when the configured database is PostgreSQL, [PricesRules] otherwise. GetAll reads every row,
 * ordered by priority, into the shared TeltaRexData.LoyaltyRules list. Add, Update, UpdateStatus
 * and Remove each run their private database step first and change the object or the shared list
 * only when that step reports success; Update, UpdateStatus and Remove then also write the
 * application log. Property setters raise PropertyChanged so bound views refresh. The static
 * DescriptionNode turns a tree of ConditionNode items into readable text, resolving IDs against
 * the shared reference lists.
 */
namespace LormeVan.BusinesLogic
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using LormeVan.Resources;

    /// <summary>
    /// Система лояльности.
    /// </summary>
    public class LoyaltySystem : INotifyPropertyChanged
    {
        /// <summary>
        /// Наименование правила.
        /// </summary>
        private string name;

        /// <summary>
        /// Состояние правила.
        /// </summary>
        private byte status = 1;

        /// <summary>
        /// Срок действия правила.
        /// </summary>
        private DateTime validityDate;

        /// <summary>
        /// Backing field of Priority. Rules are loaded in ascending order of this value, and a NULL
        /// column counts as 0.
        /// </summary>
        private byte priority;

        /// <summary>
        /// Backing field of TypeStart. It is stored and loaded as a raw byte, and this class never
        /// interprets it.
        /// </summary>
        private byte typeStart;

        /// <summary>
        /// Условия действия скидки
        /// </summary>
        private LoyalityRule rule;

        /// <summary>
        /// Событие изменения свойства.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Свойство - код правила скидки.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Свойство - наименование правил скидки.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
                // The event is raised after the field is assigned, so a handler that reads Name
                // through the getter sees the new value.
                this.RaisePropertyChanged("Name");
            }
        }

        /// <summary>
        /// Свойство - условия действия скидки на языке js.
        /// </summary>
        public string Script { get; set; }

        /// <summary>
        /// Скрипт в формате json
        /// </summary>
        public string ScriptJson { get; set; }

        /// <summary>
        /// Заметка.
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// Свойство - состояние скидки.
        /// </summary>
        public byte Status
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
                this.RaisePropertyChanged("Status");
                // StatusName is computed from Status and has no setter, so its change must be
                // announced here too. Without this, bound text would keep showing the old label.
                this.RaisePropertyChanged("StatusName");
            }
        }

        /// <summary>
        /// Срока действия скидки.
        /// </summary>
        public DateTime ValidityDate
        {
            get
            {
                return validityDate;
            }

            set
            {
                validityDate = value;
                this.RaisePropertyChanged("ValidityDate");
            }
        }

        /// <summary>
        /// Код объекта правила.
        /// </summary>
        public int ObjectID { get; set; }

        /// <summary>
        /// Объект правила.
        /// </summary>
        public Object_v3 Object
        {
            get
            {
                // ObjectID 0 or an ID not found in TeltaRexData.Objects yields an empty Object_v3
                // instead of null, so callers can read its members without a null check.
                if (ObjectID == 0)
                {
                    return new Object_v3();
                }

                // The list is searched on every read and nothing is cached. A missing ID therefore
                // yields a fresh empty object each time.
                return TeltaRexData.Objects.FirstOrDefault(o => o.ID == ObjectID) ?? new Object_v3();
            }
        }

        /// <summary>
        /// Rule start type as a raw byte. This class only persists it and raises change
        /// notifications for it.
        /// </summary>
        public byte TypeStart
        {
            get
            {
                return typeStart;
            }

            set
            {
                typeStart = value;
                this.RaisePropertyChanged("TypeStart");
            }
        }

        /// <summary>
        /// Lower values come first in the list built by GetAllBase, because the query sorts by
        /// priority ascending. The byte type limits the value to 0–255.
        /// </summary>
        public byte Priority
        {
            get
            {
                return priority;
            }

            set
            {
                priority = value;
                this.RaisePropertyChanged("Priority");
            }
        }

        /// <summary>
        /// Статус в виде строки.
        /// </summary>
        public string StatusName
        {
            get
            {
                // Status is compared with the numeric value of ELoyaltyRuleStatus.Active. Any
                // other value, including 0, produces the disabled label.
                if (this.Status == (int)ELoyaltyRuleStatus.Active)
                {
                    return Lang.Включено;
                }

                if (this.Status == 0)
                {
                    return Lang.Отключено;
                }

                return Lang.Отключено;
            }
        }

        /// <summary>
        /// Условия действия скидки
        /// </summary>
        public LoyalityRule Rule
        {
            get
            {
                return rule;
            }

            // A plain field property. It raises no PropertyChanged, and none of the database
            // methods in this class read or write it.
            set
            {
                rule = value;
            }
        }

        /// <summary>
        /// Вызов события изменения свойства объекта.
        /// </summary>
        /// <param name="propertyName">Наименование свойства.</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            // The null-conditional call reads the handler once and does nothing when there are no
            // subscribers.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Подтверждение условий правила
        /// </summary>
        public static bool IsRulePay { get; set; }

        /// <summary>
        /// Appends text for each node to sb in list order. After a node's own text, its child Nodes
        /// are written recursively, so nested conditions appear right under their parent. startText
        /// only prefixes the object, partner, goods, modifier and birthday cases; the other cases
        /// begin with node.TypeName. A null or empty list appends nothing. A TypeId with no
        /// matching case adds no text of its own but still descends into its children.
        /// </summary>
        public static void DescriptionNode(List<ConditionNode> nodes, StringBuilder sb, string startText = "Если")
        {
            if (nodes == null || nodes.Count == 0)
            {
                return;
            }

            foreach (ConditionNode node in nodes)
            {
                switch((ERuleTypes)node.TypeId)
                {
                    case ERuleTypes.OperType:
                        sb.Append(node.TypeName + ":");
                        // ValueInt is cast to ECodeOperationType, and the enum member name is
                        // passed to Translate_v2.Get. The shown text therefore depends on the
                        // translation entry for that name.
                        sb.AppendLine("[" + Translate_v2.Get(((ECodeOperationType)node.ValueInt).ToString()) + "]");
                        break;
                    case ERuleTypes.PayType:
                        sb.Append(node.TypeName + ":");
                        sb.AppendLine("[" + Translate_v2.Get(((ECodeTypePay)node.ValueInt).ToString()) + "]");
                        break;
                    case ERuleTypes.DateRange:
                        sb.Append(node.TypeName + ":");
                        // ValueString is expected as two parts separated by ';'. For example,
                        // "A;B" gives " от [A] до [B]". Both parts are printed exactly as stored;
                        // no date parsing happens here.
                        sb.AppendFormat(" от [{0}]", node.ValueString.Split(';')[0]);
                        sb.AppendFormat(" до [{0}]", node.ValueString.Split(';')[1]);
                        sb.AppendLine();
                        break;
                    case ERuleTypes.TimeRange:
                        sb.Append(node.TypeName + ":");
                        // Uses the same two-part layout as DateRange, and the parts are printed
                        // verbatim.
                        sb.AppendFormat(" от [{0}]", node.ValueString.Split(';')[0]);
                        sb.AppendFormat(" до [{0}]", node.ValueString.Split(';')[1]);
                        sb.AppendLine();
                        break;
                    case ERuleTypes.DaysOfWeek:
                        sb.Append(node.TypeName + ":");
                        // The ValuesString items are joined with " или ". An empty list leaves
                        // only the "TypeName:" label on the line.
                        sb.AppendLine(String.Join(" или ", node.ValuesString));
                        break;
                    case ERuleTypes.Objects:
                        // Only IDs present in TeltaRexData.Objects produce a name; unknown IDs are
                        // dropped without notice. Names follow the order of the Objects list, not
                        // the order of ValuesInt.
                        var or = (from o in TeltaRexData.Objects
                                  where node.ValuesInt.Any(v => v == o.ID)
                                  select "[" + o.DisplayName + "]");

                        // When IsValue is false, the wording with "не" is used instead, so the
                        // same ID list is shown as an excluding condition.
                        if (node.IsValue)
                        {
                            sb.AppendLine(startText + " выбранный объект:");
                        }
                        else
                        {
                            sb.AppendLine(startText + " выбранный объект не:");
                        }

                        sb.AppendLine(String.Join(" или ", or));
                        break;
                    case ERuleTypes.ObjectsGroups:
                        if (node.IsValue)
                        {
                            sb.Append(node.TypeName + ":");
                        }
                        else
                        {
                            sb.Append(node.TypeName + " не:");
                        }

                        // Groups are fetched from DictionaryGroups each time such a node is met,
                        // passing 0 and an empty string as the last two arguments. IDs are matched
                        // the same way as for objects.
                        var andgr = (from o in DictionaryGroups.GetGroupsList(ECodeDataType.Objects, 0, "")
                                    where node.ValuesInt.Any(v => v == o.ID)
                                    select "[" + o.Name + "]");
                        sb.AppendLine(String.Join(" или ", andgr));
                        break;
                    case ERuleTypes.Partners:
                        // Same lookup as for objects, but against TeltaRexData.Partners. Unknown
                        // partner IDs are skipped.
                        var and = (from o in TeltaRexData.Partners
                                   where node.ValuesInt.Any(v => v == o.ID)
                                   select "[" + o.DisplayName + "]");

                        if (node.IsValue)
                        {
                            sb.AppendLine(startText + " выбранный партнёр:");
                        }
                        else
                        {
                            sb.AppendLine(startText + " выбранный партнёр не:");
                        }

                        sb.AppendLine(String.Join(" или ", and));
                        break;
                    case ERuleTypes.PartnersGroups:
                        if (node.IsValue)
                        {
                            sb.Append(node.TypeName + ":");
                        }
                        else
                        {
                            sb.Append(node.TypeName + " не:");
                        }
                        // Partner groups come from DictionaryGroups with ECodeDataType.Partners,
                        // and names keep the group list's order.
                        var group = (from o in DictionaryGroups.GetGroupsList(ECodeDataType.Partners, 0, "")
                                     where node.ValuesInt.Any(v => v == o.ID)
                                     select "[" + o.Name + "]");
                        sb.AppendLine(String.Join(" или ", group));
                        break;
                    case ERuleTypes.PartnerTurnover:
                        sb.Append(node.TypeName + ":");
                        // Both bounds go through ConvertString.ToDecimal and are printed with two
                        // decimals. For example, "100;500" gives " от [100.00] до [500.00]", with
                        // the decimal separator set by the current culture.
                        sb.AppendFormat(" от [{0:F2}]", ConvertString.ToDecimal(node.ValueString.Split(';')[0]));
                        sb.AppendFormat(" до [{0:F2}]", ConvertString.ToDecimal(node.ValueString.Split(';')[1]));
                        sb.AppendLine();
                        break;
                    case ERuleTypes.PartnerBirthday:
                        // This condition carries no value, so only the prefixed sentence is
                        // written.
                        sb.AppendLine(startText + " у партнёра день рождения");
                        break;
                    case ERuleTypes.Goods:
                        var or5 = (from o in TeltaRexData.Goods
                                   where node.ValuesInt.Any(v => v == o.ID)
                                   select "[" + o.DisplayName + "]");

                        if (node.IsValue)
                        {
                            sb.AppendLine(startText + " в операции товары:");
                        }
                        else
                        {
                            sb.AppendLine(startText + " в операции товар не:");
                        }

                        sb.AppendLine(String.Join(" или ", or5));
                        break;
                    case ERuleTypes.Modifiers:
                        // Modifiers are looked up in the same TeltaRexData.Goods list as goods;
                        // only the wording differs.
                        var or11 = (from o in TeltaRexData.Goods
                                   where node.ValuesInt.Any(v => v == o.ID)
                                   select "[" + o.DisplayName + "]");

                        if (node.IsValue)
                        {
                            sb.AppendLine(startText + " в операции модификаторы:");
                        }
                        else
                        {
                            sb.AppendLine(startText + " в операции модификатор не:");
                        }

                        sb.AppendLine(String.Join(" или ", or11));
                        break;
                    case ERuleTypes.GoodsGroups:
                        if (node.IsValue)
                        {
                            sb.Append(node.TypeName + ":");
                        }
                        else
                        {
                            sb.Append(node.TypeName + " не:");
                        }

                        // Goods groups come from DictionaryGroups with ECodeDataType.Goods, and
                        // are matched against ValuesInt by ID.
                        var andGr = (from o in DictionaryGroups.GetGroupsList(ECodeDataType.Goods, 0, "")
                                    where node.ValuesInt.Any(v => v == o.ID)
                                    select "[" + o.Name + "]");
                        sb.AppendLine(String.Join(" или ", andGr));
                        break;
                    case ERuleTypes.ItemQuanity:
                        // Comparison is inserted as its text form, and the quantity is printed
                        // with three decimals. For example, a ValueDecimal of 2 prints [2.000].
                        sb.AppendLine(String.Format("{0} {1} [{2:F3}]", node.TypeName, node.Comparison, node.ValueDecimal));
                        break;
                    case ERuleTypes.ChangeTaxSystem:
                        // FirstOrDefault gives null when no tax type matches ValueInt, and an
                        // empty name is then shown; the same holds for AddProduct and
                        // ChangeVatGroup below.
                        var taxtype = ItemType.TaxTypes().FirstOrDefault(t => t.ID == node.ValueInt);
                        sb.AppendLine(node.TypeName + ": [" + taxtype?.Name + "]");
                        break;
                    case ERuleTypes.ChangeBonuses:
                        // The bonus change is printed with two decimals, so 7 becomes [7.00].
                        sb.AppendLine(String.Format("{0}: [{1:F2}]", node.TypeName, node.ValueDecimal));
                        break;
                    case ERuleTypes.SendEmail:
                        // ValueString is printed as stored, with no formatting.
                        sb.AppendLine(node.TypeName + ": [" + node.ValueString + "]");
                        break;
                    case ERuleTypes.AddProduct:
                        // The product is looked up by ValueInt in TeltaRexData.Goods.
                        var good = TeltaRexData.Goods.FirstOrDefault(o => o.ID == node.ValueInt);
                        sb.AppendLine(node.TypeName + ": [" + good?.DisplayName + "]");
                        break;
                    case ERuleTypes.PlaySound:
                        // Only the label is written; a null TypeName becomes an empty line.
                        sb.AppendLine(node.TypeName ?? "");
                        break;
                    case ERuleTypes.ChangePrice:
                    case ERuleTypes.ChangePriceModifier:
                        // Both price cases share one format with two decimals. For example, 5
                        // prints [5.00].
                        sb.AppendLine(String.Format("{0}: [{1:F2}]", node.TypeName, node.ValueDecimal));
                        break;
                    case ERuleTypes.ChangeDiscount:
                        // No fixed decimal count is applied here, so the decimal keeps its own
                        // scale. A ValueDecimal of 10 prints [10%].
                        sb.AppendLine(String.Format("{0}: [{1}%]", node.TypeName, node.ValueDecimal));
                        break;
                    case ERuleTypes.ChangeVatGroup:
                        var vat = TeltaRexData.VATs.FirstOrDefault(v => v.ID == node.ValueInt);
                        sb.AppendLine(node.TypeName + ": [" + vat?.DisplayName + "]");
                        break;
                }

                // A null Nodes list makes the comparison false, so it is skipped without an
                // exception.
                if (node.Nodes?.Count > 0)
                {
                    // Children always get "Или" as their prefix, whatever startText the parent
                    // received.
                    DescriptionNode(node.Nodes, sb, "Или");
                }
            }
        }

        /// <summary>
        /// Загрузить список всех правил.
        /// </summary>
        /// <returns>Возвращает результат работы операции.</returns>
        public static bool GetAll()
        {
            // A thin public wrapper. The result is false both on an error and when the table has
            // no rows.
            return GetAllBase();
        }

        /// <summary>
        /// Метод добавления объекта в список.
        /// </summary>
        /// <returns>Возвращает результат работы операции.</returns>
        public bool Add()
        {
            // The row is inserted first. The rule joins TeltaRexData.LoyaltyRules only after the
            // database returns a positive ID, and no log entry is written.
            if (!AddBase())
            {
                return false;
            }

            TeltaRexData.LoyaltyRules.Add(this);
            return true;
        }

        /// <summary>
        /// Метод обновления данных объекта в списке.
        /// </summary>
        /// <param name="name">Имя правила.</param>
        /// <param name="script">Сценарий работы правила.</param>
        /// <param name="scriptJson">Сценарий работы правила в формате json.</param>
        /// <param name="validityDate">Дата действия правила.</param>
        /// <param name="typeStart">Тип старта правила.</param>
        /// <param name="priority">Приоритет правила.</param>
        /// <param name="objectId">Код объекта правила.</param>
        /// <param name="note">Заметка.</param>
        /// <returns>Возвращает результат работы операции.</returns>
        public bool Update(string name, string script, string scriptJson, DateTime validityDate, byte typeStart, byte priority, int objectId, string note)
        {
            // The new values are written to the database before the object is touched, so a failed
            // or zero-row update leaves every property as it was.
            if (!UpdateBase(name, script, scriptJson, validityDate, typeStart, priority, objectId, note))
            {
                return false;
            }

            // Name, ValidityDate, Priority and TypeStart raise PropertyChanged. Script,
            // ScriptJson, ObjectID and Note are auto-properties and raise nothing. Status is not
            // changed by this method.
            this.Name = name;
            this.Script = script;
            this.ScriptJson = scriptJson;
            this.ValidityDate = validityDate;
            this.Priority = priority;
            this.ObjectID = objectId;
            this.TypeStart = typeStart;
            this.Note = note;

            // The log entry uses the new name, because the properties were already assigned.
            ApplicationLog.Add(Lang.ИзмененоПравилоЛояльности, Name);

            return true;
        }

        /// <summary>
        /// Метод обновления состояния.
        /// </summary>
        /// <param name="isNewStatus">Новое состояние.</param>
        /// <returns>Возвращает результат работы операции.</returns>
        public bool UpdateStatus(bool isNewStatus)
        {
            // Status itself is set inside UpdateStatusBase, and only when a row was actually
            // changed.
            if (!UpdateStatusBase(isNewStatus))
            {
                return false;
            }

            // The log receives the name, the ID and the boolean exactly as passed.
            ApplicationLog.Add(Lang.ИзмененоСостояниеПравилаЛояльностиIDНа, this.Name, this.ID, isNewStatus);

            return true;
        }

        /// <summary>
        /// Удаление объекта из списка
        /// </summary>
        /// <returns>Возвращает результат работы операции.</returns>
        public bool Remove()
        {
            // The row is deleted first. On failure, the rule stays in both in-memory lists and
            // nothing is logged.
            if (!RemoveBase())
            {
                return false;
            }

            ApplicationLog.Add(Lang.УдаленоПравилоЛояльности, Name);

            // The rule is removed from the list and from its OriginalList, which GetAllBase also
            // clears.
            TeltaRexData.LoyaltyRules.Remove(this);
            TeltaRexData.LoyaltyRules.OriginalList.Remove(this);

            return true;
        }

        #region Private Methods

        /// <summary>
        /// Базовый метод - Получить список всех правил скидок.
        /// </summary>
        /// <returns>Возвращает результат работы операции.</returns>
        private static bool GetAllBase()
        {
            // Any exception, whether from the connection, the query or reading a column, is logged
            // with Information status and turned into false.
            try
            {
                string query = string.Empty;

                // Вывод из базы данных
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // The query itself replaces a NULL validity date with a fixed sentinel date
                    // and a NULL priority with 0, so the reader never meets DBNull in these two
                    // columns. The ORDER BY uses the same 0 default.
                    query = "SELECT id, name, script, scriptjson, status, COALESCE(validitydate, '1900-01-01') AS validitydate, " +
                                "objectid, typestart, COALESCE(priority, 0) AS priority, note " +
                            "FROM pricesrules ORDER BY COALESCE(priority, 0)";
                }
                else
                {
                    // The same columns and defaults in SQL Server syntax, aliased back to the
                    // column names that are read below.
                    query = "SELECT [ID], [Name], [Script], [ScriptJson], [Status], ISNULL([ValidityDate], '1900-01-01') [ValidityDate], " +
                                "[ObjectID], [TypeStart], ISNULL([Priority], 0) [Priority], [Note] " +
                            "FROM [PricesRules] " +
                            "ORDER BY ISNULL([Priority], 0)";
                }

                using (var provider = new QueryProvider())
                {
                    using (IDbCommand cm = provider.CreateCommand(query, CommandType.Text))
                    {
                        IDataReader dr = cm.ExecuteReader();

                        // An empty table returns false before the lists are cleared, so their
                        // previous contents remain.
                        if (!dr.Read())
                        {
                            return false;
                        }

                        // Column ordinals are looked up once, after the first Read, and reused for
                        // every row.
                        int iID = dr.GetOrdinal("ID");
                        int iName = dr.GetOrdinal("Name");
                        int iScript = dr.GetOrdinal("Script");
                        int iScriptJson = dr.GetOrdinal("ScriptJson");
                        int iStatus = dr.GetOrdinal("Status");
                        int iValidityDate = dr.GetOrdinal("ValidityDate");
                        int iObjectID = dr.GetOrdinal("ObjectID");
                        int iTypeStart = dr.GetOrdinal("TypeStart");
                        int iPriority = dr.GetOrdinal("Priority");
                        int iNote = dr.GetOrdinal("Note");

                        // Both lists are cleared only when at least one row exists. Rows are then
                        // added to LoyaltyRules only.
                        TeltaRexData.LoyaltyRules.Clear();
                        TeltaRexData.LoyaltyRules.OriginalList.Clear();

                        // A do/while loop is used because the first row was already read by the
                        // emptiness check above.
                        do
                        {
                            // The setters raise PropertyChanged here, but the object is brand new
                            // and has no subscribers yet.
                            var item = new LoyaltySystem()
                            {
                                ID = dr.GetInt32(iID),
                                Name = dr.GetString(iName),
                                Script = dr.GetString(iScript),
                                Status = dr.GetByte(iStatus),
                                ValidityDate = dr.GetDateTime(iValidityDate),
                                ObjectID = dr.GetInt32(iObjectID),
                                TypeStart = dr.GetByte(iTypeStart),
                                Priority = dr.GetByte(iPriority),
                                Note = dr.GetString(iNote)
                            };
                            // Only ScriptJson is checked for DBNull, becoming an empty string; the
                            // other string columns are read directly.
                            item.ScriptJson = dr.IsDBNull(iScriptJson) ? string.Empty : dr.GetString(iScriptJson);

                            TeltaRexData.LoyaltyRules.Add(item);
                        } while(dr.Read());

                        return true;
                    }
                }
            }
            catch(Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [LoyaltySystem.GetAllBase]", ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Inserts the rule's current property values and stores the generated key in ID. Success
        /// means the key is positive.
        /// </summary>
        private bool AddBase()
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // RETURNING id hands the new key back to ExecuteScalar.
                    query = "INSERT INTO pricesrules (name, script, scriptjson, validitydate, objectid, typestart, priority, note, status) " +
                            "VALUES (:Name, :Script, :ScriptJson, :ValidityDate, :ObjectID, :TypeStart, :Priority, :Note, :Status) " +
                            "RETURNING id";
                }
                else
                {
                    // SCOPE_IDENTITY returns the identity value created by this insert in the same
                    // scope, and ExecuteScalar reads it.
                    query = "INSERT INTO [PricesRules] ([Name],[Script],[ScriptJson],[ValidityDate],[ObjectID],[TypeStart],[Priority],[Note],[Status]) " +
                        "VALUES (@Name, @Script, @ScriptJson, @ValidityDate, @ObjectID, @TypeStart, @Priority, @Note, @Status) " +
                        "SELECT SCOPE_IDENTITY()";
                }

                using (var provider = new QueryProvider())
                {
                    using (IDbCommand cm = provider.CreateCommand(query, CommandType.Text))
                    {
                        // Parameters are taken from the current properties, so they must be set
                        // before Add is called.
                        cm.AddParameter("Name", Name);
                        cm.AddParameter("Script", Script);
                        cm.AddParameter("ScriptJson", ScriptJson);
                        cm.AddParameter("ValidityDate", ValidityDate);
                        cm.AddParameter("ObjectID", ObjectID);
                        cm.AddParameter("typeStart", TypeStart);
                        cm.AddParameter("Priority", Priority);
                        cm.AddParameter("Note", Note);
                        cm.AddParameter("Status", Status);

                        // ConvertString.ToInt turns the scalar into an int. ID is overwritten with
                        // that result even when it is not positive.
                        ID = ConvertString.ToInt(cm.ExecuteScalar());
                        return ID > 0;
                    }
                }
            }
            catch(Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [LoyaltySystem.AddBase]", ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Базовый метод - Обновить информацию о правиле скидки.
        /// </summary>
        /// <returns>Возвращает результат работы команды.</returns>
        private bool UpdateBase(string name, string script, string scriptJson, DateTime validityDate, byte typeStart, byte priority, int objectId, string note)
        {
            // Updates every editable column except Status for the row with this ID, using the
            // arguments rather than the current properties.
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "UPDATE pricesrules " +
                             "SET name = :Name, script = :Script, scriptjson = :ScriptJson, validitydate = :ValidityDate, " +
                             "objectid = :ObjectID, typestart = :TypeStart, priority = :Priority, note = :Note " +
                             "WHERE id = :ID";
                }
                else
                {
                    query = "UPDATE [PricesRules] " +
                             "SET [Name] = @Name, [Script] = @Script, [ScriptJson] = @ScriptJson, [ValidityDate] = @ValidityDate, " +
                             "[ObjectID] = @ObjectID, [TypeStart] = @TypeStart, [Priority] = @Priority, [Note] = @Note " +
                             "WHERE [ID] = @ID";
                }

                using (var provider = new QueryProvider())
                {
                    using (IDbCommand cm = provider.CreateCommand(query, CommandType.Text))
                    {
                        // ID only selects the row; the update does not change it.
                        cm.AddParameter("ID", ID);
                        cm.AddParameter("Name", name);
                        cm.AddParameter("Script", script);
                        cm.AddParameter("ScriptJson", scriptJson);
                        cm.AddParameter("ValidityDate", validityDate);
                        cm.AddParameter("ObjectID", objectId);
                        cm.AddParameter("TypeStart", typeStart);
                        cm.AddParameter("Priority", priority);
                        cm.AddParameter("Note", note);

                        // A count of zero means no row had this ID, and it is reported as false
                        // just like an exception.
                        int result = cm.ExecuteNonQuery();

                        return result > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [LoyaltySystem.UpdateBase]", ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Базовый метод - Обновить состояние объекта.
        /// </summary>
        /// <param name="isNewStatus">Новое состояние объекта.</param>
        /// <returns>Возвращает результат работы команды по обновлению состояния объекта.</returns>
        private bool UpdateStatusBase(bool isNewStatus)
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "UPDATE pricesrules SET status = :Status WHERE id = :ID";
                }
                else
                {
                    query = "UPDATE [PricesRules] SET [Status] = @Status WHERE [ID] = @ID";
                }

                using (var provider = new QueryProvider())
                {
                    using (IDbCommand cm = provider.CreateCommand(query, CommandType.Text))
                    {
                        cm.AddParameter("ID", this.ID);
                        // The flag is stored as 1 for true and 0 for false.
                        cm.AddParameter("Status", Convert.ToInt32(isNewStatus));

                        if (cm.ExecuteNonQuery() == 0)
                        {
                            return false;
                        }

                        // The in-memory Status changes only after the row has changed, which
                        // raises both the Status and StatusName notifications.
                        this.Status = Convert.ToByte(isNewStatus);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [LoyaltySystem.UpdateStatusBase]", ELogStatus.Information);
                return false;
            }
        }

        /// <summary>
        /// Базовый метод - Удалить правило скидки из базы данных
        /// </summary>
        /// <returns>Возвращает результат работы команды по удалению объекта</returns>
        private bool RemoveBase()
        {
            try
            {
                string query = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    query = "DELETE FROM pricesrules WHERE id = :ID";
                }
                else
                {
                    query = "DELETE FROM [PricesRules] WHERE [ID] = @ID";
                }

                using (var provider = new QueryProvider())
                {
                    using (IDbCommand cm = provider.CreateCommand(query, CommandType.Text))
                    {
                        cm.AddParameter("ID", ID);

                        // Deleting an ID that no longer exists changes no rows and returns false.
                        int result = cm.ExecuteNonQuery();

                        return result > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [LoyaltySystem.RemoveBase]", ELogStatus.Information);
                return false;
            }
        }

        #endregion
    }
}
