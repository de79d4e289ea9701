/*
 * Fills the party blocks of an outgoing-document form from partners picked in a dictionary dialog,
 * and checks each section of the form before the document is produced. Selection code calls
 * OpenDictionaryPartners, keeps the chosen partner in a form field such as BuyerOrg or
 * ConsigneOrg, and copies its name, split name parts, address and tax identifiers into the text
 * boxes. It also writes into the shared opData and doc objects. Each Check method walks its
 * section's controls in a fixed order and stops at the first required value that is missing. It
 * then shows a warning, logs the same text and returns the offending control through its out
 * parameter, which BlinkControl can flash and focus. cbOperationContains_SelectedIndexChanged
 * switches the operation-content text between free input and text copied from the combo box.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZalvaLio;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using TeltaRexControls;
using CylaRen.Models.ru_SchemsDoc.UPD.ON_NSCHFDOPPR;

namespace CylaRen
{
	public partial class fCreateOutDoc
	{
		/// <summary>
		/// Copies BuyerOrg into the buyer fields. When BuyerOrg is null it returns before touching
		/// any control, so the buyer fields and opData keep whatever they held before.
		/// </summary>
		private void SelectBuyer()
		{
			if (BuyerOrg == null)
			{
				return;
			}
			// PrintName wins unless it is blank, and DisplayName is the fallback. The same string
			// is split by FIO.Get into surname, name and second name, which CheckInfoBuyer
			// requires when the buyer type index is 0.
			string text = (string.IsNullOrWhiteSpace(BuyerOrg.PrintName) ? BuyerOrg.DisplayName : BuyerOrg.PrintName);
			ktbBuyerFullName.Text = text;
			FIO fIO = FIO.Get(text);
			mdtbhBuyerFam.Text = fIO.Surname;
			mdtbhBuyerName.Text = fIO.Name;
			mdtbhBuyerSecondName.Text = fIO.SecondName;
			tbBuyerAddress.Text = BuyerOrg.Address;
			// The detailed address parts are cleared, so only the partner's one-line address
			// remains. CheckInfoBuyer accepts a non-blank tbBuyerAddress without looking at the
			// detailed fields.
			mdtbhBuyerCodeRegion.Text = string.Empty;
			mdtbhBuyerIndex.Text = string.Empty;
			mdtbhBuyerCity.Text = string.Empty;
			mdtbhBuyerNasPunkt.Text = string.Empty;
			mdtbhBuyerRaion.Text = string.Empty;
			mdtbhBuyerStreet.Text = string.Empty;
			mdtbhBuyerHouse.Text = string.Empty;
			mdtbhBuyerKorpus.Text = string.Empty;
			mdtbhBuyerAppartament.Text = string.Empty;
			tbBuyerINN.Text = BuyerOrg.IdentityNumber;
			tbBuyerKPP.Text = BuyerOrg.TaxNumber;
			// The EDO box is cleared before the lookup, so a value from a previously chosen buyer
			// cannot survive when the new partner has no matching property.
			tbBuyerEDO.Text = string.Empty;
			mdtbhBuyerFam.ReadOnly = false;
			mdtbhBuyerName.ReadOnly = false;
			mdtbhBuyerSecondName.ReadOnly = false;
			// Takes the first property whose TypeID is 2 and whose Code is "ЭДО", and uses its
			// Name as the EDO id. If the list is null or has no match, the box stays empty and
			// CheckInfoBuyer will stop on it.
			if (BuyerOrg.Properties != null)
			{
				LormeVan.BusinesLogic.PartnerProperty partnerProperty = BuyerOrg.Properties.FirstOrDefault((LormeVan.BusinesLogic.PartnerProperty x) => x.TypeID == 2 && x.Code == "ЭДО");
				if (partnerProperty != null)
				{
					tbBuyerEDO.Text = partnerProperty.Name;
				}
			}
			// The type index follows TaxNumber, which is also shown in the KPP box. For example, a
			// blank TaxNumber gives index 0, so validation then demands the surname and name split
			// from the display name instead of KPP and full name.
			if (!string.IsNullOrWhiteSpace(BuyerOrg.TaxNumber))
			{
				cbBuyerOrg.SelectedIndex = 1;
			}
			else
			{
				cbBuyerOrg.SelectedIndex = 0;
			}
			// opData.Partner is set only here, after all fields are filled, and only for a
			// non-null buyer.
			opData.Partner = BuyerOrg;
		}

		/// <summary>
		/// OpenDictionaryPartners yields null on cancel or an empty selection, and that null is
		/// stored in ConsigneOrg. SelectConsigne then returns at once, so the text from an earlier
		/// pick stays visible while CheckInfoConsigne reports that no organisation is chosen.
		/// </summary>
		private void bsaConsigneSelect_Click(object sender, EventArgs e)
		{
			OpenDictionaryPartners(out var partner);
			ConsigneOrg = partner;
			SelectConsigne();
		}

		/// <summary>
		/// Mirrors SelectBuyer for the consignee, with two differences: there is no EDO lookup, and
		/// the result goes into doc rather than opData.
		/// </summary>
		private void SelectConsigne()
		{
			if (ConsigneOrg == null)
			{
				return;
			}
			string text = (string.IsNullOrWhiteSpace(ConsigneOrg.PrintName) ? ConsigneOrg.DisplayName : ConsigneOrg.PrintName);
			ktbConsigneFullName.Text = text;
			FIO fIO = FIO.Get(text);
			mdtbhConsigneFam.Text = fIO.Surname;
			mdtbhConsigneName.Text = fIO.Name;
			mdtbhConsigneSecondName.Text = fIO.SecondName;
			tbConsigneAddress.Text = ConsigneOrg.Address;
			mdtbhConsigneCodeRegion.Text = string.Empty;
			mdtbhConsigneIndex.Text = string.Empty;
			mdtbhConsigneCity.Text = string.Empty;
			mdtbhConsigneNasPunkt.Text = string.Empty;
			mdtbhConsigneRaion.Text = string.Empty;
			mdtbhConsigneStreet.Text = string.Empty;
			mdtbhConsigneHouse.Text = string.Empty;
			mdtbhConsigneKorpus.Text = string.Empty;
			mdtbhConsigneAppartament.Text = string.Empty;
			tbConsigneINN.Text = ConsigneOrg.IdentityNumber;
			tbConsigneKPP.Text = ConsigneOrg.TaxNumber;
			mdtbhConsigneFam.ReadOnly = false;
			mdtbhConsigneName.ReadOnly = false;
			mdtbhConsigneSecondName.ReadOnly = false;
			if (!string.IsNullOrWhiteSpace(ConsigneOrg.TaxNumber))
			{
				cbConsigneOrg.SelectedIndex = 1;
			}
			else
			{
				cbConsigneOrg.SelectedIndex = 0;
			}
			// Replaces the whole ИнфПолФХЖ1 block with a single text entry whose identifier is
			// "КодПодразделения" and whose value is ConsigneOrg.Code. Any earlier entries in that
			// block are dropped, and each new consignee pick overwrites the entry.
			doc.Документ.СвСчФакт.ИнфПолФХЖ1 = new ФайлДокументСвСчФактИнфПолФХЖ1();
			doc.Документ.СвСчФакт.ИнфПолФХЖ1.ТекстИнф = new ТекстИнфТип[1];
			doc.Документ.СвСчФакт.ИнфПолФХЖ1.ТекстИнф[0] = new ТекстИнфТип();
			doc.Документ.СвСчФакт.ИнфПолФХЖ1.ТекстИнф[0].Идентиф = "КодПодразделения";
			doc.Документ.СвСчФакт.ИнфПолФХЖ1.ТекстИнф[0].Значен = ConsigneOrg.Code;
		}

		/// <summary>
		/// partner is set to null first, so every early return hands back null. The dialog is
		/// opened with the partners data type and TypeChange 5.
		/// </summary>
		private void OpenDictionaryPartners(out LormeVan.BusinesLogic.Partner_v3 partner)
		{
			partner = null;
			FDictionary fDictionary = new FDictionary("", "", false)
			{
				TypeData = (int)ECodeDataType.Partners,
				TypeChange = 5
			};
			// Returns null on any result other than OK, and also when selectedItems is null or
			// empty.
			if (fDictionary.ShowDialog(this) != DialogResult.OK || fDictionary.selectedItems == null || fDictionary.selectedItems.Count == 0)
			{
				return;
			}
			// Only the first selected item is used. The explicit cast throws InvalidCastException
			// if that item is not a Partner_v3.
			partner = (LormeVan.BusinesLogic.Partner_v3)fDictionary.selectedItems[0];
		}

		/// <summary>
		/// Requires a selection in the status combo box and then a non-blank document number. Each
		/// later check is guarded by flag, so the first failure decides the message, the hint and
		/// the returned control.
		/// </summary>
		private bool CheckDataInfoDoc(out Control cntrl)
		{
			cntrl = null;
			string text = string.Empty;
			string text2 = "Укажите значение";
			bool flag = true;
			if (cbStatusUPD.SelectedIndex == -1)
			{
				flag = false;
				text = "Поле [Статус УПД] обязательно для заполнения, продолжение невозможно";
				text2 = "Выберите значение";
				cntrl = cbStatusUPD;
			}
			if (flag && string.IsNullOrWhiteSpace(ktbDocNumber.Text))
			{
				flag = false;
				text = "Поле [Номер УПД] обязательно для заполнения, продолжение невозможно";
				cntrl = ktbDocNumber;
			}
			// On failure the warning is shown once, and the same text is logged as a warning. The
			// caller gets the control to highlight through cntrl.
			if (!flag)
			{
				MessageExtra.ShowWarning(this, "Внимание!", text, text2);
				AppLogs.MessageLog(text, ELogStatus.Warning, activeMessage: false);
			}
			return flag;
		}

		/// <summary>
		/// Runs the seller check and then the shipper check, stopping at the first failure. At most
		/// one warning appears, and cntrl holds the control from the check that failed.
		/// </summary>
		private bool CheckDataInfoSender(out Control cntrl)
		{
			cntrl = null;
			if (!CheckInfoSender(out cntrl))
			{
				return false;
			}
			if (!CheckInfoShipper(out cntrl))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks the seller in this order: organisation chosen, type-dependent name fields,
		/// address, EDO id, then INN. The first missing value sets the message and the control, and
		/// flag keeps every later check from overwriting them.
		/// </summary>
		private bool CheckInfoSender(out Control cntrl)
		{
			cntrl = null;
			string text = string.Empty;
			string text2 = "Укажите значение";
			bool flag = true;
			if (SenderOrg == null)
			{
				cntrl = ktbSenderFullName;
				text = "Организация продавца обязательно для выбора, продолжение невозможно";
				flag = false;
			}
			// Type index 0 requires a surname and a name, and the second name stays optional.
			// Index 1 requires KPP and the full name instead. Any other index, including -1, skips
			// both blocks.
			if (flag && cbSenderOrg.SelectedIndex == 0)
			{
				if (string.IsNullOrWhiteSpace(mdtbhSenderFam.Text))
				{
					cntrl = mdtbhSenderFam;
					text = "Поле [Фамилия продавца] обязательно для заполнения, продолжение невозможно";
					flag = false;
				}
				else if (string.IsNullOrWhiteSpace(mdtbhSenderName.Text))
				{
					cntrl = mdtbhSenderName;
					text = "Поле [Имя продавца] обязательно для заполнения, продолжение невозможно";
					flag = false;
				}
			}
			if (flag && cbSenderOrg.SelectedIndex == 1)
			{
				if (string.IsNullOrWhiteSpace(tbSenderKPP.Text))
				{
					cntrl = tbSenderKPP;
					text = "Поле [КПП продавца] обязательно для заполнения, продолжение невозможно";
					flag = false;
				}
				else if (string.IsNullOrWhiteSpace(ktbSenderFullName.Text))
				{
					cntrl = ktbSenderFullName;
					text = "Поле [Наименование организации продавца] обязательно для заполнения, продолжение невозможно";
					flag = false;
				}
			}
			// The address counts as present if either the one-line box or the detailed parts are
			// filled. If the line and all nine parts are blank, the line box is returned. If some
			// part is filled but the region code is blank, the region code box is returned. For
			// example, street and house filled with no region code fails on the region code.
			if (flag && string.IsNullOrWhiteSpace(tbSenderAddress.Text))
			{
				if (string.IsNullOrWhiteSpace(mdtbhSenderCodeRegion.Text) && string.IsNullOrWhiteSpace(mdtbhSenderIndex.Text) && string.IsNullOrWhiteSpace(mdtbhSenderCity.Text) && string.IsNullOrWhiteSpace(mdtbhSenderNasPunkt.Text) && string.IsNullOrWhiteSpace(mdtbhSenderRaion.Text) && string.IsNullOrWhiteSpace(mdtbhSenderStreet.Text) && string.IsNullOrWhiteSpace(mdtbhSenderHouse.Text) && string.IsNullOrWhiteSpace(mdtbhSenderKorpus.Text) && string.IsNullOrWhiteSpace(mdtbhSenderAppartament.Text))
				{
					cntrl = tbSenderAddress;
					text = "Поле [Адрес продавца] обязательно для заполнения, продолжение невозможно";
					text2 = "Заполните строку адреса или подробный адрес";
					flag = false;
				}
				else if (string.IsNullOrWhiteSpace(mdtbhSenderCodeRegion.Text))
				{
					cntrl = mdtbhSenderCodeRegion;
					text = "Поле [Код региона] обязательно для заполнения, продолжение невозможно";
					text2 = "Заполните поле  [Код региона]";
					flag = false;
				}
			}
			// The seller's EDO id is mandatory here, whereas the shipper check has no EDO step.
			if (flag && string.IsNullOrWhiteSpace(tbSenderEDO.Text))
			{
				cntrl = tbSenderEDO;
				text = "Поле [ЭДО ИД] обязательно для заполнения, продолжение невозможно";
				flag = false;
			}
			if (flag && string.IsNullOrWhiteSpace(tbSenderINN.Text))
			{
				cntrl = tbSenderINN;
				text = "Поле [ИНН продавца] обязательно для заполнения, продолжение невозможно";
				flag = false;
			}
			if (!flag)
			{
				MessageExtra.ShowWarning(this, "Внимание!", text, text2);
				AppLogs.MessageLog(text, ELogStatus.Warning, activeMessage: false);
			}
			return flag;
		}

		/// <summary>
		/// When chbShipper is checked, the method returns true before any check runs, with no
		/// warning and cntrl still null. Otherwise INN is checked right after the organisation,
		/// before the type-dependent fields, unlike the seller check.
		/// </summary>
		private bool CheckInfoShipper(out Control cntrl)
		{
			cntrl = null;
			string text = string.Empty;
			string text2 = "Укажите значение";
			bool flag = true;
			if (chbShipper.Checked)
			{
				return true;
			}
			if (ShipperOrg == null)
			{
				cntrl = ktbShipperFullName;
				text = "Организация грузоотправителя обязательно для выбора, продолжение невозможно";
				flag = false;
			}
			if (flag && string.IsNullOrWhiteSpace(tbShipperINN.Text))
			{
				cntrl = tbShipperINN;
				text = "Поле [ИНН грузоотправителя] обязательно для заполнения, продолжение невозможно";
				flag = false;
			}
			if (flag && cbShipperOrg.SelectedIndex == 0)
			{
				if (string.IsNullOrWhiteSpace(mdtbhShipperFam.Text))
				{
					cntrl = mdtbhShipperFam;
					text = "Поле [Фамилия грузоотправителя] обязательно для заполнения, продолжение невозможно";
					flag = false;
				}
				else if (string.IsNullOrWhiteSpace(mdtbhShipperName.Text))
				{
					cntrl = mdtbhShipperName;
					text = "Поле [Имя грузоотправителя] обязательно для заполнения, продолжение невозможно";
					flag = false;
				}
			}
			if (flag && cbShipperOrg.SelectedIndex == 1)
			{
				if (string.IsNullOrWhiteSpace(tbShipperKPP.Text))
				{
					cntrl = tbShipperKPP;
					text = "Поле [КПП грузоотправителя] обязательно для заполнения, продолжение невозможно";
					flag = false;
				}
				else if (string.IsNullOrWhiteSpace(ktbShipperFullName.Text))
				{
					cntrl = ktbShipperFullName;
					text = "Поле [Наименование организации грузоотправителя] обязательно для заполнения, продолжение невозможно";
					flag = false;
				}
			}
			// Same address rule as for the seller: either the one-line address or the detailed
			// parts, and the detailed form needs a region code.
			if (flag && string.IsNullOrWhiteSpace(tbShipperAddress.Text))
			{
				if (string.IsNullOrWhiteSpace(mdtbhShipperCodeRegion.Text) && string.IsNullOrWhiteSpace(mdtbhShipperIndex.Text) && string.IsNullOrWhiteSpace(mdtbhShipperCity.Text) && string.IsNullOrWhiteSpace(mdtbhShipperNasPunkt.Text) && string.IsNullOrWhiteSpace(mdtbhShipperRaion.Text) && string.IsNullOrWhiteSpace(mdtbhShipperStreet.Text) && string.IsNullOrWhiteSpace(mdtbhShipperHouse.Text) && string.IsNullOrWhiteSpace(mdtbhShipperKorpus.Text) && string.IsNullOrWhiteSpace(mdtbhShipperAppartament.Text))
				{
					cntrl = tbShipperAddress;
					text = "Поле [Адрес грузоотправителя] обязательно для заполнения, продолжение невозможно";
					text2 = "Заполните строку адреса или подробный адрес";
					flag = false;
				}
				else if (string.IsNullOrWhiteSpace(mdtbhShipperCodeRegion.Text))
				{
					cntrl = mdtbhShipperCodeRegion;
					text = "Поле [Код региона] обязательно для заполнения, продолжение невозможно";
					text2 = "Заполните поле  [Код региона]";
					flag = false;
				}
			}
			if (!flag)
			{
				MessageExtra.ShowWarning(this, "Внимание!", text, text2);
				AppLogs.MessageLog(text, ELogStatus.Warning, activeMessage: false);
			}
			return flag;
		}

		/// <summary>
		/// Runs the buyer check and then the consignee check, with the same short-circuit behaviour
		/// as CheckDataInfoSender.
		/// </summary>
		private bool CheckDataInfoRecipient(out Control cntrl)
		{
			cntrl = null;
			if (!CheckInfoBuyer(out cntrl))
			{
				return false;
			}
			if (!CheckInfoConsigne(out cntrl))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Uses the same order as the seller check: organisation, type-dependent fields, address,
		/// EDO id, then INN last. The EDO box it checks is the one SelectBuyer fills from the
		/// partner property.
		/// </summary>
		private bool CheckInfoBuyer(out Control cntrl)
		{
			cntrl = null;
			string text = string.Empty;
			string text2 = "Укажите значение";
			bool flag = true;
			if (BuyerOrg == null)
			{
				cntrl = ktbBuyerFullName;
				text = "Организация покупателя обязательно для выбора, продолжение невозможно";
				flag = false;
			}
			if (flag && cbBuyerOrg.SelectedIndex == 0)
			{
				if (string.IsNullOrWhiteSpace(mdtbhBuyerFam.Text))
				{
					cntrl = mdtbhBuyerFam;
					text = "Поле [Фамилия покупателя] обязательно для заполнения, продолжение невозможно";
					flag = false;
				}
				else if (string.IsNullOrWhiteSpace(mdtbhBuyerName.Text))
				{
					cntrl = mdtbhBuyerName;
					text = "Поле [Имя покупателя] обязательно для заполнения, продолжение невозможно";
					flag = false;
				}
			}
			if (flag && cbBuyerOrg.SelectedIndex == 1)
			{
				if (string.IsNullOrWhiteSpace(tbBuyerKPP.Text))
				{
					cntrl = tbBuyerKPP;
					text = "Поле [КПП покупателя] обязательно для заполнения, продолжение невозможно";
					flag = false;
				}
				else if (string.IsNullOrWhiteSpace(ktbBuyerFullName.Text))
				{
					cntrl = ktbBuyerFullName;
					text = "Поле [Наименование организации покупателя] обязательно для заполнения, продолжение невозможно";
					flag = false;
				}
			}
			if (flag && string.IsNullOrWhiteSpace(tbBuyerAddress.Text))
			{
				if (string.IsNullOrWhiteSpace(mdtbhBuyerCodeRegion.Text) && string.IsNullOrWhiteSpace(mdtbhBuyerIndex.Text) && string.IsNullOrWhiteSpace(mdtbhBuyerCity.Text) && string.IsNullOrWhiteSpace(mdtbhBuyerNasPunkt.Text) && string.IsNullOrWhiteSpace(mdtbhBuyerRaion.Text) && string.IsNullOrWhiteSpace(mdtbhBuyerStreet.Text) && string.IsNullOrWhiteSpace(mdtbhBuyerHouse.Text) && string.IsNullOrWhiteSpace(mdtbhBuyerKorpus.Text) && string.IsNullOrWhiteSpace(mdtbhBuyerAppartament.Text))
				{
					cntrl = tbBuyerAddress;
					text = "Поле [Адрес покупателя] обязательно для заполнения, продолжение невозможно";
					text2 = "Заполните строку адреса или подробный адрес";
					flag = false;
				}
				else if (string.IsNullOrWhiteSpace(mdtbhBuyerCodeRegion.Text))
				{
					cntrl = mdtbhBuyerCodeRegion;
					text = "Поле [Код региона] обязательно для заполнения, продолжение невозможно";
					text2 = "Заполните поле  [Код региона]";
					flag = false;
				}
			}
			if (flag && string.IsNullOrWhiteSpace(tbBuyerEDO.Text))
			{
				cntrl = tbBuyerEDO;
				text = "Поле [ЭДО ИД] обязательно для заполнения, продолжение невозможно";
				flag = false;
			}
			if (flag && string.IsNullOrWhiteSpace(tbBuyerINN.Text))
			{
				cntrl = tbBuyerINN;
				text = "Поле [ИНН покупателя] обязательно для заполнения, продолжение невозможно";
				flag = false;
			}
			if (!flag)
			{
				MessageExtra.ShowWarning(this, "Внимание!", text, text2);
				AppLogs.MessageLog(text, ELogStatus.Warning, activeMessage: false);
			}
			return flag;
		}

		/// <summary>
		/// Follows the shipper order, with INN right after the organisation and no EDO check. There
		/// is no checkbox bypass, so the consignee is validated on every call.
		/// </summary>
		private bool CheckInfoConsigne(out Control cntrl)
		{
			cntrl = null;
			string text = string.Empty;
			string text2 = "Укажите значение";
			bool flag = true;
			if (ConsigneOrg == null)
			{
				cntrl = ktbConsigneFullName;
				text = "Организация грузополучателя обязательно для выбора, продолжение невозможно";
				flag = false;
			}
			if (flag && string.IsNullOrWhiteSpace(tbConsigneINN.Text))
			{
				cntrl = tbConsigneINN;
				text = "Поле [ИНН грузополучателя] обязательно для заполнения, продолжение невозможно";
				flag = false;
			}
			if (flag && cbConsigneOrg.SelectedIndex == 0)
			{
				if (string.IsNullOrWhiteSpace(mdtbhConsigneFam.Text))
				{
					cntrl = mdtbhConsigneFam;
					text = "Поле [Фамилия грузополучателя] обязательно для заполнения, продолжение невозможно";
					flag = false;
				}
				else if (string.IsNullOrWhiteSpace(mdtbhConsigneName.Text))
				{
					cntrl = mdtbhConsigneName;
					text = "Поле [Имя грузополучателя] обязательно для заполнения, продолжение невозможно";
					flag = false;
				}
			}
			if (flag && cbConsigneOrg.SelectedIndex == 1)
			{
				if (string.IsNullOrWhiteSpace(tbConsigneKPP.Text))
				{
					cntrl = tbConsigneKPP;
					text = "Поле [КПП грузополучателя] обязательно для заполнения, продолжение невозможно";
					flag = false;
				}
				else if (string.IsNullOrWhiteSpace(ktbConsigneFullName.Text))
				{
					cntrl = ktbConsigneFullName;
					text = "Поле [Наименование организации грузополучателя] обязательно для заполнения, продолжение невозможно";
					flag = false;
				}
			}
			if (flag && string.IsNullOrWhiteSpace(tbConsigneAddress.Text))
			{
				if (string.IsNullOrWhiteSpace(mdtbhConsigneCodeRegion.Text) && string.IsNullOrWhiteSpace(mdtbhConsigneIndex.Text) && string.IsNullOrWhiteSpace(mdtbhConsigneCity.Text) && string.IsNullOrWhiteSpace(mdtbhConsigneNasPunkt.Text) && string.IsNullOrWhiteSpace(mdtbhConsigneRaion.Text) && string.IsNullOrWhiteSpace(mdtbhConsigneStreet.Text) && string.IsNullOrWhiteSpace(mdtbhConsigneHouse.Text) && string.IsNullOrWhiteSpace(mdtbhConsigneKorpus.Text) && string.IsNullOrWhiteSpace(mdtbhConsigneAppartament.Text))
				{
					cntrl = tbConsigneAddress;
					text = "Поле [Адрес грузополучателя] обязательно для заполнения, продолжение невозможно";
					text2 = "Заполните строку адреса или подробный адрес";
					flag = false;
				}
				else if (string.IsNullOrWhiteSpace(mdtbhConsigneCodeRegion.Text))
				{
					cntrl = mdtbhConsigneCodeRegion;
					text = "Поле [Код региона] обязательно для заполнения, продолжение невозможно";
					text2 = "Заполните поле  [Код региона]";
					flag = false;
				}
			}
			if (!flag)
			{
				MessageExtra.ShowWarning(this, "Внимание!", text, text2);
				AppLogs.MessageLog(text, ELogStatus.Warning, activeMessage: false);
			}
			return flag;
		}

		/// <summary>
		/// At least one of the two date pickers must be checked. The operation-date picker is
		/// returned when neither is.
		/// </summary>
		private bool CheckDataInfoShipment(out Control cntrl)
		{
			cntrl = null;
			string text = string.Empty;
			string text2 = "Укажите значение";
			bool result = true;
			if (result && !dtpParentDocDate.Checked && !dtpDateOperation.Checked)
			{
				cntrl = dtpDateOperation;
				text = "Необходимо указать дату отгрузки или дату документа";
				result = false;
			}
			if (result)
			{
				// Index 3 of cbOperationContains is the free-text choice, so the text box must
				// then be non-blank. The other indices fill the box automatically through the
				// selection handler.
				if ((dtpParentDocDate.Checked || dtpDateOperation.Checked) && cbOperationContains.SelectedIndex == 3 && string.IsNullOrWhiteSpace(tbOperationContains.Text))
				{
					cntrl = tbOperationContains;
					text = "Необходимо указать или выбрать значение [Содержание операции], продолжение невозможно";
					result = false;
				}
			}
			// The releasing person's surname and name become mandatory only when a post is
			// entered. With a blank post, all three fields may stay empty.
			if (result && !string.IsNullOrWhiteSpace(tbReleasingPost.Text))
			{
				if (string.IsNullOrWhiteSpace(tbReleasingFam.Text))
				{
					cntrl = tbReleasingFam;
					text = "Необходимо указать значение [Фамилия отпускающего груз], продолжение невозможно";
					result = false;
				}
				else if (string.IsNullOrWhiteSpace(tbReleasingName.Text))
				{
					cntrl = tbReleasingName;
					text = "Необходимо указать значение [Имя отпускающего груз], продолжение невозможно";
					result = false;
				}
			}
			if (!result)
			{
				MessageExtra.ShowWarning(this, "Внимание!", text, text2);
				AppLogs.MessageLog(text, ELogStatus.Warning, activeMessage: false);
			}
			return result;
		}

		/// <summary>
		/// Checks the signer in this order: authority area, status, authority basis, organisation
		/// type, post, surname, name. The three combo-box failures use the "select" hint instead of
		/// the default "enter" hint.
		/// </summary>
		private bool CheckDataInfoSigner(out Control cntrl)
		{
			cntrl = null;
			string text = string.Empty;
			string text2 = "Укажите значение";
			bool flag = true;
			if (cbSignerArea.SelectedIndex == -1)
			{
				cntrl = cbSignerArea;
				text = "Поле [Область полномочий] обязательно для выбора, продолжение невозможно";
				text2 = "Выберите значение значение";
				flag = false;
			}
			if (flag && cbSignerStatus.SelectedIndex == -1)
			{
				cntrl = cbSignerStatus;
				text = "Поле [Статус] обязательно для выбора, продолжение невозможно";
				text2 = "Выберите значение значение";
				flag = false;
			}
			if (flag && string.IsNullOrWhiteSpace(tbSignerFooting.Text))
			{
				cntrl = tbSignerFooting;
				text = "Поле [Основание полномочий] обязательно для заполнения, продолжение невозможно";
				flag = false;
			}
			if (flag && cbSignerOrg.SelectedIndex == -1)
			{
				cntrl = cbSignerOrg;
				text = "Поле [Тип организации-подписанта] обязательно для выбора, продолжение невозможно";
				text2 = "Выберите значение значение";
				flag = false;
			}
			if (flag && string.IsNullOrWhiteSpace(tbSignerPost.Text))
			{
				cntrl = tbSignerPost;
				text = "Поле [Должность подписанта] обязательно для заполнения, продолжение невозможно";
				flag = false;
			}
			if (flag && string.IsNullOrWhiteSpace(ktbSignerFam.Text))
			{
				cntrl = ktbSignerFam;
				text = "Поле [Фамилия подписанта] обязательно для заполнения, продолжение невозможно";
				flag = false;
			}
			if (flag && string.IsNullOrWhiteSpace(ktbSignerName.Text))
			{
				cntrl = ktbSignerName;
				text = "Поле [Имя подписанта] обязательно для заполнения, продолжение невозможно";
				flag = false;
			}
			if (!flag)
			{
				MessageExtra.ShowWarning(this, "Внимание!", text, text2);
				AppLogs.MessageLog(text, ELogStatus.Warning, activeMessage: false);
			}
			return flag;
		}

		/// <summary>
		/// A null or empty goods list fails and returns the goods grid as the control to highlight.
		/// </summary>
		private bool CheckDataInfoGoods(out Control cntrl)
		{
			cntrl = null;
			bool result = true;
			string message = "Товары не добавлены в операцию, продолжение невозможно";
			string text = "Добавьте товары в операцию";
			if (listGoods == null || !listGoods.Any())
			{
				cntrl = dgvGoods;
				result = false;
			}
			if (!result)
			{
				MessageExtra.ShowWarning(this, "Внимание!", message, text);
				AppLogs.MessageLog(message, ELogStatus.Warning, activeMessage: false);
			}
			return result;
		}

		private void cbTypeOrg_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Flashes the given control and then puts input on it. A null control is ignored. Each
		/// await resumes on the UI thread through the WinForms synchronization context, so control
		/// properties can be changed between delays.
		/// </summary>
		private async void BlinkControl(Control control)
		{
			if (control == null)
			{
				return;
			}
			// A ComboBox is switched to OwnerDrawFixed for the flashing and set back to Normal at
			// the end.
			if (control is ComboBox)
			{
				((ComboBox)control).DrawMode = DrawMode.OwnerDrawFixed;
			}
			// The parent is disabled for the roughly 500 ms of flashing and enabled again
			// afterwards.
			if (control.Parent != null)
			{
				control.Parent.Enabled = false;
			}
			// The colour to restore is read from BackColor even for a KryptonTextBox, and that
			// value is later written into StateCommon.Back.Color1.
			Color originalColor = control.BackColor;
			Color blinkColor = Color.Red;
			// Five steps of 100 ms each: steps 0, 2 and 4 paint red and steps 1 and 3 paint the
			// original colour. The loop therefore ends on red, which is why the colour is restored
			// explicitly afterwards.
			for (int i = 0; i < 5; i++)
			{
				if (control is Krypton.Toolkit.KryptonTextBox)
				{
					((Krypton.Toolkit.KryptonTextBox)control).StateCommon.Back.Color1 = ((i % 2 == 0) ? blinkColor : originalColor);
				}
				else
				{
					control.BackColor = ((i % 2 == 0) ? blinkColor : originalColor);
				}
				await Task.Delay(100);
			}
			if (control is Krypton.Toolkit.KryptonTextBox)
			{
				((Krypton.Toolkit.KryptonTextBox)control).StateCommon.Back.Color1 = originalColor;
			}
			else
			{
				control.BackColor = originalColor;
			}
			if (control.Parent != null)
			{
				control.Parent.Enabled = true;
			}
			if (control is ComboBox)
			{
				((ComboBox)control).DrawMode = DrawMode.Normal;
			}
			// A TeltaRexTextBoxHeader gets a simulated mouse click instead of Focus, so it enters
			// edit mode. Every other control just receives focus.
			if (control is TeltaRexTextBoxHeader)
			{
				((TeltaRexTextBoxHeader)control).PerformMouseClick();
			}
			else
			{
				control.Focus();
			}
		}

		/// <summary>
		/// Index 3 enables the box and empties it for the user's own text. Any other index disables
		/// the box and copies the selected item's text into it, which CheckDataInfoShipment then
		/// treats as filled.
		/// </summary>
		private void cbOperationContains_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbOperationContains.SelectedIndex == 3)
			{
				tbOperationContains.Enabled = true;
				tbOperationContains.Text = string.Empty;
			}
			else
			{
				tbOperationContains.Enabled = false;
				tbOperationContains.Text = cbOperationContains.SelectedItem.ToString();
			}
		}
	}
}
