/*
 * Models a business partner record whose persisted values sit in a value-type snapshot
 * (DictionaryStruct), mirrored in the shared in-memory TeltaRexData.Partners list. GetAllBase
 * fills that list, and Add and Remove keep it in step with the database. Edits follow a snapshot
 * protocol: BeginEdit copies currentData into backupData, CancelEdit restores it and EndEdit
 * discards it, while Update and ChangeProperties read backupData to log old values and detect
 * removed properties. Each private database helper chooses between the PostgreSQL and SQL Server
 * statement from CurrentSettings_v2.DatabaseType, catches every exception, logs it and returns
 * false, zero or null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Data;
using System.ComponentModel.DataAnnotations;
using LormeVan.Resources;

namespace LormeVan.BusinesLogic
{
	/// <summary>
	/// Instances sort by DisplayName through CompareTo, and ToString returns DisplayName, so bound
	/// lists show and order partners by name.
	/// </summary>
	public class Partner_v3 : IDictionary_v2, ICloneable, INotifyPropertyChanged, IComparable
	{
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Passed only to the shared Dictionarу helpers for the max code and the status update; the
		/// SQL written in this class names the partners table directly.
		/// </summary>
		private const string TableName = "Partners";
		/// <summary>
		/// Every persisted property reads and writes this struct, so assigning it whole, as
		/// CancelEdit does, replaces all persisted values at once.
		/// </summary>
		private DictionaryStruct currentData;
		/// <summary>
		/// Filled by BeginEdit; until then, and again after EndEdit, it is a default struct with
		/// null strings and lists, which both Update's change log and ChangeProperties' deletion
		/// pass depend on.
		/// </summary>
		private DictionaryStruct backupData;
		/// <summary>
		/// True from BeginEdit until EndEdit or CancelEdit; while it is set a second BeginEdit does
		/// nothing, so the first snapshot is kept.
		/// </summary>
		private bool inTxn = false;

		/// <summary>
		/// Zero until InsertBase stores the generated key; Get, RemoveBase, UpdateBase and every
		/// per-partner query key on this value.
		/// </summary>
		public int ID
		{
			get { return this.currentData.id; }
			set { this.currentData.id = value; }
		}

		/// <summary>
		/// FindMulti matches this by exact text, and Add fills it from GetMaxCode when it is blank.
		/// </summary>
		[Display(Name = "Код")]
		public String Code
		{
			get { return this.currentData.code; }
			set { this.currentData.code = value; }
		}

		public int CodeNumber
		{
			// Computed on every read from Code through ConvertString.ToInt; it has no storage of
			// its own and is never written to the database.
			get { return ConvertString.ToInt(this.Code, isZeroed: true); }
		}

		[Display(Name = "Имя")]
		public String DisplayName
		{
			get { return this.currentData.displayName; }
			// Setting the display name also overwrites the print name, so a custom PrintName must
			// be assigned after DisplayName; GetAllBase's initializer lists them in that order.
			set
			{
				this.currentData.displayName = value;
				this.currentData.printName = value;
			}
		}

		[Display(Name = "Имя для печати")]
		public String PrintName
		{
			get { return this.currentData.printName; }
			set { this.currentData.printName = value; }
		}

		[Display(Name = "Физический адрес")]
		public String Address
		{
			get { return this.currentData.address; }
			set { this.currentData.address = value; }
		}

		[Display(Name = "Юридический адрес")]
		public String AddressBusiness
		{
			get { return this.currentData.addressBusiness; }
			set { this.currentData.addressBusiness = value; }
		}

		[Display(Name = "Индивидуальный номер организации (ИНН)")]
		public String IdentityNumber
		{
			get { return this.currentData.identityNumber; }
			set { this.currentData.identityNumber = value; }
		}

		[Display(Name = "Налоговый номер (КПП)")]
		public String TaxNumber
		{
			get { return this.currentData.taxNumber; }
			set { this.currentData.taxNumber = value; }
		}

		[Display(Name = "Регистрационный номер (ОГРН)")]
		public String RegistrationNumber
		{
			get { return this.currentData.registrationNumber; }
			set { this.currentData.registrationNumber = value; }
		}

		[Display(Name = "Уникальный код")]
		public String UniqueCode
		{
			get { return this.currentData.uniqueCode; }
			set { this.currentData.uniqueCode = value; }
		}

		[Display(Name = "Материально ответственное лицо")]
		public String ResponsiblePerson
		{
			get { return this.currentData.responsiblePerson; }
			set { this.currentData.responsiblePerson = value; }
		}

		[Display(Name = "Директор")]
		public String Director
		{
			get { return this.currentData.director; }
			set { this.currentData.director = value; }
		}

		[Display(Name = "Бухгалтер")]
		public String Accountant
		{
			get { return this.currentData.accountant; }
			set { this.currentData.accountant = value; }
		}

		[Display(Name = "Телефон")]
		public String Phone
		{
			get { return this.currentData.phone; }
			set { this.currentData.phone = value; }
		}

		[Display(Name = "Email")]
		public String Email
		{
			get { return this.currentData.email; }
			set { this.currentData.email = value; }
		}

		[Display(Name = "Карта №")]
		public String CardNumber
		{
			get { return this.currentData.cardNumber; }
			set { this.currentData.cardNumber = value; }
		}

		[Display(Name = "Имя банка")]
		public String BankName
		{
			get { return this.currentData.bankName; }
			set { this.currentData.bankName = value; }
		}

		[Display(Name = "Код банка (БИК)")]
		public String BankCode
		{
			get { return this.currentData.bankCode; }
			set { this.currentData.bankCode = value; }
		}

		[Display(Name = "Адрес банка")]
		public String BankAddress
		{
			get { return this.currentData.bankAddress; }
			set { this.currentData.bankAddress = value; }
		}

		[Display(Name = "SWIFT")]
		public String BankSWIFT
		{
			get { return this.currentData.bankSWIFT; }
			set { this.currentData.bankSWIFT = value; }
		}

		[Display(Name = "Рассчетный счет")]
		public String BankAccount
		{
			get { return this.currentData.bankAccount; }
			set { this.currentData.bankAccount = value; }
		}

		[Display(Name = "Корреспонденсткий счет")]
		public String BankAccount2
		{
			get { return this.currentData.bankAccount2; }
			set { this.currentData.bankAccount2 = value; }
		}

		[Display(Name = "ОКПД")]
		public String ClassifierCode
		{
			get { return this.currentData.classifierCode; }
			set { this.currentData.classifierCode = value; }
		}

		[Display(Name = "ОКПО")]
		public String PublicCode
		{
			get { return this.currentData.publicCode; }
			set { this.currentData.publicCode = value; }
		}

		[Display(Name = "КБЕ")]
		public String RecipientCode
		{
			get { return this.currentData.recipientCode; }
			set { this.currentData.recipientCode = value; }
		}

		[Display(Name = "Скидка")]
		public decimal Discount
		{
			get { return this.currentData.discount; }
			set { this.currentData.discount = value; }
		}

		[Display(Name = "Группа НДС")]
		public Int32 VatGroupID
		{
			get { return this.currentData.vatGroupID; }
			set { this.currentData.vatGroupID = value; }
		}

		[Display(Name = "Тип (ID)")]
		public Int32 TypeID
		{
			get { return this.currentData.typeId; }
			set { this.currentData.typeId = value; }
		}

		[Display(Name = "Ценовая группа (ID)")]
		public Int32 PriceGroupID
		{
			get { return this.currentData.priceGroupId; }
			set { this.currentData.priceGroupId = value; }
		}

		[Display(Name = "Дата рождения")]
		public DateTime Birthday
		{
			get { return this.currentData.birthday; }
			set { this.currentData.birthday = value; }
		}

		[Display(Name = "Примечание")]
		public String Note
		{
			get { return this.currentData.note; }
			set { this.currentData.note = value; }
		}

		[Display(Name = "В чёрном списке (bool)")]
		public bool Blacklisted
		{
			// Written as a byte 0 or 1 by InsertBase and UpdateBase; a NULL column reads back as
			// false.
			get { return this.currentData.blacklisted; }
			set { this.currentData.blacklisted = value; }
		}

		[Display(Name = "Группа (ID)")]
		public Int32 GroupID
		{
			get { return this.currentData.groupId; }
			set { this.currentData.groupId = value; }
		}

		[Display(Name = "Статус")]
		public int Status
		{
			get { return this.currentData.status; }
			set { this.currentData.status = value; }
		}

		[Display(Name = "Контакты")]
		public BindingList<PartnerContact> Contacts
		{
			get { return this.currentData.contacts; }
			set { this.currentData.contacts = value; }
		}

		[Display(Name = "Свойства")]
		public BindingList<PartnerProperty> Properties
		{
			get { return this.currentData.properties; }
			set { this.currentData.properties = value; }
		}

		/// <summary>
		/// Вернуть объект НДС
		/// </summary>
		public VAT VAT
		{
			get
			{
				// если выбрано значение без НДС, то вернуть сразу объект
				if (this.VatGroupID.Equals(0))
				{
					return new VAT { ID = 0, DisplayName = Lang.НеУказана };
				}

				// Any other group is looked up in the in-memory TeltaRexData.VATs list; an ID
				// missing from it falls through to the same 'not specified' object with ID 0, so
				// the property never returns null.
				VAT _VAT = TeltaRexData.VATs.FirstOrDefault(v => v.ID == VatGroupID);
				if (_VAT != null)
				{
					return _VAT;
				}

				return new VAT { ID = 0, DisplayName = Lang.НеУказана };
			}
		}

		/// <summary>
		/// Partner ID 1 counts as the service record, and Remove refuses to delete it.
		/// </summary>
		public bool IsService => ID == 1;
		/// <summary>
		/// This flag and the bonus and prepayment amounts below live only in memory: InsertBase and
		/// UpdateBase never write them and GetAllBase never reads them.
		/// </summary>
		public bool IsChecked { get; set; } = false;

		public bool IsDefaultClient { get; set; } = false;

		public decimal Bonuses { get; set; } = 0;
		public decimal BonusesAfter { get; set; } = 0;
		/// <summary>
		/// BonusesToChange and PrepaymentsToChange are the deltas that ChangeBonuses and
		/// ChangePrepayments write; a zero delta makes those methods return true without a database
		/// call.
		/// </summary>
		public decimal BonusesToChange { get; set; } = 0;
		public decimal Prepayments { get; set; } = 0;
		public decimal PrepaymentsToChange { get; set; } = 0;

		/// <summary>
		/// A null argument puts this instance after it (returns 1). Any other object is cast to
		/// IDictionary_v2, so an unrelated type throws InvalidCastException; names compare with
		/// String.CompareTo, which is culture-sensitive.
		/// </summary>
		public int CompareTo(object other)
		{
			if (other == null)
			{
				return 1;
			}

			return this.DisplayName.CompareTo(((IDictionary_v2)other).DisplayName);
		}

		/// <summary>
		/// The snapshot is taken by cloning the object and keeping its struct. Strings and scalars
		/// are copied, but Contacts and Properties in the snapshot are the same list instances as
		/// in currentData, so CancelEdit restores the list references, not the list contents.
		/// </summary>
		public void BeginEdit()
		{
			if (!this.inTxn)
			{
				Partner_v3 cs = (Partner_v3)this.Clone();
				this.backupData = cs.currentData;
				this.inTxn = true;
			}
		}

		/// <summary>
		/// Puts a separate copy of the current properties list into backupData so ChangeProperties
		/// can tell which entries were deleted; only the list is new, the items are shared. It does
		/// not set inTxn, and a null Properties makes ToList throw ArgumentNullException.
		/// </summary>
		public void BeginEditProperties()
		{
			this.backupData.properties = new BindingList<PartnerProperty>(Properties.ToList());
		}

		/// <summary>
		/// Outside an edit this does nothing; inside one, the struct assignment replaces every
		/// field of currentData with the snapshot, ID included.
		/// </summary>
		public void CancelEdit()
		{
			if (this.inTxn)
			{
				this.currentData = this.backupData;
				this.inTxn = false;
			}
		}

		/// <summary>
		/// Resets backupData to a default struct, so a later Update logs empty old values and
		/// ChangeProperties skips its deletion pass until the next snapshot.
		/// </summary>
		public void EndEdit()
		{
			if (this.inTxn)
			{
				this.backupData = new DictionaryStruct();
				this.inTxn = false;
			}
		}

		/// <summary>
		/// Strings start as empty rather than null, which lets CompareTo, the lowercase name
		/// comparison in FindMulti and the insert parameters work on a new partner. priceGroupId 2,
		/// groupId 1 and status 1 are the starting IDs, vatGroupID and typeId stay 0, and Contacts
		/// and Properties stay null.
		/// </summary>
		public Partner_v3() 
		{
			this.currentData.id = 0;
			this.currentData.code = String.Empty;
			this.currentData.displayName = String.Empty;
			this.currentData.printName = String.Empty;
			this.currentData.address = String.Empty;
			this.currentData.addressBusiness = String.Empty;
			this.currentData.identityNumber = String.Empty;
			this.currentData.taxNumber = String.Empty;
			this.currentData.registrationNumber = String.Empty;
			this.currentData.uniqueCode = String.Empty;
			this.currentData.responsiblePerson = String.Empty;
			this.currentData.director = String.Empty;
			this.currentData.accountant = String.Empty;
			this.currentData.phone = String.Empty;
			this.currentData.email = String.Empty;
			this.currentData.cardNumber = String.Empty;
			this.currentData.bankName = String.Empty;
			this.currentData.bankCode = String.Empty;
			this.currentData.bankAddress = String.Empty;
			this.currentData.bankSWIFT = String.Empty;
			this.currentData.bankAccount = String.Empty;
			this.currentData.bankAccount2 = String.Empty;
			this.currentData.classifierCode = String.Empty;
			this.currentData.publicCode = String.Empty;
			this.currentData.recipientCode = String.Empty;
			this.currentData.priceGroupId = 2;
			// A fixed default birthday is stored because DateTime cannot be null and InsertBase
			// always sends the column.
			this.currentData.birthday = new DateTime(1900, 1, 1);
			this.currentData.note = String.Empty;
			this.currentData.groupId = 1;
			this.currentData.status = 1;
		}

		/// <summary>
		/// Взять информацию о всех начавшихся и не закрытых документах по указанному контрагенту
		/// </summary>
		/// <param name="dateTimeStart">Дата и время начала поиска</param>
		/// <param name="dateTimeEnd">Дата и время конца поиска</param>
		/// <param name="isDtStart">бул дата старта включена ли в поиск </param>
		/// <param name="isDtEnd">бул дата конца включена ли в поиск</param>
		public List<PartnersDocuments> GetPartnerDoc(DateTime dateTimeStart, DateTime dateTimeEnd, bool isDtStart, bool isDtEnd)
		{
			// The result is an empty list when no document matches and null when the query fails.
			return this.GetPartnerDocBase(dateTimeStart, dateTimeEnd, isDtStart, isDtEnd);
		}

		public string GetLastSale()
		{
			// The text is empty when the partner has no sales and null on a database error.
			return this.GetLastSaleBase();
		}

		public override String ToString()
		{
			return this.DisplayName;
		}

		/// <summary>
		/// The code comes from the shared Dictionarу.GetMaxCodeBase_v2 helper for the partners
		/// table; Add calls this only when Code is blank.
		/// </summary>
		public string GetMaxCode()
		{
			return Dictionarу.GetMaxCodeBase_v2(TableName, 0);
		}

		/// <summary>
		/// Найти по указанному тексту
		/// </summary>
		/// <param name="textSearch">Текст для поиска</param>
		/// <param name="partner">Найденный контрагент</param>
		/// <param name="isSimpleSearch">бул простой поиск по телефону и по номеру карты</param>
		public static bool FindMulti(String textSearch, out Partner_v3 partner, bool isSimpleSearch = false)
		{
			// partner is null whenever the method returns false, including for blank or whitespace
			// input.
			partner = null;
			if (String.IsNullOrWhiteSpace(textSearch))
			{
				return false;
			}

			// The fields are tried in array order and the first partner found ends the search, so
			// in full mode a code match wins over a card, phone, tax-number, name or unique-code
			// match. Partners whose Status is not above EDictionaryStatus.Hidden are skipped for
			// every field.
			string[] searchTerms;
			if (isSimpleSearch)
			{
				searchTerms = new string[] { nameof(Phone), nameof(CardNumber) };
			}
			else
			{
				searchTerms = new string[] { nameof(Code), nameof(CardNumber), nameof(Phone), nameof(IdentityNumber), nameof(DisplayName), nameof(UniqueCode) };
			}

			foreach (var prop in searchTerms)
			{
				switch (prop)
				{
					case nameof(Code):
						partner = TeltaRexData.Partners.FirstOrDefault(u => u.Status > (int)EDictionaryStatus.Hidden && u.Code == textSearch);
						break;

					case nameof(CardNumber):

						// Card text wrapped in ';' and '?' or in 'ж' and ',' loses those wrapper
						// characters; TrimStart and TrimEnd drop every repeat, so ';;123??'
						// becomes '123'. The trimmed text replaces textSearch, so the Phone,
						// IdentityNumber, DisplayName and UniqueCode checks that follow also see
						// it.
						if (textSearch.StartsWith(";") && textSearch.EndsWith("?"))
						{
							textSearch = textSearch.TrimStart(';').TrimEnd('?');
						}
						else
							if (textSearch.StartsWith("ж") && textSearch.EndsWith(","))
						{
							textSearch = textSearch.TrimStart('ж').TrimEnd(',');
						}

						partner = TeltaRexData.Partners.FirstOrDefault(u => u.Status > (int)EDictionaryStatus.Hidden && u.CardNumber == textSearch);
						break;

					case nameof(Phone):
						partner = TeltaRexData.Partners.FirstOrDefault(u => u.Status > (int)EDictionaryStatus.Hidden && u.Phone == textSearch);
						break;

					case nameof(IdentityNumber):
						partner = TeltaRexData.Partners.FirstOrDefault(u => u.Status > (int)EDictionaryStatus.Hidden && u.IdentityNumber == textSearch);
						break;

					case nameof(DisplayName):
						// Only the name match ignores case, by lowering both sides; every other
						// field must match exactly.
						partner = TeltaRexData.Partners.FirstOrDefault(u => u.Status > (int)EDictionaryStatus.Hidden && u.DisplayName.ToLower() == textSearch.ToLower());
						break;

					case nameof(UniqueCode):
						partner = TeltaRexData.Partners.FirstOrDefault(u => u.Status > (int)EDictionaryStatus.Hidden && u.UniqueCode == textSearch);
						break;
				}


				if (partner != null)
				{
					return true;
				}
			}

			return false;

		}

		/// <summary>
		/// Скопировать
		/// </summary>
		public void Copy()
		{
			// Clears the identifying fields of a copied partner: a later Add then draws a fresh
			// code from GetMaxCode because Code is blank, and the default-client flag is not
			// carried over.
			this.Code = String.Empty;
			this.CardNumber = String.Empty;
			this.IsDefaultClient = false;
		}

		/// <summary>
		/// Взять из базы данных список всех объектов
		/// </summary>
		public static bool GetAll()
		{
			// A throwaway instance exists only to call the private GetAllBase, which replaces the
			// contents of the shared partner list.
			return new Partner_v3().GetAllBase();
		}

		/// <summary>
		/// Взять из списка в памяти объект
		/// </summary>
		public Partner_v3 Get()
		{
			// Looks up the shared list by ID and falls back to this instance when no partner with
			// that ID is loaded, so the result is never null.
			return TeltaRexData.Partners.FirstOrDefault(t => t.ID == this.ID) ?? this;
		}

		/// <summary>
		/// Взять сумму долга
		/// </summary>
		/// <param name="textInfo">Описание для UI</param>
		public decimal GetDebt(int typeOperation, out string textInfo)
		{
			textInfo = String.Empty;
			// Only supplier operations are handled: a refund to the supplier is mapped to Purchase
			// so both run the same debt query, and every other operation type returns 0 with an
			// empty textInfo. A positive debt is formatted into the message; zero or a negative
			// value selects the 'no debt' message.
			switch ((ECodeOperationType)typeOperation)
			{
				// долг перед поставщиком при чтении в документе
				case ECodeOperationType.Purchase:
				case ECodeOperationType.RefundSupplier:
					typeOperation = (typeOperation == (int)ECodeOperationType.RefundSupplier) ? (int)ECodeOperationType.Purchase : typeOperation;
					decimal debt = GetDebtBase(typeOperation);
					textInfo = debt > 0 ? String.Format(Lang.ЗадолженностьПередПоставщиком, debt) : Lang.ОтсутствуетЗадолженностьПередПоставщиком;
					return debt;

				default:
					break;
			}
			return 0M;
		}

		public decimal GetKredit()
		{
			// Returns the client balance computed by GetCreditBase, or 0 when that query fails.
			return this.GetCreditBase();
		}

		public static DataTable GetBonuses_old()
		{
			// Returns the per-partner bonus totals, or null when the query fails.
			return new Partner_v3().GetBonusesBase_old();
		}

		public bool Add()
		{
			// The localized directory name becomes the change source shown in brackets in the log
			// line.
			return this.Add(Lang.Справочник);
		}

		public bool Add(string changeFrom)
		{
			// A blank Code is filled before the insert. Order matters after it: InsertBase sets
			// ID, and ChangeContacts and ChangeProperties copy that ID into new child rows, so
			// they must run afterwards.
			Code = (String.IsNullOrWhiteSpace(Code)) ? GetMaxCode() : Code;
			if (!this.InsertBase())
			{
				AppLogs.MessageLog(Lang.СозданиеПартнёраЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных, ELogStatus.Warning, activeMessage: false);
				return false;
			}

			this.ChangeContacts();
			this.ChangeProperties();

			// The default-client setting is written only for partners of client type, and only
			// after the row itself has been saved.
			if (this.IsDefaultClient && TypeID == (int)EPartnerType.Client)
			{
				Configuration_v2.AddUpdate(CurrentSettingNames_v2.DefaultClient, ID.ToString(), 0, false);
			}

			// The partner joins the in-memory list only after the database insert has succeeded.
			TeltaRexData.Partners.Add(this);

			ApplicationLog.AddRecord("[" + changeFrom + "]" + String.Format(Lang.СозданПартнёр, this.DisplayName), ELogStatus.Information);
			return true;
		}

		/// <summary>
		/// Each contact flagged by ChangedType goes to the matching data call: an added one first
		/// receives this partner's ID and is inserted, a changed one is updated, a deleted one
		/// removed. Contacts without a ChangedType are left alone.
		/// </summary>
		private void ChangeContacts()
		{
			if (this.Contacts == null)
			{
				return;
			}

			List<PartnerContact> contacts = Contacts.Where(c => c.ChangedType.HasValue).ToList();
			if (contacts == null)
			{
				return;
			}

			foreach (var item in contacts)
			{
				if (item.ChangedType.HasValue)
				{
					switch (item.ChangedType)
					{
						case ListChangedType.ItemAdded:
							item.PartnerID = this.ID;
							item.Add();
							break;

						case ListChangedType.ItemChanged:
							item.Update();
							break;

						case ListChangedType.ItemDeleted:
							item.Remove();
							break;
					}
				}
			}
		}

		private void ChangeProperties()
		{
			if (this.Properties == null)
			{
				return;
			}

			// First pass: a property present in the backupData snapshot but missing by ID from the
			// current list is removed through the snapshot item. Example: snapshot IDs 5 and 7
			// with only 7 left in the list removes property 5. The pass runs only after
			// BeginEditProperties or BeginEdit has filled backupData.properties.
			if (this.backupData.properties != null)
			{
				foreach (var original in this.backupData.properties)
				{
					var newItem = Properties.FirstOrDefault(b => b.ID == original.ID);
					if (newItem == null)
					{
						original.Remove();
					}
				}
			}

			// Second pass: items still in the list with a ChangedType are inserted under this
			// partner's ID, updated or removed, the same way ChangeContacts handles contacts.
			List<PartnerProperty> properties = Properties.Where(c => c.ChangedType.HasValue).ToList();
			if (properties == null)
			{
				return;
			}

			foreach (var item in properties)
			{
				if (item.ChangedType.HasValue)
				{
					switch (item.ChangedType)
					{
						case ListChangedType.ItemAdded:
							item.PartnerID = this.ID;
							item.Add();
							break;

						case ListChangedType.ItemChanged:
							item.Update();
							break;

						case ListChangedType.ItemDeleted:
						{
							item.Remove();
						}
						break;
					}
				}
			}
		}

		public bool Update()
		{
			// Logs with a fixed change-source string.
			return this.Update("Справочник");
		}

		public bool Update(string changeFrom)
		{
			// If the UPDATE changes no row or fails, contacts, properties and the default-client
			// setting are not touched and false is returned.
			if (!this.UpdateBase())
			{
				AppLogs.MessageLog(Lang.ОбновлениеДанныхПоПартнёруЗавершилосьНеУспешноВозможнаПроблемаСДоступомКБазеДанных, ELogStatus.Warning, activeMessage: false);
				return false;
			}

			this.ChangeContacts();
			this.ChangeProperties();

			if (this.IsDefaultClient && TypeID == (int)EPartnerType.Client)
			{
				Configuration_v2.AddUpdate(CurrentSettingNames_v2.DefaultClient, ID.ToString(), 0, false);
			}


			// лог изменений
			StringBuilder sb = new StringBuilder();

			sb.AppendLine(Lang.ДанныеДоРедакции);

			// The 'before editing' dump lists every field of backupData by reflection, as name and
			// quoted value; these are pre-edit values only when BeginEdit ran and EndEdit has not
			// yet cleared the snapshot. Null fields print as empty quotes, and the two lists print
			// their type name.
			foreach (var field in this.backupData.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
			{
				sb.Append(field.Name);
				sb.Append(": \"");
				sb.Append(field.GetValue(this.backupData)?.ToString());
				sb.AppendLine("\" ");
			}

			ApplicationLog.AddRecord("[" + changeFrom + "] " + String.Format(Lang.РедакцияПартнёра, this.DisplayName), ELogStatus.Information);
			// The edit notice and the field dump are written as two separate log records.
			ApplicationLog.AddRecord(sb.ToString(), ELogStatus.Information);
			return true;
		}

		public bool UpdateStatus()
		{
			// Writes only the Status column through the shared Dictionarу helper; any other
			// unsaved change on this object stays unsaved.
			return Dictionarу.UpdateStatusBase_v2(TableName, ID, Status);
		}

		public bool UpdateDiscount(decimal discount, int groupId = 0)
		{
			// A bulk update, not limited to this partner: groupId 0 sets the discount for every
			// partner, while a positive groupId sets it for that group only.
			return this.UpdateDiscountBase(discount, groupId);
		}

		public bool UpdateType(int typeId, int groupId = 0)
		{
			// A bulk update like UpdateDiscount: groupId 0 sets the type of every partner, a
			// positive groupId only of that group.
			return this.UpdateTypeBase(typeId, groupId);
		}

		public bool ChangeBonuses(string transaction = "", int objectId = 0)
		{
			// Otherwise a bonus entry of BonusesToChange for this partner is inserted, tied to
			// objectId and the caller's transaction string.
			if (BonusesToChange == 0)
			{
				return true;
			}

			return new BonusSystem().InsertBase(ID, BonusesToChange, objectId, Lang.АвтоматическоеИзменениеБонусов, transaction);
		}

		public bool ChangePrepayments(string transaction = "")
		{
			if (this.PrepaymentsToChange == 0)
			{
				return true;
			}

			// The delta is recorded as a new Prepayment row for this partner; the in-memory
			// Prepayments amount is not changed here.
			var prepayment = new Prepayment()
			{
				PartnerID = ID,
				Sum = PrepaymentsToChange,
				Transaction = transaction,
				Note = "Изменение предоплаты через правило лояльности"
			};

			return prepayment.Add();
		}

		public bool Remove()
		{
			// не удалять служебные строки
			if (this.IsService)
			{
				AppLogs.MessageLog(Lang.НельзяУдалитьСлужебногоПартнёра, ELogStatus.Information, activeMessage: false);
				return false;
			}

			// не удалять клиент по умолчанию
			if (Configuration_v2.GetInt(CurrentSettingNames_v2.DefaultClient) == ID)
			{
				AppLogs.MessageLog(Lang.НельзяУдалитьПартнёраОтмеченногоКакКлиентПоУмолчанию, ELogStatus.Information, activeMessage: false);
				return false;
			}

			// RemoveBase deletes only when no order or operation refers to the partner, so zero
			// affected rows is reported as the partner being in use.
			if (!this.RemoveBase())
			{
				AppLogs.MessageLog(Lang.ПартнёрУчаствуетВОперацияхУдалениеНеВозможно, ELogStatus.Warning, activeMessage: false);
				return false;
			}

			// After a successful delete the partner's bonuses are removed and the object leaves
			// both the list view and OriginalList.
			LormeVan.BusinesLogic.Bonuses.RemoveBonuses(ID);
			TeltaRexData.Partners.Remove(this);
			TeltaRexData.Partners.OriginalList.Remove(this);

			ApplicationLog.AddRecord(string.Format(Lang.ПартнёрУдален, this.DisplayName), ELogStatus.Information);

			return true;
		}

		public object Clone()
		{
			// MemberwiseClone copies the struct fields and flags, but the clone shares the
			// Contacts and Properties lists and the PropertyChanged subscribers with this
			// instance.
			return this.MemberwiseClone();
		}

		protected void RaisePropertyChanged(string propertyName)
		{
			// The event is raised only when there is at least one subscriber.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}


		/// <summary>
		/// Returns how many more units are needed to reach the next multiple of EveryQuantity.
		/// Example: 7 sold with EveryQuantity 3 gives 7 - 6 = 1 above the multiple, so 3 - 1 = 2
		/// remain; exactly 6 sold gives 3, a full step, not 0. An EveryQuantity of 0 makes the
		/// decimal division throw DivideByZeroException; Filter is passed on as the period.
		/// </summary>
		public decimal GetRemnantQuantity(int GoodID, decimal EveryQuantity, string Filter = "Month")
		{
			decimal Quantity = this.GetSaleGoodQuantityBase(GoodID, Filter);
			decimal QuantityMod = Math.Floor(Quantity / EveryQuantity) * EveryQuantity;
			QuantityMod = Quantity - QuantityMod;
			QuantityMod = EveryQuantity - QuantityMod;
			return QuantityMod;
		}

		public decimal GetTurnover(int type = 0)
		{
			// type picks the EPeriodType window in GetTurnoverBase; values outside the three
			// handled periods add no date filter and sum all sale payments.
			return this.GetTurnoverBase(type);
		}



		/// <summary>
		/// Методы для работы с локальной базой данных
		/// </summary>
		#region Database

		private bool GetAllBase()
		{
			try
			{
				const string vSQLText = "SELECT id, code, displayname, printname, address, addressbusiness, identitynumber, taxnumber, registrationnumber, uniquecode, responsibleperson, director, accountant, phone, email, cardnumber, bankname, bankcode, bankaddress, bankswift, bankaccount, bankaccount2, classifiercode, publiccode, recipientcode, discount, vatgroupid, typeid, pricegroupid, note, groupid, birthday, COALESCE(blacklisted, 0) AS blacklisted, status FROM partners";
				using (var provider = new QueryProvider())
				using (var command = provider.CreateCommand(vSQLText))
				{
					var dataReader = command.ExecuteReader();
					// The first row is read before the lists are cleared, so an empty table
					// returns false and leaves the partners already in memory in place.
					if (!dataReader.Read())
					{
						return false;
					}

					// Column ordinals are resolved once, before the loop, and reused for every
					// row.
					int oID = dataReader.GetOrdinal("ID");
					int oCode = dataReader.GetOrdinal("Code");
					int oDisplayName = dataReader.GetOrdinal("DisplayName");
					int oPrintName = dataReader.GetOrdinal("PrintName");
					int oAddress = dataReader.GetOrdinal("Address");
					int oAddressBusiness = dataReader.GetOrdinal("AddressBusiness");
					int oIdentityNumber = dataReader.GetOrdinal("IdentityNumber");
					int oTaxNumber = dataReader.GetOrdinal("TaxNumber");
					int oRegistrationNumber = dataReader.GetOrdinal("RegistrationNumber");
					int oUniqueCode = dataReader.GetOrdinal("UniqueCode");
					int oResponsiblePerson = dataReader.GetOrdinal("ResponsiblePerson");
					int oDirector = dataReader.GetOrdinal("Director");
					int oAccountant = dataReader.GetOrdinal("Accountant");
					int oPhone = dataReader.GetOrdinal("Phone");
					int oEmail = dataReader.GetOrdinal("Email");
					int oCardNumber = dataReader.GetOrdinal("CardNumber");
					int oBankName = dataReader.GetOrdinal("BankName");
					int oBankCode = dataReader.GetOrdinal("BankCode");
					int oBankAddress = dataReader.GetOrdinal("BankAddress");
					int oBankSWIFT = dataReader.GetOrdinal("BankSWIFT");
					int oBankAccount = dataReader.GetOrdinal("BankAccount");
					int oBankAccount2 = dataReader.GetOrdinal("BankAccount2");
					int oClassifierCode = dataReader.GetOrdinal("ClassifierCode");
					int oPublicCode = dataReader.GetOrdinal("PublicCode");
					int oRecipientCode = dataReader.GetOrdinal("RecipientCode");
					int oDiscount = dataReader.GetOrdinal("Discount");
					int oVatGroupID = dataReader.GetOrdinal("VatGroupID");
					int oTypeID = dataReader.GetOrdinal("TypeID");
					int oPriceGroupID = dataReader.GetOrdinal("PriceGroupID");
					int oNote = dataReader.GetOrdinal("Note");
					int oBirthday = dataReader.GetOrdinal("Birthday");
					int oBlacklisted = dataReader.GetOrdinal("Blacklisted");
					int oGroupID = dataReader.GetOrdinal("GroupID");
					int oStatus = dataReader.GetOrdinal("Status");

					// Both the list view and its OriginalList are emptied before the reload.
					TeltaRexData.Partners.Clear();
					TeltaRexData.Partners.OriginalList.Clear();

					do
					{
						// The initializer sets DisplayName before PrintName, so the stored print
						// name overwrites the copy the DisplayName setter makes. Only Blacklisted
						// is checked for NULL; a NULL in any other column makes its Get call
						// throw, and the catch below reports the load as failed.
						Partner_v3 partner = new Partner_v3()
						{
							ID = dataReader.GetInt32(oID),
							Code = dataReader.GetString(oCode),
							DisplayName = dataReader.GetString(oDisplayName),
							PrintName = dataReader.GetString(oPrintName),
							Address = dataReader.GetString(oAddress),
							AddressBusiness = dataReader.GetString(oAddressBusiness),
							IdentityNumber = dataReader.GetString(oIdentityNumber),
							TaxNumber = dataReader.GetString(oTaxNumber),
							RegistrationNumber = dataReader.GetString(oRegistrationNumber),
							UniqueCode = dataReader.GetString(oUniqueCode),
							ResponsiblePerson = dataReader.GetString(oResponsiblePerson),
							Director = dataReader.GetString(oDirector),
							Accountant = dataReader.GetString(oAccountant),
							Phone = dataReader.GetString(oPhone),
							Email = dataReader.GetString(oEmail),
							CardNumber = dataReader.GetString(oCardNumber),
							BankName = dataReader.GetString(oBankName),
							BankCode = dataReader.GetString(oBankCode),
							BankAddress = dataReader.GetString(oBankAddress),
							BankSWIFT = dataReader.GetString(oBankSWIFT),
							BankAccount = dataReader.GetString(oBankAccount),
							BankAccount2 = dataReader.GetString(oBankAccount2),
							ClassifierCode = dataReader.GetString(oClassifierCode),
							PublicCode = dataReader.GetString(oPublicCode),
							RecipientCode = dataReader.GetString(oRecipientCode),
							Discount = Convert.ToDecimal(dataReader.GetDouble(oDiscount)),
							VatGroupID = dataReader.GetInt32(oVatGroupID),
							TypeID = dataReader.GetInt32(oTypeID),
							PriceGroupID = dataReader.GetInt32(oPriceGroupID),
							Note = dataReader.GetString(oNote),
							Birthday = dataReader.GetDateTime(oBirthday),
							Blacklisted = (!dataReader.IsDBNull(oBlacklisted)) && Convert.ToBoolean(dataReader.GetInt32(oBlacklisted)),
							GroupID = dataReader.GetInt32(oGroupID),
							Status = dataReader.GetInt32(oStatus)
						};

						TeltaRexData.Partners.Add(partner);
					}
					while (dataReader.Read());

					return true;
				}
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Method [Partner_v3.GetAllBase]", ELogStatus.Information);
				return false;
			}
		}

		/// <summary>
		/// Debt = (posted purchase documents - purchase payments) - (posted supplier refunds -
		/// refund payments), with each line rounded to 2 places before summing. Example: purchases
		/// 1000, paid 600, refunds 200 of which 50 came back gives 400 - 150 = 250. A partner with
		/// no rows gets 0 from the COALESCE or ISNULL defaults.
		/// </summary>
		private decimal GetDebtBase(int typeOperation, int objectID = 0)
		{
			try
			{
				string objectIdFilter = String.Empty;
				string join = String.Empty;
				string returnSum = String.Empty;
				string vSQLText = String.Empty;
				if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
				{
					objectIdFilter = "";
					// A positive objectID adds the same object condition to every subquery;
					// GetDebt passes none, so on that path the filter stays empty, while ObjectID
					// is still bound as a parameter.
					if (objectID > 0)
					{
						objectIdFilter = "AND objectid = :ObjectID";
					}

					// typeOperation decides whether the refund joins and their subtraction are
					// added; any other type gives plain documents minus payments for that
					// operation type.
					switch (typeOperation)
					{
						case (int)ECodeOperationType.Purchase:
						case (int)ECodeOperationType.RefundSupplier:
							join = $"LEFT JOIN (SELECT SUM(ROUND(quantity * pricein, 2)) AS docsum, partnerid FROM operations WHERE opertype = {(int)ECodeOperationType.RefundSupplier} AND status = {(int)EDocStatus.Posted} {objectIdFilter} GROUP BY partnerid) AS docrefund ON docrefund.partnerid = p.id LEFT JOIN (SELECT SUM(paysum) AS paysum, partnerid FROM payments WHERE opertype = {(int)ECodeOperationType.RefundSupplier} {objectIdFilter} GROUP BY partnerid) AS payrefund ON payrefund.partnerid = p.id";
							break;

						default:
							break;
					}

					switch (typeOperation)
					{
						case (int)ECodeOperationType.Purchase:
						case (int)ECodeOperationType.RefundSupplier:
							returnSum = "- (COALESCE(docrefund.docsum, 0) - COALESCE(payrefund.paysum, 0))";
							break;

						default:
							break;
					}

					vSQLText = $"SELECT (COALESCE(doc.docsum, 0) - COALESCE(pay.paysum, 0))" + returnSum + $" AS debt FROM partners p LEFT JOIN (SELECT SUM(ROUND(quantity * pricein, 2)) AS docsum, partnerid FROM operations WHERE opertype = :OperType AND status = {(int)EDocStatus.Posted} " + objectIdFilter + " GROUP BY partnerid) AS doc ON doc.partnerid = p.id LEFT JOIN (SELECT SUM(paysum) AS paysum, partnerid FROM payments WHERE opertype = :OperType " + objectIdFilter + " GROUP BY partnerid) AS pay ON pay.partnerid = p.id " + join + " WHERE p.id = :PartnerID";
				}
				else
				{
					objectIdFilter = "";
					if (objectID > 0)
					{
						objectIdFilter = "AND [ObjectID] = @ObjectID";
					}

					switch (typeOperation)
					{
						case (int)ECodeOperationType.Purchase:
						case (int)ECodeOperationType.RefundSupplier:
							join = "LEFT JOIN(SELECT SUM(ROUND(Quantity * PriceIn, 2)) AS [DocSum], [PartnerID] FROM [Operations] WHERE [OperType] = " + (int)ECodeOperationType.RefundSupplier + $" AND [Status] = {(int)EDocStatus.Posted} " + objectIdFilter + " GROUP BY [PartnerID]) AS [DocRefund] ON [DocRefund].[PartnerID] = P.[ID] LEFT JOIN(SELECT SUM([PaySum]) AS [PaySum], [PartnerID] FROM [Payments] WHERE [OperType] = " + (int)ECodeOperationType.RefundSupplier + " " + objectIdFilter + " GROUP BY [PartnerID]) AS [PayRefund] ON [PayRefund].[PartnerID] = [P].[ID]";
							break;

						default:
							break;
					}

					switch (typeOperation)
					{
						case (int)ECodeOperationType.Purchase:
						case (int)ECodeOperationType.RefundSupplier:
							returnSum = " - (ISNULL([DocRefund].[DocSum], 0) - ISNULL([PayRefund].[PaySum], 0))";
							break;

						default:
							break;
					}
					vSQLText = "SELECT (ISNULL([Doc].[DocSum], 0) - ISNULL([Pay].[PaySum], 0))" + returnSum + " AS [Debt] FROM [Partners] P LEFT JOIN(SELECT SUM(ROUND(Quantity * PriceIn, 2)) AS [DocSum], [PartnerID] FROM [Operations] WHERE [OperType] = @OperType AND [Status] = " + (int)EDocStatus.Posted + " " + objectIdFilter + " GROUP BY [PartnerID]) AS [Doc] ON [Doc].[PartnerID] = P.[ID] LEFT JOIN(SELECT SUM([PaySum]) AS [PaySum], [PartnerID] FROM [Payments] WHERE [OperType] = @OperType " + objectIdFilter + " GROUP BY [PartnerID]) AS [Pay] ON [Pay].[PartnerID] = [P].[ID] " + join + " WHERE [P].[ID] = @PartnerID";
				}

				using (var provider = new QueryProvider())
				using (var command = provider.CreateCommand(vSQLText))
				{
					command.AddParameter("PartnerID", this.ID);
					command.AddParameter("OperType", typeOperation);
					command.AddParameter("ObjectID", objectID);

					// Errors are logged and return 0, the same value as no debt.
					return ConvertString.ToDecimal(command.ExecuteScalar());
				}
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Methods [Partner_v3.GetDebtBase]", ELogStatus.Information);
				return 0;
			}
		}

		private decimal GetCreditBase()
		{
			try
			{
				string join = String.Empty;
				string returnSum = String.Empty;
				string vSQLText = String.Empty;
				// Client balance = shipped sales minus their non-credit payments, minus (client
				// refunds minus refund payments), skipping documents in the InProcess or Scheduled
				// states. Each document's sum is taken per docnumber: when its total column sums
				// to 0, price times quantity less the discount percent and roundsum, else total
				// less roundsum. Example: priceout 100, quantity 2, discount 10, roundsum 0 gives
				// 200 - 20 = 180.
				if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
				{
					join = $"LEFT JOIN (SELECT SUM(docsum) AS docsum, partnerid FROM (SELECT CASE WHEN COALESCE(SUM(total), 0) = 0 THEN SUM(priceout * quantity - priceout * quantity * discount / 100 - roundsum) ELSE SUM(total - roundsum) END AS docsum, partnerid FROM operations WHERE opertype = {(int)ECodeOperationType.RefundClient} AND status NOT IN ({(int)EDocStatus.InProcess}, {(int)EDocStatus.Scheduled}) GROUP BY partnerid, docnumber) AS tempop GROUP BY partnerid) AS docrefund ON docrefund.partnerid = p.id LEFT JOIN (SELECT SUM(paysum) AS paysum, partnerid FROM payments WHERE opertype = {(int)ECodeOperationType.RefundClient} GROUP BY partnerid) AS payrefund ON payrefund.partnerid = p.id";
					returnSum = "- (COALESCE(docrefund.docsum, 0) - COALESCE(payrefund.paysum, 0))";
					// A sale payment is left out when its document still has unshipped operations,
					// matching the shipped-only condition on the document side, and credit-type
					// payments never count.
					vSQLText = "SELECT (COALESCE(doc.docsum, 0) - COALESCE(pay.paysum, 0)) " + returnSum + $" AS debt FROM partners p LEFT JOIN (SELECT SUM(docsum) AS docsum, partnerid FROM (SELECT CASE WHEN COALESCE(SUM(total), 0) = 0 THEN SUM(priceout * quantity - priceout * quantity * discount / 100 - roundsum) ELSE SUM(total - roundsum) END AS docsum, partnerid FROM operations WHERE opertype = {(int)ECodeOperationType.Sale} AND status NOT IN ({(int)EDocStatus.InProcess}, {(int)EDocStatus.Scheduled}) AND isshipped = true GROUP BY partnerid, docnumber) AS tempop GROUP BY partnerid) AS doc ON doc.partnerid = p.id LEFT JOIN (SELECT SUM(paysum) AS paysum, partnerid FROM payments WHERE opertype = {(int)ECodeOperationType.Sale} AND paytype <> {(int)ECodeTypePay.Credit} AND NOT EXISTS (SELECT 1 FROM operations o WHERE o.opertype = payments.opertype AND o.docnumber = payments.docnumber AND o.objectid = payments.objectid AND o.partnerid = payments.partnerid AND o.isshipped = false AND o.status NOT IN ({(int)EDocStatus.InProcess}, {(int)EDocStatus.Scheduled})) GROUP BY partnerid) AS pay ON pay.partnerid = p.id " + join + " WHERE p.id = :PartnerID";
				}
				else
				{
					join = $"LEFT JOIN(select sum(docsum) AS [DocSum], partnerid from (SELECT case when isnull(sum(total), 0) = 0 then SUM(priceout*quantity - priceout*quantity*discount/100 - roundsum) else  sum(total-roundsum) end AS [DocSum], [PartnerID] FROM [Operations] WHERE [OperType] = {(int)ECodeOperationType.RefundClient} and status not in ({(int)EDocStatus.InProcess},{(int)EDocStatus.Scheduled})  GROUP BY [PartnerID], docnumber) as tempOp group by Partnerid) AS [DocRefund] ON [DocRefund].[PartnerID] = P.[ID] LEFT JOIN(SELECT SUM([PaySum]) AS [PaySum], [PartnerID] FROM [Payments] WHERE [OperType] = {(int)ECodeOperationType.RefundClient} GROUP BY [PartnerID]) AS [PayRefund] ON [PayRefund].[PartnerID] = [P].[ID]";
					returnSum = " - (ISNULL([DocRefund].[DocSum], 0) - ISNULL([PayRefund].[PaySum], 0))";
					vSQLText = "SELECT (ISNULL([Doc].[DocSum], 0) - ISNULL([Pay].[PaySum], 0))" + returnSum + $" AS [Debt] FROM [Partners] P LEFT JOIN(select sum(docsum) AS [DocSum], partnerid from (SELECT case when isnull(sum(total), 0) = 0 then SUM(priceout*quantity - priceout*quantity*discount/100 - roundsum) else  sum(total-roundsum) end AS [DocSum], [PartnerID] FROM [Operations] WHERE [OperType] = {(int)ECodeOperationType.Sale} and status not in ({(int)EDocStatus.InProcess},{(int)EDocStatus.Scheduled}) AND [IsShipped] = 1 GROUP BY [PartnerID], docnumber) as tempOp group by Partnerid) AS [Doc] ON [Doc].[PartnerID] = P.[ID] LEFT JOIN(SELECT SUM([PaySum]) AS [PaySum], [PartnerID] FROM [Payments] WHERE [OperType] = {(int)ECodeOperationType.Sale} AND [PayType] <> {(int)ECodeTypePay.Credit} AND NOT EXISTS (SELECT 1 FROM [Operations] o WHERE o.[OperType] = [Payments].[OperType] AND o.[DocNumber] = [Payments].[DocNumber] AND o.[ObjectID] = [Payments].[ObjectID] AND o.[PartnerID] = [Payments].[PartnerID] AND o.[IsShipped] = 0 AND o.[Status] NOT IN ({(int)EDocStatus.InProcess}, {(int)EDocStatus.Scheduled})) GROUP BY [PartnerID]) AS [Pay] ON [Pay].[PartnerID] = [P].[ID] "+ join + " WHERE [P].[ID] = @PartnerID";
				}

				using (var provider = new QueryProvider())
				using (var command = provider.CreateCommand(vSQLText))
				{
					command.AddParameter("PartnerID", this.ID);

					return ConvertString.ToDecimal(command.ExecuteScalar());
				}
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Methods [Partner_v3.GetCreditBase]", ELogStatus.Information);
				return 0;
			}
		}

		/// <summary>
		/// Totals the sum column of bonuses per partner into a DataTable; the method returns null
		/// when the query fails.
		/// </summary>
		private DataTable GetBonusesBase_old()
		{
			try
			{
				DataTable dataTable = new DataTable("PartnersBonuses");
				string vSQLText = "SELECT partnerid, SUM(sum) AS bonussum FROM bonuses GROUP BY partnerid";
				using (var provider = new QueryProvider())
				using (var command = provider.CreateCommand(vSQLText))
				{
					command.Fill(out dataTable);
					return dataTable;
				}
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Methods [Partner_v3.GetBonusesBase_old]", ELogStatus.Information);
				return null;
			}
		}

		/// <summary>
		/// The new key comes back as the scalar result, RETURNING id on PostgreSQL and
		/// SCOPE_IDENTITY on SQL Server, and is stored in ID; success means that ID is positive.
		/// The ID column itself is never sent.
		/// </summary>
		private bool InsertBase()
		{
			try
			{
				string vSQLText = String.Empty;
				if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
				{
					vSQLText = "INSERT INTO partners (code, displayname, printname, address, addressbusiness, identitynumber, taxnumber, registrationnumber, uniquecode, responsibleperson, director, accountant, phone, email, cardnumber, bankname, bankcode, bankaddress, bankswift, bankaccount, bankaccount2, classifiercode, publiccode, recipientcode, discount, vatgroupid, typeid, pricegroupid, note, groupid, birthday, blacklisted, status) VALUES (:Code, :DisplayName, :PrintName, :Address, :AddressBusiness, :IdentityNumber, :TaxNumber, :RegistrationNumber, :UniqueCode, :ResponsiblePerson, :Director, :Accountant, :Phone, :Email, :CardNumber, :BankName, :BankCode, :BankAddress, :BankSWIFT, :BankAccount, :BankAccount2, :ClassifierCode, :PublicCode, :RecipientCode, :Discount, :VatGroupID, :TypeID, :PriceGroupID, :Note, :GroupID, :Birthday, :Blacklisted, :Status) RETURNING id";
				}
				else
				{
					vSQLText = "INSERT INTO [dbo].[Partners]([Code], [DisplayName], [PrintName], [Address], [AddressBusiness], [IdentityNumber], [TaxNumber], [RegistrationNumber], [UniqueCode], [ResponsiblePerson], [Director], [Accountant], [Phone], [Email], [CardNumber], [BankName], [BankCode], [BankAddress], [BankSWIFT], [BankAccount], [BankAccount2], [ClassifierCode], [PublicCode], [RecipientCode], [Discount], [VatGroupID], [TypeID], [PriceGroupID], [Note], [GroupID], [Birthday], [Blacklisted], [Status]) VALUES (@Code, @DisplayName, @PrintName, @Address, @AddressBusiness, @IdentityNumber, @TaxNumber, @RegistrationNumber, @UniqueCode, @ResponsiblePerson, @Director, @Accountant, @Phone, @Email, @CardNumber, @BankName, @BankCode, @BankAddress, @BankSWIFT, @BankAccount, @BankAccount2, @ClassifierCode, @PublicCode, @RecipientCode, @Discount, @VatGroupID, @TypeID, @PriceGroupID, @Note, @GroupID, @Birthday, @Blacklisted, @Status) SELECT SCOPE_IDENTITY()";
				}
				using (var provider = new QueryProvider())
				using (var command = provider.CreateCommand(vSQLText, CommandType.Text, 120))
				{
					command.AddParameter("Code", this.Code);
					command.AddParameter("DisplayName", this.DisplayName);
					command.AddParameter("PrintName", this.PrintName);
					command.AddParameter("Address", this.Address);
					command.AddParameter("AddressBusiness", this.AddressBusiness);
					command.AddParameter("IdentityNumber", this.IdentityNumber);
					command.AddParameter("TaxNumber", this.TaxNumber);
					command.AddParameter("RegistrationNumber", this.RegistrationNumber);
					command.AddParameter("UniqueCode", this.UniqueCode);
					command.AddParameter("ResponsiblePerson", this.ResponsiblePerson);
					command.AddParameter("Director", this.Director);
					command.AddParameter("Accountant", this.Accountant);
					command.AddParameter("Phone", this.Phone);
					command.AddParameter("Email", this.Email);
					command.AddParameter("CardNumber", this.CardNumber);
					command.AddParameter("BankName", this.BankName);
					command.AddParameter("BankCode", this.BankCode);
					command.AddParameter("BankAddress", this.BankAddress);
					command.AddParameter("BankSWIFT", this.BankSWIFT);
					command.AddParameter("BankAccount", this.BankAccount);
					command.AddParameter("BankAccount2", this.BankAccount2);
					command.AddParameter("ClassifierCode", this.ClassifierCode);
					command.AddParameter("PublicCode", this.PublicCode);
					command.AddParameter("RecipientCode", this.RecipientCode);
					command.AddParameter("Discount", this.Discount);
					command.AddParameter("VatGroupID", this.VatGroupID);
					command.AddParameter("TypeID", this.TypeID);
					command.AddParameter("PriceGroupID", this.PriceGroupID);
					command.AddParameter("Note", this.Note);
					command.AddParameter("GroupID", this.GroupID);
					command.AddParameter("Birthday", this.Birthday);
					// Blacklisted is bound as a byte 0 or 1 rather than as a bool.
					command.AddParameter("Blacklisted", Convert.ToByte(this.Blacklisted));
					command.AddParameter("Status", this.Status);

					this.ID = ConvertString.ToInt(command.ExecuteScalar());

					return this.ID > 0;
				}
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Methods [Partner_v3.InsertBase]", ELogStatus.Information);
				return false;
			}
		}

		/// <summary>
		/// Writes every persisted column keyed by ID; success means at least one row changed, so an
		/// ID missing from the table returns false.
		/// </summary>
		private bool UpdateBase()
		{
			try
			{
				string vSQLText = String.Empty;
				if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
				{
					vSQLText = "UPDATE partners SET code = :Code, displayname = :DisplayName, printname = :PrintName, address = :Address, addressbusiness = :AddressBusiness, identitynumber = :IdentityNumber, taxnumber = :TaxNumber, registrationnumber = :RegistrationNumber, uniquecode = :UniqueCode, responsibleperson = :ResponsiblePerson, director = :Director, accountant = :Accountant, phone = :Phone, email = :Email, cardnumber = :CardNumber, bankname = :BankName, bankcode = :BankCode, bankaddress = :BankAddress, bankswift = :BankSWIFT, bankaccount = :BankAccount, bankaccount2 = :BankAccount2, classifiercode = :ClassifierCode, publiccode = :PublicCode, recipientcode = :RecipientCode, discount = :Discount, vatgroupid = :VatGroupID, typeid = :TypeID, pricegroupid = :PriceGroupID, note = :Note, groupid = :GroupID, birthday = :Birthday, blacklisted = :Blacklisted, status = :Status WHERE id = :ID";
				}
				else
				{
					vSQLText = "UPDATE [dbo].[Partners] SET [Code] = @Code, [DisplayName] = @DisplayName, [PrintName] = @PrintName, [Address] = @Address, [AddressBusiness] = @AddressBusiness, [IdentityNumber] = @IdentityNumber, [TaxNumber] = @TaxNumber, [RegistrationNumber] = @RegistrationNumber, [UniqueCode] = @UniqueCode, [ResponsiblePerson] = @ResponsiblePerson, [Director] = @Director, [Accountant] = @Accountant, [Phone] = @Phone, [Email] = @Email, [CardNumber] = @CardNumber, [BankName] = @BankName, [BankCode] = @BankCode, [BankAddress] = @BankAddress, [BankSWIFT] = @BankSWIFT, [BankAccount] = @BankAccount, [BankAccount2] = @BankAccount2, [ClassifierCode] = @ClassifierCode, [PublicCode] = @PublicCode, [RecipientCode] = @RecipientCode, [Discount] = @Discount, [VatGroupID] = @VatGroupID, [TypeID] = @TypeID, [PriceGroupID] = @PriceGroupID, [Note] = @Note, [GroupID] = @GroupID, [Birthday] = @Birthday, [Blacklisted] = @Blacklisted, [Status] = @Status WHERE [ID] = @ID";
				}
				using (var provider = new QueryProvider())
				using (var command = provider.CreateCommand(vSQLText, CommandType.Text, 120))
				{
					command.AddParameter("ID", this.ID);
					command.AddParameter("Code", this.Code);
					command.AddParameter("DisplayName", this.DisplayName);
					command.AddParameter("PrintName", this.PrintName);
					command.AddParameter("Address", this.Address);
					command.AddParameter("AddressBusiness", this.AddressBusiness);
					command.AddParameter("IdentityNumber", this.IdentityNumber);
					command.AddParameter("TaxNumber", this.TaxNumber);
					command.AddParameter("RegistrationNumber", this.RegistrationNumber);
					command.AddParameter("UniqueCode", this.UniqueCode);
					command.AddParameter("ResponsiblePerson", this.ResponsiblePerson);
					command.AddParameter("Director", this.Director);
					command.AddParameter("Accountant", this.Accountant);
					command.AddParameter("Phone", this.Phone);
					command.AddParameter("Email", this.Email);
					command.AddParameter("CardNumber", this.CardNumber);
					command.AddParameter("BankName", this.BankName);
					command.AddParameter("BankCode", this.BankCode);
					command.AddParameter("BankAddress", this.BankAddress);
					command.AddParameter("BankSWIFT", this.BankSWIFT);
					command.AddParameter("BankAccount", this.BankAccount);
					command.AddParameter("BankAccount2", this.BankAccount2);
					command.AddParameter("ClassifierCode", this.ClassifierCode);
					command.AddParameter("PublicCode", this.PublicCode);
					command.AddParameter("RecipientCode", this.RecipientCode);
					command.AddParameter("Discount", this.Discount);
					command.AddParameter("VatGroupID", this.VatGroupID);
					command.AddParameter("TypeID", this.TypeID);
					command.AddParameter("PriceGroupID", this.PriceGroupID);
					command.AddParameter("Note", this.Note);
					command.AddParameter("GroupID", this.GroupID);
					command.AddParameter("Birthday", this.Birthday);
					command.AddParameter("Blacklisted", Convert.ToByte(this.Blacklisted));
					command.AddParameter("Status", this.Status);

					return command.ExecuteNonQuery() > 0;
				}
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Methods [Partner_v3.UpdateBase]", ELogStatus.Information);
				return false;
			}
		}


		private bool UpdateDiscountBase(decimal discount, int groupId)
		{
			try
			{
				string vSQLText = String.Empty;
				if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
				{
					vSQLText = "UPDATE partners SET discount = :Discount";
				}
				else
				{
					vSQLText = "UPDATE [Partners] SET [Discount] = @Discount";
				}

				// Without a positive groupId the statement has no WHERE clause and updates every
				// partner; groupId is appended as integer text, with the lowercase groupid column
				// name in both dialects.
				if (groupId > 0)
				{
					vSQLText += " WHERE groupid = " + groupId.ToString();
				}

				using (var provider = new QueryProvider())
				using (var command = provider.CreateCommand(vSQLText))
				{
					command.AddParameter("Discount", discount);
					return command.ExecuteNonQuery() > 0;
				}
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Method [Partner_v3.UpdateDiscountBase]", ELogStatus.Information);
				return false;
			}
		}

		/// <summary>
		/// Same shape as UpdateDiscountBase: groupId 0 gives every partner the new type.
		/// </summary>
		private bool UpdateTypeBase(int typeId, int groupId)
		{
			try
			{
				string vSQLText = String.Empty;
				if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
				{
					vSQLText = "UPDATE partners SET typeid = :TypeID";
				}
				else
				{
					vSQLText = "UPDATE [Partners] SET [TypeID] = @TypeID";
				}

				if (groupId > 0)
				{
					vSQLText += " WHERE groupid = " + groupId.ToString();
				}

				using (var provider = new QueryProvider())
				using (var command = provider.CreateCommand(vSQLText))
				{
					command.AddParameter("TypeID", typeId);
					return command.ExecuteNonQuery() > 0;
				}
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Method [Partner_v3.UpdateTypeBase]", ELogStatus.Information);
				return false;
			}
		}

		/// <summary>
		/// The DELETE guards itself: it matches only when the partner ID appears in neither orders
		/// nor operations, so a referenced partner gives 0 rows and false.
		/// </summary>
		private bool RemoveBase()
		{
			try
			{
				string vSQLText = String.Empty;
				if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
				{
					vSQLText = "DELETE FROM partners WHERE id = :PartnerID AND id NOT IN (SELECT DISTINCT partnerid FROM orders WHERE partnerid = :PartnerID UNION SELECT DISTINCT partnerid FROM operations WHERE partnerid = :PartnerID)";
				}
				else
				{
					vSQLText = "DELETE FROM [Partners] WHERE [ID] = @PartnerID AND [ID] NOT IN (SELECT DISTINCT [PartnerID] FROM [Orders] WHERE PartnerID = @PartnerID UNION SELECT DISTINCT [PartnerID] FROM [Operations] WHERE PartnerID = @PartnerID)";
				}

				using (var provider = new QueryProvider())
				using (var command = provider.CreateCommand(vSQLText))
				{
					command.AddParameter("PartnerID", this.ID);
					return command.ExecuteNonQuery() > 0;
				}
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Method [Partner_v3.RemoveBase]", ELogStatus.Information);
				return false;
			}
		}


		/// <summary>
		/// Взять оборот по оплатам продаж партнёра
		/// </summary>
		/// <param name="type">Период, за который считается оборот</param>
		private Decimal GetTurnoverBase(int type)
		{
			try
			{

				string Filter = string.Empty;
				string vSQLText = string.Empty;
				if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
				{
					// OnlyCurrentMonth starts at the first of this month, OnlyLastMonth runs from
					// the first of last month up to but not including the first of this month, and
					// WithLastMonth starts at the first of last month with no end. Other type
					// values leave Filter empty, so all sale payments count.
					switch (type)
					{
						case (int)EPeriodType.OnlyCurrentMonth:  // только текущий месяц, с начала месяца 
							Filter = " AND createddate >= date_trunc('month', CURRENT_DATE)";
							break;

						case (int)EPeriodType.OnlyLastMonth: // прошлый месяц
							Filter = " AND createddate >= date_trunc('month', CURRENT_DATE) - INTERVAL '1 month' AND createddate < date_trunc('month', CURRENT_DATE)";
							break;

						case (int)EPeriodType.WithLastMonth: // с начала прошлого месяца
							Filter = " AND createddate >= date_trunc('month', CURRENT_DATE) - INTERVAL '1 month'";
							break;
					}
					vSQLText = "SELECT COALESCE(SUM(paysum), 0) AS paysum FROM payments WHERE opertype = " + ((int)ECodeOperationType.Sale) + " AND partnerid = :PartnerID" + Filter;
				}
				else
				{
					switch (type)
					{
						case (int)EPeriodType.OnlyCurrentMonth:  // только текущий месяц, с начала месяца 
							// DATEADD(month, DATEDIFF(month, 0, getdate()), 0) is the SQL Server
							// form of the first day of the current month, matching date_trunc in
							// the PostgreSQL branch.
							Filter = " AND CreatedDate >= DATEADD(month, DATEDIFF(month, 0, getdate()), 0)";
							break;

						case (int)EPeriodType.OnlyLastMonth: // прошлый месяц
							Filter = " AND CreatedDate >= DATEADD(month, DATEDIFF(month, 0, getdate()) - 1, 0) AND CreatedDate < DATEADD(month, DATEDIFF(month, 0, getdate()), 0)";
							break;

						case (int)EPeriodType.WithLastMonth: // с начала прошлого месяца
							Filter = " AND CreatedDate >= DATEADD(month, DATEDIFF(month, 0, getdate()) - 1, 0)";
							break;
					}
					vSQLText = "SELECT ISNULL(SUM(PaySum), 0) AS [PaySum] FROM [Payments] WHERE [OperType] = " + ((int)ECodeOperationType.Sale) + " AND [PartnerID] = @PartnerID" + Filter;
				}
				using (var provider = new QueryProvider())
				using (var command = provider.CreateCommand(vSQLText))
				{
					command.AddParameter("PartnerID", this.ID);

					// Returns 0 both when the partner has no sale payments and when the query
					// fails.
					return ConvertString.ToDecimal(command.ExecuteScalar());
				}
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Method [Partner_v3.GetTurnoverBase]", ELogStatus.Information);
				return 0;
			}

		}

		private decimal GetSaleGoodQuantityBase(int GoodID, string Period)
		{
			try
			{
				string vSQLText = String.Empty;
				if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
				{
					vSQLText = $"SELECT COALESCE(SUM(quantity), 0) FROM operations WHERE opertype = {(int)ECodeOperationType.Sale} AND partnerid = :PartnerID AND goodid = :GoodID";
					// Period is matched case-insensitively; MONTH and YEAR compare only that
					// calendar part of createddatetime with today, so MONTH counts the same month
					// number in any year. ALL and unknown values add no condition.
					switch (Period.ToUpper())
					{
						case "ALL":
							break;

						case "MONTH":
							vSQLText += " AND EXTRACT(MONTH FROM createddatetime) = EXTRACT(MONTH FROM CURRENT_DATE)";
							break;

						case "YEAR":
							vSQLText += " AND EXTRACT(YEAR FROM createddatetime) = EXTRACT(YEAR FROM CURRENT_DATE)";
							break;

						default:
							break;
					}
				}
				else
				{
					vSQLText = $"SELECT ISNULL(SUM([Quantity]), 0) FROM [Operations] WHERE [OperType] = {(int)ECodeOperationType.Sale} AND [PartnerID] = @PartnerID AND [GoodID] = @GoodID";

					switch (Period.ToUpper())
					{
						case "MONTH":
							vSQLText += " AND MONTH([CreatedDateTime]) = MONTH(GetDate())";
							break;

						case "YEAR":
							vSQLText += " AND YEAR([CreatedDateTime]) = YEAR(GetDate())";
							break;

						case "ALL":
							break;
					}
				}

				using (var provider = new QueryProvider())
				using (var command = provider.CreateCommand(vSQLText))
				{
					command.AddParameter("PartnerID", this.ID);
					command.AddParameter("GoodID", GoodID);

					return ConvertString.ToDecimal(command.ExecuteScalar());
				}
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "", ELogStatus.Information);
				return 0;
			}
		}

		/// <summary>
		/// Взять информацию о всех начавшихся и не закрытых документах по указанному контрагенту
		/// </summary>
		/// <param name="dateTimeStart">Дата и время от которого необходимо отобрать документы</param>
		/// <param name="dateTimeEnd">Дата и время до которого необходимо отобрать документы</param>
		/// <param name="isDtStart">Bool. Используется ли дата и время</param>
		/// <param name="isDtEnd">Bool. Используется ли дата и время</param>
		private List<PartnersDocuments> GetPartnerDocBase(DateTime dateTimeStart, DateTime dateTimeEnd, bool isDtStart, bool isDtEnd)
		{
			try
			{
				List<PartnersDocuments> listPartnersDocuments = new List<PartnersDocuments>();

				string dtStart = string.Empty;
				string dtEnd = string.Empty;
				string vSQLText = String.Empty;
				if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
				{
					// Each date condition on doccreateddate is added only when its flag is set,
					// but both date parameters are bound in every case.
					dtStart = isDtStart ? " and doccreateddate >= :dateTimeStart" : string.Empty;
					dtEnd = isDtEnd ? "  and doccreateddate <= :dateTimeEnd " : string.Empty;
					vSQLText = "SELECT docnumber, dt.name AS doctype, docstartdate, docenddate FROM documents d LEFT JOIN documentstypes dt ON dt.id = d.doctype WHERE partnerid = :partnerID " + dtStart + " " + dtEnd;
				}
				else
				{
					dtStart = isDtStart ? " and doccreateddate >= @dateTimeStart" : string.Empty;
					dtEnd = isDtEnd ? "  and doccreateddate <= @dateTimeEnd " : string.Empty;
					vSQLText = "SELECT [DocNumber] , dt.name as [DocType],  [DocStartDate] , [DocEndDate]  FROM Documents d left join documentstypes dt on dt.id = d.doctype WHERE PartnerID  = @partnerID " + dtStart + " " + dtEnd;
				}

				using (var provider = new QueryProvider())
				using (var command = provider.CreateCommand(vSQLText))
				{
					command.AddParameter("dateTimeStart", dateTimeStart);
					command.AddParameter("dateTimeEnd", dateTimeEnd);
					command.AddParameter("partnerID", this.ID);
					var dataReader = command.ExecuteReader();
					if (!dataReader.Read())
					{
						return listPartnersDocuments;
					}

					do
					{
						// DocStartDate and DocEndDate go through Convert.ToDateTime, which throws
						// on a DBNull value and sends the whole call to the catch, so it returns
						// null. StatusDoc is always left empty here.
						PartnersDocuments partnersDocuments = new PartnersDocuments()
						{
							DocType = dataReader["DocType"].ToString(),
							DocNumber = dataReader["DocNumber"].ToString(),
							DTStart = Convert.ToDateTime(dataReader["DocStartDate"]),
							DTEnd = Convert.ToDateTime(dataReader["DocEndDate"]),
							StatusDoc = String.Empty,
						};

						listPartnersDocuments.Add(partnersDocuments);
					} while (dataReader.Read());

					return listPartnersDocuments;
				}
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Method [Partner_v3.GetPartnerDocBase]", ELogStatus.Information);
				return null;
			}

		}

		private string GetLastSaleBase()
		{
			try
			{
				string Result = String.Empty;

				string vSQLText = String.Empty;
				if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
				{
					// Sales are grouped per docnumber and day, ordered newest day first and then
					// highest docnumber, and only the top row is kept; the document sum follows
					// the same total-or-computed rule as GetCreditBase.
					vSQLText = "SELECT cast(createddatetime AS date) AS dateop, docnumber, CASE WHEN COALESCE(SUM(total), 0) = 0 THEN SUM(priceout * quantity - priceout * quantity * discount / 100 - roundsum) ELSE SUM(total - roundsum) END AS docsum, partnerid FROM operations WHERE opertype = " + ((int)ECodeOperationType.Sale) + " AND partnerid = :partnerID GROUP BY partnerid, docnumber, cast(createddatetime AS date) ORDER BY cast(createddatetime AS date) DESC, docnumber DESC LIMIT 1";
				}
				else
				{
					vSQLText = "SELECT top 1 cast(createddatetime as date) as [DateOp], docnumber, case when isnull(sum(total), 0) = 0 then SUM(priceout*quantity - priceout*quantity*discount/100 - roundsum) else  sum(total-roundsum) end AS [DocSum], [PartnerID] FROM [Operations] WHERE [OperType] = 2 and partnerid = @partnerID   GROUP BY [PartnerID], docnumber, cast(createddatetime as date) order by cast(createddatetime as date) desc, docnumber desc";
				}

				using (var provider = new QueryProvider())
				using (var command = provider.CreateCommand(vSQLText))
				{
					command.AddParameter("partnerID", this.ID);

					var dataReader = command.ExecuteReader();
					if (!dataReader.Read())
					{
						return Result;
					}

					do
					{
						// Builds three lines: the sale number, the short date and the sum in
						// currency format with two decimals, the date and sum using the current
						// culture. The loop keeps the last row read, which with the single-row
						// query is the newest sale.
						Result = "Продажа №" + dataReader["docnumber"].ToString() +
								 "\n" +
								 Convert.ToDateTime(dataReader["DateOp"]).ToShortDateString() +
								 "\n" +
								 String.Format("{0:C2}", Convert.ToDecimal(dataReader["DocSum"]));
					} while (dataReader.Read());

					return Result;
				}
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Method [Partner_v3.GetLastSaleBase]", ELogStatus.Information);
				return null;
			}

		}
		#endregion

		/// <summary>
		/// As a struct, assigning between currentData and backupData copies every field, while the
		/// two BindingList fields copy only references.
		/// </summary>
		private struct DictionaryStruct
		{
			internal Int32 id;
			internal String code;
			internal String displayName;
			internal String printName;
			internal String address;
			internal String addressBusiness;
			internal String identityNumber;
			internal String taxNumber;
			internal String registrationNumber;
			internal String uniqueCode;
			internal String responsiblePerson;
			internal String director;
			internal String accountant;
			internal String phone;
			internal String email;
			internal String cardNumber;
			internal String bankName;
			internal String bankCode;
			internal String bankAddress;
			internal String bankSWIFT;
			internal String bankAccount;

			internal String bankAccount2;

			internal String classifierCode;
			internal String publicCode;
			internal String recipientCode;
			internal decimal discount;
			internal Int32 vatGroupID;
			internal Int32 typeId;
			internal Int32 priceGroupId;
			internal DateTime birthday;
			internal bool blacklisted;
			internal String note;
			internal Int32 groupId;
			internal Int32 status;

			internal BindingList<PartnerContact> contacts;
			internal BindingList<PartnerProperty> properties;
		}
	}
}
