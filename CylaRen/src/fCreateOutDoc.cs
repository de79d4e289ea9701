/*
 * Builds an outgoing universal transfer document (the ON_NSCHFDOPPR Файл model) in a Windows form,
 * either as a new document or as one reopened from a saved BaseOutDoc whose XML bytes are
 * deserialized back into the model. The constructor loads stock, goods, partners and
 * organizations, then either seeds a fresh Файл or restores the saved one and its parties. Saving
 * can first record the goods rows as a stock sale through OperationHelper and store the resulting
 * number on baseDoc. SaveBase then serializes doc to Windows-1251 XML, writes it to the EDO
 * OutDocs folder and inserts or updates the database record, using the shared doc, baseDoc and
 * party fields.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using CylaRen.Models;
using CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR;
using ON_NSCHFDOPPR = CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR;
using ФайлДокументТаблСчФактСведТов = CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументТаблСчФактСведТов;
using ФайлДокументТаблСчФактСведТовДопСведТовНомСредИдентТов = CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументТаблСчФактСведТовДопСведТовНомСредИдентТов;
using ФайлДокументТаблСчФакт = CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR.ФайлДокументТаблСчФакт;
using CylaRen.Models.ru_SchemsDoc;
using Item = LormeVan.BusinesLogic.Item;
using CylaRen.Models.ru_SchemsDoc.UPD;

namespace CylaRen
{
    public partial class fCreateOutDoc : Form
    {
        #region Свойства

        /// <summary>
        /// Stays true while the constructor runs and is set to false as its last step.
        /// </summary>
        private bool isOpen = true;
        /// <summary>
        /// The edited document model, serialized by SaveBase; for a reopened record it is rebuilt
        /// from baseDoc.UPDDocByte.
        /// </summary>
        private ON_NSCHFDOPPR.Файл doc;
        /// <summary>
        /// Never null once the constructor finishes, since a new BaseOutDoc is created when none is
        /// passed.
        /// </summary>
        public BaseOutDoc baseDoc;

        TeltaRexBindingList<ФайлДокументТаблСчФактСведТов> listGoods;
        Organization_v3 SenderOrg;
        Partner_v3 ShipperOrg;
        Partner_v3 BuyerOrg;
        Partner_v3 ConsigneOrg;
        decimal vatValue = 0;
        VAT vat;
        MethodsOperations methodsOperations;

        /// <summary>
        /// Operation context passed to OperationHelper.Init in SaveOperations; its ChangeResponse
        /// event is handled by OpData_ChangeResponse.
        /// </summary>
        OperationData opData = new OperationData();
        #endregion

        #region Insert

        /// <summary>
        /// Records the goods table as one OutUPD stock sale and returns helper.Save(). docNumber is
        /// read from the helper before any row is added, so it is set even when saving fails.
        /// </summary>
        private bool SaveOperations(out int docNumber)
        {
            decimal TotalSum = 0;

            // The current time is placed in opData before Init, which receives opData together
            // with the operation type.
            opData.CurrentDocDate = DateTime.Now;
            OperationHelper helper = new OperationHelper().Init(ECodeOperationType.OutUPD, opData);
            docNumber = helper.DocNumber;

            // Цикл по строчкам документа
            foreach (ФайлДокументТаблСчФактСведТов item in listGoods)
            {
                Good_v3 good = default(Good_v3);
                // Only rows whose first ИнфПолФХЖ2 entry is tagged "ИД" and resolves to a known
                // good are recorded in the stock operation; other rows stay in the document but
                // are silently skipped here.
                if (item.ИнфПолФХЖ2 != null && item.ИнфПолФХЖ2[0] != null && item.ИнфПолФХЖ2[0].Идентиф == "ИД" && Good_v3.Get(item.ИнфПолФХЖ2[0].Значен.ToInt(), out good))
                {
                    Item goodSend = new Item(good);
                    // Math.Round on a decimal rounds half to even, so 10.005 becomes 10.00 and
                    // 10.015 becomes 10.02.
                    goodSend.PriceOut = Math.Round(item.ЦенаТов, 2);
                    goodSend.Quantity = item.КолТов;

                    Operation op = GetRowOp(goodSend);

                    // Сохранение строчки строчки операции
                    helper.AddRowSale(op, ref TotalSum, opData.Note);
                }
            }

            return helper.Save();
        }

        #endregion

        #region Save

        /// <summary>
        /// The stock operation is saved first, and its number goes into baseDoc before the record
        /// is written, so the record carries the link; if the operation fails, the document is not
        /// saved and a critical message is logged.
        /// </summary>
        private void SaveBaseWithOp()
        {
            if (SaveOperations(out int docNumber))
            {
                baseDoc.DocNumberBaseOp = docNumber;
                SaveBaseWithoutOp();
            }
            else
                AppLogs.MessageLog("Сохранение операции в базу данных прошло неуспешно", ELogStatus.Critical);
        }

        private void SaveBaseWithoutOp()
        {
            // Setting DialogResult to OK closes the form when it is shown modally; on failure the
            // form stays open.
            if (SaveBase())
                DialogResult = System.Windows.Forms.DialogResult.OK;
            else
                LormeVan.BusinesLogic.AppLogs.MessageLog("Сохранение документа в базу данных прошло неуспешно", ELogStatus.Critical);
        }

        /// <summary>
        /// Serializes doc with a composed file identifier, writes it to disk and stores it with the
        /// party IDs in baseDoc, returning the result of the insert or update.
        /// </summary>
        private bool SaveBase()
        {
            string dopName = "ON_NSCHFDOPPR";
            string idFile = doc.ИдФайл.Split('_').LastOrDefault();
            idFile = Guid.NewGuid().ToString();
            // These flags are written into the file identifier; they start at 0 and, once set to
            // 1, stay 1 for the rest of the loop.
            int pr_dor = 0;
            int pr_per = 0;
            int pr_tran = 0;

            foreach (var item in doc.Документ.ТаблСчФакт.СведТов)
            {
                if (item.ДопСведТов != null)
                {
                    var s = item.ДопСведТов?.НомСредИдентТов;

                    if (s != null)
                        foreach (var i in s)
                        {
                            // The first non-null identification entry with Items sets pr_dor. When
                            // the row's first ИнфПолФХЖ2 entry is "ИД", its good then sets pr_tran
                            // for ReturnLicensePack or pr_per for ОКРБ/ОКРП. Either way the inner
                            // loop stops after that entry, and the outer loop moves on to the next
                            // row.
                            if (i != null && i.Items != null)
                            {
                                pr_dor = 1;

                                if (item.ИнфПолФХЖ2 != null && item.ИнфПолФХЖ2[0] != null && item.ИнфПолФХЖ2[0].Идентиф == "ИД")
                                {
                                    Good_v3 good = default(Good_v3);
                                    if (Good_v3.Get(item.ИнфПолФХЖ2[0].Значен.ToInt(), out good))
                                    {
                                        if (good.Property.GoodSubType == EGoodSubType.ReturnLicensePack)
                                        {
                                            pr_tran = 1;
                                            break;
                                        }
                                        else if (good.Property.GoodSubType == EGoodSubType.ОКРБ || 
                                            good.Property.GoodSubType == EGoodSubType.ОКРП)
                                        {
                                            pr_per = 1;
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                        }
                }
            }

            doc.Документ.ПоФактХЖ = "Документ об отгрузке товаров (выполнении работ), передаче имущественных прав (документ об оказании услуг)";
            doc.Документ.НаимДокОпр = "Документ об отгрузке товаров (выполнении работ), передаче имущественных прав (документ об оказании услуг)";

            // Any previous confirming-document list is replaced by a single entry that copies the
            // invoice number and date.
            doc.Документ.СвСчФакт.ДокПодтвОтгрНом = new ON_NSCHFDOPPR.РеквДокТип[1];
            doc.Документ.СвСчФакт.ДокПодтвОтгрНом[0] = new ON_NSCHFDOPPR.РеквДокТип()
            {
                РеквНаимДок = "Универсальный передаточный документ",
                РеквНомерДок = doc.Документ.СвСчФакт.НомерДок,
                РеквДатаДок = doc.Документ.СвСчФакт.ДатаДок,
            };


            // The parts are joined with underscores; for example, with pr_dor=1, pr_per=1 and
            // pr_tran=0, the part after the GUID reads _0_1_1_0_0_00.
            doc.ИдФайл = $"{dopName}_{tbBuyerEDO.Text}_{tbSenderEDO.Text}_{DateTime.Now.ToString("yyyyMMdd")}_{idFile}_0_{pr_dor}_{pr_per}_{pr_tran}_0_00";
            XmlSerializer dserializer = new XmlSerializer(typeof(ON_NSCHFDOPPR.Файл));
            byte[] fileDoc;
            using (MemoryStream memory = new MemoryStream())
            {
                // The writer is disposed before ToArray so its buffered bytes reach the stream;
                // ToArray still works after the writer closes the MemoryStream.
                using (StreamWriter writer = new StreamWriter(memory, Encoding.GetEncoding(1251)))
                {
                    dserializer.Serialize(writer, doc);
                }

                fileDoc = memory.ToArray();
            }

            if (baseDoc is null)
                baseDoc = new BaseOutDoc();
            baseDoc.UPDDocByte = fileDoc;
            baseDoc.BuyerOrgID = BuyerOrg.ID;
            baseDoc.SenderOrgID = SenderOrg.ID;
            // A missing shipper is stored as 0, while BuyerOrg, SenderOrg and ConsigneOrg are
            // dereferenced directly and must be set before saving.
            baseDoc.ShipperOrgID = ShipperOrg == null ? 0 : ShipperOrg.ID;
            baseDoc.ConsigneOrgID = ConsigneOrg.ID;
            baseDoc.DocNumberXML = ktbDocNumber.Text;
            baseDoc.EdoID_Sender = tbSenderEDO.Text;
            baseDoc.EdoID_Buyer = tbBuyerEDO.Text;

            // The bytes are decoded back to text and written to <GUID>.xml under OutDocs,
            // overwriting any file of that name; WriteLine adds a line break after the XML.
            string str = Encoding.GetEncoding(1251).GetString(fileDoc);

            string path = $@"{Paths.GetPathEdo}OutDocs\";
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            string name = string.Empty;

            using (StreamWriter sw = new StreamWriter($@"{path}{idFile}.xml", false, Encoding.GetEncoding(1251)))
            {
                sw.WriteLine(str);
            }

            // Note takes the JSON of baseDoc after all the fields above are set; a record with ID
            // 0 is inserted, and any other is updated.
            baseDoc.Note = baseDoc.ToJson();

            if (baseDoc.ID == 0)
                return baseDoc.InserBase();
            else
                return baseDoc.UpdateBase();
        }

        #endregion
        
        #region Конструктор

        /// <summary>
        /// Loads reference data, sets default selections, then either starts a new document or
        /// restores the one in baseDoc.
        /// </summary>
        public fCreateOutDoc(BaseOutDoc baseDoc = null)
        {
            this.baseDoc = baseDoc;
            InitializeComponent();
            // The stock quantities, goods, partners and organizations are loaded before the
            // lookups below, which search TeltaRexData for the saved IDs.
            GoodStore.GetQuantities_v2(CurrentSettings_v2.EDOObject.ID);
            TeltaRexData.LoadGoods(CurrentSettings_v2.EDOObject.PriceGroupID);
            Partner_v3.GetAll();
            Organization_v3.GetOrganizations();

            // Every stock operation created from this form uses the OutUPD type.
            opData.TypeOperation = (int)ECodeOperationType.OutUPD;

            // Removing the handler before adding it keeps a single subscription.
            opData.ChangeResponse -= OpData_ChangeResponse;
            opData.ChangeResponse += OpData_ChangeResponse;


            methodsOperations = new MethodsOperations();


            // Every selector starts on its first item, except cbStatusUPD, which starts on its
            // second.
            cbBuyerOrg.SelectedIndex = 0;
            cbConsigneOrg.SelectedIndex = 0;
            cbSenderOrg.SelectedIndex = 0;
            cbShipperOrg.SelectedIndex = 0;
            cbOperationContains.SelectedIndex = 0;
            cbStatusUPD.SelectedIndex = 1;
            cbSignerArea.SelectedIndex = 0;
            cbSignerStatus.SelectedIndex = 0;
            cbSignerOrg.SelectedIndex = 0;


            dgvGoods.AutoGenerateColumns = false;

            dgvGoods.DataSource = listGoods;

            if (this.baseDoc is null)
            {
                // The value from MaxDocNumber for this EDO object and OutUPD is shown as the
                // document number.
                int docNumber = Operations.MaxDocNumber(CurrentSettings_v2.EDOObject.ID, (int)ECodeOperationType.OutUPD);

                ktbDocNumber.Text = docNumber.ToString();
                this.baseDoc = new BaseOutDoc();

                SenderOrg = TeltaRexData.Organizations.FirstOrDefault(x => x.ID == CurrentSettings_v2.EDOObject.OrganizationID);
                doc = new ON_NSCHFDOPPR.Файл();

                // A random GUID serves as the initial ИдФайл; SaveBase replaces it with the
                // composed identifier.
                doc.ИдФайл = Guid.NewGuid().ToString();
                doc.ВерсПрог = $"TeltaRex UNO {CurrentSettings_v2.SoftwareVersion}";

                #region Инициилизация входящего документа

                // Документ and СвСчФакт are created only when the new Файл lacks them, and the
                // document function is set to ДОП.
                if (doc.Документ == null)
                {
                    doc.Документ = new ON_NSCHFDOPPR.ФайлДокумент();
                }

                if (doc.Документ.СвСчФакт == null)
                {
                    doc.Документ.СвСчФакт = new ON_NSCHFDOPPR.ФайлДокументСвСчФакт();
                }

                doc.Документ.Функция = ON_NSCHFDOPPR.ФайлДокументФункция.ДОП;

                #endregion
                SelectOrganization();
            }
            else
            {
                // Goods search, date and buyer selection stay editable only while DocNumberBaseOp
                // is 0, that is, while no stock operation number is stored.
                mdtbhSearchGood.Enabled = baseDoc.DocNumberBaseOp == 0;
                dtpDateDoc.Enabled = baseDoc.DocNumberBaseOp == 0;
                bsaBuyerSelect.Enabled = baseDoc.DocNumberBaseOp == 0 ? Krypton.Toolkit.ButtonEnabled.True : Krypton.Toolkit.ButtonEnabled.False;
                mdtbhSearchGood.Enabled = baseDoc.DocNumberBaseOp == 0;
                cbBuyerOrg.Enabled = baseDoc.DocNumberBaseOp == 0;


                SenderOrg = TeltaRexData.Organizations.FirstOrDefault(x => x.ID == baseDoc.SenderOrgID);
                // FirstOrDefault gives null when no partner matches, as with a shipper ID saved as
                // 0 when no partner has that ID.
                ShipperOrg = TeltaRexData.Partners.FirstOrDefault(x => x.ID == baseDoc.ShipperOrgID);
                BuyerOrg = TeltaRexData.Partners.FirstOrDefault(x => x.ID == baseDoc.BuyerOrgID);
                ConsigneOrg = TeltaRexData.Partners.FirstOrDefault(x => x.ID == baseDoc.ConsigneOrgID);

                // The "&#x1D;" character reference is removed before deserializing, since
                // XmlSerializer rejects that control character in XML 1.0.
                string str = Encoding.GetEncoding(1251).GetString(baseDoc.UPDDocByte).Replace("&#x1D;", "");
                XmlSerializer deserializer = new XmlSerializer(typeof(ON_NSCHFDOPPR.Файл));
                using (StringReader reader = new StringReader(str))
                {
                    doc = (ON_NSCHFDOPPR.Файл)deserializer.Deserialize(reader);
                }

                // The selection helpers run only after doc and the four parties are restored.
                SelectOrganization();
                SelectShipper();
                SelectBuyer();
                SelectConsigne();
                GetFormalDoc();
                PreparingText();
            }

            // The form always opens on the sender information page.
            knMain.SelectedPage = kpInfoSender;

            dgvGoods.AutoGenerateColumns = false;
            dgvGoods.EnableHeadersVisualStyles = false;
            dgvGoods.DataBindingComplete += dgvGoods_DataBindingComplete;

            isOpen = false;
        }
        #endregion

        /// <summary>
        /// Only response code 3 asks the user; IsResult becomes true only on Yes, and other codes
        /// leave it unchanged. A null Response is shown as an empty string.
        /// </summary>
        private void OpData_ChangeResponse(object sender, OperationEventArgs e)
        {
            if (e.ResponseCode == 3)
            {
                e.IsResult = MessageExtra.ShowQuestion(this, "Добавить в операцию?", e.Response ?? "", "Добавить.", "Марка будет добавлена в документ.", "Отмена.", "Марка не будет добавлена в документ.") == DialogResult.Yes;
            }
        }

        public void GetFormalDoc()
        {
            
        }
    }
}
