using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.ComponentModel;

namespace LormeVan.BusinesLogic
{
	public class OperationHelper
	{
		#region Поля

		//Текущее состояние
		public DataTable dtCurrent;
		//Документ родителя в операции
		private string parentDoc = string.Empty;
		//Префикс в документе операции
		private string docPrefix = string.Empty;
		//Статус документа
		private EDocStatusType docStatus = EDocStatusType.NotDefined;
		//Контрагент в операции
		private int partnerId = 0;
		//Филиал в операции
		private int organizationId = 0;
		//Объект в операции
		private int objectId = 0;
		//Сотрудник в операции
		private int employeeId = 0;
		//Номер документа в операции
		public int DocNumber { get; private set; }
		//Тип операции
		private int operType = (int)ECodeOperationType.None;
		//Дата создания докумета
		DateTime created = DateTime.Now;
		//Кто создал документ
		private int createdUserId = 0;
		//Дата редактирования документа
		DateTime edited = DateTime.Now;
		//Кто редактировал документ
		private int editedUserId = 0;
		//Плановай дата документа
		private DateTime docInDate = DateTime.Now;
		//Примечание в документе
		private string docInNote = string.Empty;
		//Устройство с которого выполнена операция
		private string machineName = string.Empty;
		//GUID
		private string guid = string.Empty;

		#endregion

		#region Общие методы

		/// <summary>Конструктор</summary>
		public OperationHelper()
		{
			// Gets an empty operations table with the expected columns to fill.
			new MethodsOperations().GetDataTableOperations(ref dtCurrent);
		}
		/// <summary>Конструктор
		/// </summary>
		/// <param name="dtCurrent"></param>
		public OperationHelper(DataTable dtCurrent)
		{
			// Rows are added to the caller's table, which this helper shares.
			this.dtCurrent = dtCurrent;
		}
		/// <summary>Создать ссылку на родительский документы</summary>
		public OperationHelper WithParentDoc(int operType, string docPrefix, int parentDocNumber)
		{
			// Zero means there is no parent document, so any earlier link stays as it is.
			if (parentDocNumber == 0)
			{
				return this;
			}

			// The link has the form "type-prefix-number", for example "5-A-12".
			parentDoc = $"{operType}-{docPrefix}-{parentDocNumber}";
			return this;
		}
		/// <summary>Инициализация переменных и получение номера документа операции</summary>
		public OperationHelper Init(ECodeOperationType operType, OperationData opData, int docNumber = 0, EDocStatusType docStatus = EDocStatusType.NotDefined)
		{
			// A passed non-zero docNumber is kept as is, so editing an existing document reuses
			// its number; zero asks for the next number for this object and operation type.
			DocNumber = docNumber == 0 ? Operations.MaxDocNumber(opData.Object.ID, (int)operType) : docNumber;
			// A result of -1 from MaxDocNumber is stored as document number 0.
			DocNumber = DocNumber == -1 ? 0 : DocNumber;
			this.docStatus = docStatus;
			this.operType = (int)operType;
			this.docPrefix = opData.Object.DocPrefix;
			this.objectId = opData.Object.ID;
			this.created = opData.CurrentDocDate;
			this.edited = DateTime.Now;
			// Keeps the original creator when editing; otherwise the active user becomes the
			// creator.
			createdUserId = opData.CreatedUserID != 0 ? opData.CreatedUserID : CurrentSettings_v2.ActiveUser.ID;
			editedUserId = CurrentSettings_v2.ActiveUser.ID;
			this.docInDate = opData.DocInDate;
			this.docInNote = opData.DocInNote;
			organizationId = opData.Organization == null ? 0 : opData.Organization.ID;
			partnerId = opData.Partner == null ? 0 : opData.Partner.ID;
			employeeId = opData.Employee == null ? 0 : opData.Employee.ID;
			// An explicit machine name from the data takes priority over this computer's name.
			machineName = string.IsNullOrWhiteSpace(opData.MachineName) ? Environment.MachineName : opData.MachineName;
			this.guid = opData.GUID;

			return this;
		}
		/// <summary>Инициализация переменных и получение номера документа операции</summary>
		public OperationHelper Init(ECodeOperationType operType, int objectId = 0)
		{
			// This overload sets only number, object and machine; the other fields keep their
			// defaults or earlier values.
			DocNumber = Operations.MaxDocNumber(objectId, (int)operType);
			this.objectId = objectId;
			machineName = Environment.MachineName;
			return this;
		}
		/// <summary>Указать номер документа в примечании операции соотвествующий наряду заказа на производство</summary>
		public void SetParentDocOrder(OperationData opData)
		{
			// Without an order the parent link is left unchanged.
			if (opData.Order == null)
			{
				return;
			}

			//Формируем допольнительную ссылку на номер наряда при необходимости
			parentDoc = opData.Order.Table == null ? $"{nameof(Order)}-{opData.Object.DocPrefix}-{opData.Order.DocNumber}" : $"{nameof(Order)}-{opData.Object.DocPrefix}-{opData.Order.Table.ID}-{opData.Order.DocNumber}";
		}
		/// <summary>Сохранение операции</summary>
		public bool Save()
		{
			// All rows collected in dtCurrent are saved in one call.
			return Operations.NewOperation(dtCurrent);
		}
		/// <summary>Значения по умолчанию операции</summary>
		private void FillDefaultValues(out DataRow rowOp)
		{
			// Every column gets a value first so that a row whose column PreparingCommon or the
			// AddRow method does not set never goes into the table with DBNull.
			rowOp = dtCurrent.NewRow();
			rowOp["OperType"] = 0;
			rowOp["Total"] = 0;
			rowOp["OrganizationID"] = 0;
			rowOp["DocInNote"] = string.Empty;
			rowOp["ParentDoc"] = string.Empty;
			rowOp["PriceIn"] = 0;
			rowOp["PriceInNotEdit"] = 0;
			rowOp["PriceOut"] = 0;
			rowOp["PriceOutNotEdit"] = 0;
			rowOp["DocPrefix"] = string.Empty;
			rowOp["DocNumber"] = 0;
			rowOp["PartnerID"] = 0;
			rowOp["GoodID"] = 0;
			rowOp["ReferenceID"] = 0;
			rowOp["PrintName"] = string.Empty;
			rowOp["AttributeID"] = 0;
			rowOp["AttributeValue"] = string.Empty;
			rowOp["ObjectID"] = 0;
			rowOp["Quantity"] = 0; //Количество маленьких единиц товара в операции
			rowOp["Sign"] = 0;
			rowOp["Discount"] = 0; //Скидка
			rowOp["PriceFirstSupplier"] = 0;
			rowOp["VatInGroupID"] = 0;
			rowOp["VatInRate"] = 0;
			rowOp["VatIn"] = 0;
			rowOp["VatOutGroupID"] = 0;
			rowOp["VatOutRate"] = 0;
			rowOp["VatOut"] = 0;
			rowOp["RoundSum"] = 0;
			rowOp["CurrencyID"] = 1;
			rowOp["CurrencyValue"] = 1;
			rowOp["CreatedUserID"] = createdUserId;
			rowOp["CreatedDateTime"] = created;
			rowOp["EditedUserID"] = editedUserId;
			rowOp["EditedDateTime"] = edited;
			rowOp["EmployeeID"] = 0;
			// Stored as an ISO date string, so the time of day is dropped and the text reads the
			// same in every culture.
			rowOp["DocInDate"] = DateTime.Now.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
			rowOp["Note"] = string.Empty;
			rowOp["GUID"] = string.Empty;
			rowOp["MachineName"] = string.Empty;
			rowOp["Status"] = EDocStatusType.NotDefined;
			rowOp["IsShipped"] = true;
			rowOp["TaxSystem"] = 0;
		}
		/// <summary>Подготовка данных</summary>
		private void PreparingCommon(DataRow rowOp, Operation op)
		{
			//Установка знака операции
			op.Sign = GetSign.SignDoc(operType, 0, op.TypeID);

			rowOp["OperType"] = operType;
			rowOp["Total"] = op.GoodTotal;
			rowOp["OrganizationID"] = organizationId;
			rowOp["DocInNote"] = docInNote;
			rowOp["ParentDoc"] = parentDoc;
			rowOp["PriceIn"] = op.PriceIn;
			rowOp["PriceInNotEdit"] = op.PriceInNotEdit;
			rowOp["PriceOut"] = op.PriceOut;
			rowOp["PriceOutNotEdit"] = op.PriceOutNotEdit;
			rowOp["DocPrefix"] = docPrefix;
			rowOp["DocNumber"] = DocNumber;
			rowOp["PartnerID"] = partnerId;
			rowOp["GoodID"] = op.Good.ID;
			rowOp["ReferenceID"] = op.Good.RecipeID;
			rowOp["AttributeID"] = op.AttributeID;
			rowOp["ObjectID"] = objectId;
			rowOp["Quantity"] = op.Quantity;
			rowOp["Sign"] = op.Sign;
			rowOp["Discount"] = op.Discount;
			rowOp["PriceFirstSupplier"] = op.PriceFirstSupplier;
			rowOp["VatInGroupID"] = op.VatInGroup.ID;
			rowOp["VatInRate"] = op.VatInGroup.VatValue;
			rowOp["VatIn"] = op.VatIn;
			rowOp["VatOutGroupID"] = op.VatOutGroup.ID;
			rowOp["VatOutRate"] = op.VatOutGroup.VatValue;
			rowOp["VatOut"] = op.VatOut;
			rowOp["RoundSum"] = 0;
			rowOp["CurrencyID"] = op.CurrencyID;
			rowOp["CurrencyValue"] = op.CurrencyValue;
			rowOp["CreatedDateTime"] = created;
			rowOp["EditedDateTime"] = edited;
			rowOp["EmployeeID"] = employeeId;
			rowOp["DocInDate"] = docInDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
			rowOp["GUID"] = guid;
			rowOp["MachineName"] = machineName;
			rowOp["Status"] = docStatus;
			rowOp["IsShipped"] = op.IsShipped;
			rowOp["TaxSystem"] = op.TaxSystem;
		}
		/// <summary>Добавление обычной операции товара</summary>
		public void AddRow(Operation op, string note = "")
		{
			FillDefaultValues(out DataRow rowOp);
			//Подготовка общих полей операции
			PreparingCommon(rowOp, op);
			//Из операции
			rowOp["Note"] = string.IsNullOrWhiteSpace(note) ? op.Note.ToStringNull() : note;
			//Добавляем строку
			dtCurrent.Rows.Add(rowOp);
		}
		/// <summary>
		/// Adds a purchase row; same fields as AddRow except for the note priority.
		/// </summary>
		public void AddRowPurchase(Operation op, string note = "")
		{
			FillDefaultValues(out DataRow rowOp);
			//Подготовка общих полей операции
			PreparingCommon(rowOp, op);
			//Из операции значения
			rowOp["Note"] = string.IsNullOrWhiteSpace(op.Note) ? note : op.Note;
			//Добавляем строку
			dtCurrent.Rows.Add(rowOp);
		}
		/// <summary>
		/// Добавление операции по группе цен
		/// </summary>
		/// <param name="op">Товар последовательности</param>
		/// <param name="priceGroupId">ID группы цен</param>
		/// <param name="priceNotEdit">Не редактируемая цена. При передаче 'null' будет использоваться значение цены товара</param>
		/// <param name="price">Редактируемая цена. При передаче 'null' будет использоваться значение цены товара</param>
		/// <param name="note">Примечание в операции</param>
		public void AddRowPriceChange(Operation op, int priceGroupId, decimal? priceNotEdit = null, decimal? price = null, decimal? quantity = null, string note = "")
		{
			FillDefaultValues(out DataRow rowOp);
			//Подготовка общих полей операции
			PreparingCommon(rowOp, op);
			//Из операции
			rowOp["OperType"] = (int)ECodeOperationType.PriceChange;
			// A price change moves no stock and no money, so total and sign are zero while the
			// quantity is kept for reference.
			rowOp["Total"] = 0;
			rowOp["Quantity"] = quantity ?? op.Quantity;
			rowOp["Sign"] = 0;
			rowOp["Note"] = string.IsNullOrWhiteSpace(note) ? op.Note.ToStringNull() : note;
			//Изменение цен
			if (priceGroupId == (int)ESpecialPriceGroup.InPrice)
			{
				rowOp["PriceIn"] = price ?? op.PriceIn;
				rowOp["PriceInNotEdit"] = priceNotEdit ?? op.PriceInNotEdit;
				rowOp["PriceOut"] = 0;
				rowOp["PriceOutNotEdit"] = 0;
				rowOp["VatOut"] = 0;
			}
			else
			{
				rowOp["PriceIn"] = 0;
				rowOp["PriceInNotEdit"] = 0;
				rowOp["VatIn"] = 0;
				rowOp["PriceOut"] = price ?? op.PriceOut;
				rowOp["PriceOutNotEdit"] = priceNotEdit ?? op.PriceOutNotEdit;
			}
			//Добавляем строку
			dtCurrent.Rows.Add(rowOp);
		}
		/// <summary>Добавление операции продажи  товара в режиме клиент-сервер</summary>
		public void AddRowSale(Operation op, ref decimal roundSum, string note = "")
		{
			FillDefaultValues(out DataRow rowOp);
			//Подготовка общих полей операции
			PreparingCommon(rowOp, op);
			//Из операции
			if (op.Employee != null)
			{
				rowOp["EmployeeID"] = op.Employee.ID;
			}
			rowOp["Total"] = op.TotalPriceOut;
			rowOp["RoundSum"] = roundSum;
			// A goods-level organization overrides the document's one; 0 on the goods means "not
			// set".
			rowOp["OrganizationID"] = op.Good.Property.Organization == 0 ? organizationId : op.Good.Property.Organization;
			if (op.Set != null)
			{
				// Links the sale row to the reserve order set, for example "OrderReserve
				// code-A-15-3" for document 15 and set 3.
				rowOp["ParentDoc"] = $"{(int)ECodeOperationType.ReserveSale}-{docPrefix}-{op.Set.DocNumber}-{op.Set.ID}";
				rowOp["DocInNote"] = op.DisplayName;
			}
			rowOp["Note"] = string.IsNullOrWhiteSpace(note) ? op.Note.ToStringNull() : note;
			// The rounding amount is written only on the first sale row that receives it; zeroing
			// the caller's variable keeps later rows in the same receipt from repeating it.
			roundSum = 0;
			//Добавляем строку
			dtCurrent.Rows.Add(rowOp);

			// The caller keeps a reference to the added row so it can change it after the row is
			// in the table.
			op.SaleRow = rowOp;
		}
		/// <summary>Добавление операции возврата товара от клиента в режиме клиент-сервер</summary>
		public void AddRowRefundClient(Operation op, ref decimal roundSum, string note = "")
		{
			FillDefaultValues(out DataRow rowOp);
			//Подготовка общих полей операции
			PreparingCommon(rowOp, op);
			//Из операции
			if (op.Employee != null)
			{
				rowOp["EmployeeID"] = op.Employee.ID;
			}
			rowOp["Total"] = op.TotalPriceOut;
			rowOp["RoundSum"] = roundSum;
			rowOp["OrganizationID"] = op.Good.Property.Organization == 0 ? organizationId : op.Good.Property.Organization;
			if (op.Set != null)
			{
				rowOp["ParentDoc"] = $"{(int)ECodeOperationType.ReserveSale}-{docPrefix}-{op.Set.DocNumber}-{op.Set.ID}";
				rowOp["DocInNote"] = op.DisplayName;
			}
			rowOp["Note"] = string.IsNullOrWhiteSpace(note) ? op.Note.ToStringNull() : note;
			// Same as for sales: the rounding amount goes onto one row only, then the caller's
			// value is reset to zero.
			roundSum = 0;
			//Добавляем строку
			dtCurrent.Rows.Add(rowOp);

			op.SaleRow = rowOp;
		}
		/// <summary>Добавление операции выравнивания остатков</summary>
		public void AddRowInventory(Operation op, decimal quantity, string note = "", bool isFirstRow = true)
		{
			FillDefaultValues(out DataRow rowOp);
			//Подготовка общих полей операции
			PreparingCommon(rowOp, op);
			//Из операции
			op.Sign = isFirstRow ? GetSign.SignDoc(operType, 0, op.TypeID) : GetSign.SignDoc(operType, 2, op.TypeID);
			rowOp["Quantity"] = quantity;
			rowOp["Sign"] = op.Sign;
			rowOp["Note"] = string.IsNullOrWhiteSpace(note) ? op.Note.ToStringNull() : note;
			//Добавляем строку
			dtCurrent.Rows.Add(rowOp);
		}
		/// <summary> Добавление операции перемещения товара </summary>
		public void AddRowTransfer(Operation op, int objectId, string note = "", bool isFirstRow = true)
		{
			FillDefaultValues(out DataRow rowOp);
			//Подготовка общих полей операции
			PreparingCommon(rowOp, op);
			//Из операции
			operType = isFirstRow ? (int)ECodeOperationType.Transfer : (int)ECodeOperationType.TransferIn;
			// operType is a field, so after this call it stays at the transfer expenditure or
			// receipt code; every later AddRow on this helper, including PreparingCommon's
			// OperType and sign, uses that value until Init is called again.
			op.Sign = isFirstRow ? GetSign.SignDoc(operType, 0, op.TypeID) : GetSign.SignDoc(operType, 2, op.TypeID);
			rowOp["OperType"] = operType;
			rowOp["ObjectID"] = objectId;
			rowOp["Sign"] = op.Sign;
			rowOp["Note"] = string.IsNullOrWhiteSpace(note) ? op.Note.ToStringNull() : note;
			//Добавляем строку
			dtCurrent.Rows.Add(rowOp);
		}
		/// <summary>Добавление операции перекрой</summary>
		public void AddRowCutting(Operation op, string note = "", bool isSubOperation = false)
		{
			FillDefaultValues(out DataRow rowOp);
			//Подготовка общих полей операции
			PreparingCommon(rowOp, op);
			//Из операции
			op.Sign = isSubOperation ? GetSign.SignDoc(operType, 2, 1) : GetSign.SignDoc(operType, 0, 1);
			rowOp["Sign"] = op.Sign;
			rowOp["Note"] = string.IsNullOrWhiteSpace(note) ? op.Note.ToStringNull() : note;
			//Добавляем строку
			dtCurrent.Rows.Add(rowOp);
		}
		/// <summary>Добавление операции модификатора</summary>
		public void AddRowModifier(Operation op, ref decimal roundSum, Item item, string note = "")
		{
			FillDefaultValues(out DataRow rowOp);
			//Подготовка общих полей операции
			PreparingCommon(rowOp, op);
			//Из операции
			rowOp["Total"] = Math.Round(item.PriceOut * item.Quantity, 2, MidpointRounding.AwayFromZero);
			rowOp["OrganizationID"] = item.Good.Property.Organization == 0 ? organizationId : item.Good.Property.Organization;
			rowOp["PriceIn"] = item.Good.PriceIn;
			rowOp["PriceInNotEdit"] = item.Good.PriceIn;
			rowOp["PriceOut"] = Math.Round(item.PriceOut, 2, MidpointRounding.AwayFromZero);
			rowOp["PriceOutNotEdit"] = Math.Round(item.PriceOut, 2, MidpointRounding.AwayFromZero);
			rowOp["GoodID"] = item.Good.ID;
			rowOp["ReferenceID"] = item.Good.RecipeID;
			rowOp["AttributeID"] = 0;
			rowOp["Quantity"] = item.Quantity;
			// The sign follows the modifier goods type, not the parent operation's type.
			rowOp["Sign"] = GetSign.SignDoc(operType, 0, item.Good.TypeID);
			rowOp["RoundSum"] = roundSum;
			rowOp["Note"] = string.IsNullOrWhiteSpace(note) ? op.Note.ToStringNull() : note;
			// Resets the caller's rounding amount so it lands on exactly one modifier row.
			roundSum = 0;
			//Добавляем строку
			dtCurrent.Rows.Add(rowOp);
		}
		/// <summary>Добавление операции произведенного товара </summary>
		public void AddRowProduction(Operation op, EGoodType eTypeID = EGoodType.GoodBase, string note = "")
		{
			FillDefaultValues(out DataRow rowOp);
			//Подготовка данных
			PreparingCommon(rowOp, op);
			//Из операции
			operType = (int)ECodeOperationType.Production;
			rowOp["OperType"] = operType;
			op.Sign = GetSign.SignDoc(operType, 0, (int)eTypeID);
			rowOp["Sign"] = op.Sign;
			rowOp["Note"] = string.IsNullOrWhiteSpace(note) ? op.Note.ToStringNull() : note;
			//Добавляем строку
			dtCurrent.Rows.Add(rowOp);
		}
		#endregion
	}

	/// <summary>
	/// Аргументы для события в Заказах
	/// </summary>
	public class OrderEventArgs
	{
		/// <summary>
		/// Статус заказа до изменения
		/// </summary>
		public EOrderStatus BeforeOrderStatus { get; }
		/// <summary>
		/// Статус заказа после принятия изменений
		/// </summary>
		public EOrderStatus AfterOrderStatus { get; }


		/// <summary>
		/// Captures the order status before and after a change.
		/// </summary>
		public OrderEventArgs(EOrderStatus beforeOrderStatus, EOrderStatus afterOrderStatus)
		{
			this.BeforeOrderStatus = beforeOrderStatus;
			this.AfterOrderStatus = afterOrderStatus;
		}

		public OrderEventArgs() { }

	}

	/// <summary>
	/// Аргументы для событий операций
	/// </summary>
	public class OperationEventArgs
	{
		/// <summary>
		/// Ответ от внешней программы
		/// </summary>
		public string Response { get; }
		/// <summary>
		/// Код ответа внешней программы
		/// </summary>
		public int ResponseCode { get; }
		/// <summary>
		/// Было взаимодействие с внешней программой
		/// </summary>
		public bool IsResult { get; set; } = false;
		/// <summary>
		/// Сумма по заказу
		/// </summary>
		public decimal Sum { get; }
		/// <summary>
		/// Специальное изображение
		/// </summary>
		public Bitmap SpecialImage { get; }

		/// <summary>
		/// Each constructor fills only its own group; other properties keep default values, such as
		/// null, 0 or false.
		/// </summary>
		public OperationEventArgs(string response, int responseCode)
		{
			Response = response;
			ResponseCode = responseCode;
		}

		public OperationEventArgs(decimal sum)
		{
			Sum = sum;
		}

		public OperationEventArgs(Bitmap image)
		{
			this.SpecialImage = image;
		}

		public OperationEventArgs() { }
	}
}
