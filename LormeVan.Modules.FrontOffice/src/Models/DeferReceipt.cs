/*
 * Keeps a shop sale in progress as a JSON file so it can be reopened later. SetDeferReceipt
 * rebuilds the shared static Current from the operation data and the bound rows, saves it and
 * registers it in All. LoadDeferReceipts rebuilds All from the folder, and HasDeferReceipts checks
 * that folder without loading everything. MoveDeferReceipt moves Current's file to the backup or
 * removed folder and clears Current. Every method except MoveDeferReceipt returns early outside
 * Shop mode, and exceptions are logged rather than rethrown.
 */
using LormeVan.BusinesLogic;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.Modules.FrontOffice.Models
{
	public class DeferReceipt
	{
		public string GUID { get; set; }

		public DateTime DateTimeReceipt { get; set; }

		public int UserID { get; set; }

		public int EmployeeID { get; set; }

		public int ObjectID { get; set; }

		public int PartnerID { get; set; }

		public string HelpNote { get; set; }

		/// <summary>
		/// Not serialized; LoadDeferReceipts recomputes it from the detail lines.
		/// </summary>
		[JsonIgnore]
		public string Text { get; set; }

		/// <summary>
		/// Not serialized; LoadDeferReceipts sets it to the file the receipt was read from.
		/// </summary>
		[JsonIgnore]
		public string Path { get; set; }

		public List<ReceiptDetail> receiptDetails { get; set; }

		/// <summary>
		/// The receipt being edited, shared by the static methods; LoadDeferReceipts and a
		/// successful MoveDeferReceipt set it to null.
		/// </summary>
		public static DeferReceipt Current { get; set; }

		public static List<DeferReceipt> All { get; set; } = new List<DeferReceipt>();

		public static void SetDeferReceipt(OperationData opData, BindingSource bsCurrentOperation)
		{
			try
			{
				if (CurrentSettings_v2.FrontMode != (int)EFrontMode.Shop)
				{
					return;
				}
				// Text is built before HelpNote is updated below, so it shows the note from the
				// previous call and is empty for a new receipt.
				if (Current == null || string.IsNullOrWhiteSpace(Current.GUID))
				{
					Current = new DeferReceipt();
					Current.GUID = Guid.NewGuid().ToString();
					Current.DateTimeReceipt = DateTime.Now;
					Current.Text = "Сумма: 0 [" + Current.HelpNote + "]";
				}
				else
				{
					Current.Text = $"Сумма: {opData.TotalSum} [{Current.HelpNote}]";
				}
				Current.PartnerID = opData.Partner.ID;
				Current.ObjectID = opData.Object.ID;
				Current.UserID = CurrentSettings_v2.ActiveUser.ID;
				Current.HelpNote = opData.Partner.DisplayName;
				Current.EmployeeID = ((opData.Employee == null) ? 0 : opData.Employee.ID);
				if (Current.receiptDetails == null)
				{
					Current.receiptDetails = new List<ReceiptDetail>();
				}
				// Lines are rebuilt from the bound rows on every call, so the saved file mirrors
				// the grid at that moment.
				Current.receiptDetails.Clear();
				foreach (Operation item in bsCurrentOperation)
				{
					// Rows whose good ID is 0 produce no detail line.
					if (item.Good?.ID == 0)
					{
						continue;
					}
					ReceiptDetail receiptDetail = new ReceiptDetail
					{
						GoodID = item.Good.ID,
						AttributeID = item.AttributeID,
						AttributeValue = item.AttributeValue,
						ExpirationDate = item.ExpirationDate,
						TypeID = item.TypeID,
						Quantity = item.Quantity,
						PriceOut = item.PriceOut,
						Discount = item.Discount,
						Marks = item.Marks,
						Note = string.Empty,
						EmployeeID = ((item.Employee == null) ? 0 : item.Employee.ID)
					};
					receiptDetail.SetID = ((item.Set == null) ? 0 : item.Set.ID);
					if (item.Modifiers != null && item.Modifiers.Count > 0)
					{
						receiptDetail.Modifiers = new List<ReceiptModifier>();
						foreach (Item modifier in item.Modifiers)
						{
							receiptDetail.Modifiers.Add(new ReceiptModifier(modifier.Good.ID, modifier.Quantity));
						}
					}
					Current.receiptDetails.Add(receiptDetail);
				}
				// With no lines nothing is written and any existing file is deleted, but Current
				// stays in All.
				if (Current.receiptDetails.Count > 0)
				{
					if (string.IsNullOrWhiteSpace(Current.Path))
					{
						// The name comes from the creation time and is set only once, so later
						// saves overwrite the same file.
						Current.Path = $"{Paths.GetPathDeferReceipt}Receipt{Current.DateTimeReceipt:ddMMyyyyHHmmss}.json";
					}
					string contents = Serializing_v2.ToSerializeJson(Current, Formatting.Indented);
					File.WriteAllText(Current.Path, contents);
					// Matching by GUID keeps repeated saves from adding duplicates.
					if (!All.Any((DeferReceipt d) => d.GUID == Current.GUID))
					{
						All.Add(Current);
					}
				}
				else if (!string.IsNullOrWhiteSpace(Current.Path) && File.Exists(Current.Path))
				{
					File.Delete(Current.Path);
				}
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Метод [SetDeferReceipt]");
			}
		}

		public static void LoadDeferReceipts()
		{
			try
			{
				Current = null;
				if (CurrentSettings_v2.FrontMode != (int)EFrontMode.Shop)
				{
					return;
				}
				List<DeferReceipt> list = new List<DeferReceipt>();
				string[] files = Directory.GetFiles(Paths.GetPathDeferReceipt);
				foreach (string text in files)
				{
					DeferReceipt deferReceipt = Serializing_v2.ToDeSerializeJson<DeferReceipt>(File.ReadAllText(text));
					if (deferReceipt == null)
					{
						// A file that deserializes to null is deleted rather than listed.
						File.Delete(text);
						continue;
					}
					// Total is the sum of Quantity × PriceOut, e.g. 2 × 150 + 1 × 40 = 340 gives
					// "Сумма: 340 [note]".
					decimal num = 0m;
					foreach (ReceiptDetail receiptDetail in deferReceipt.receiptDetails)
					{
						num += receiptDetail.Quantity * receiptDetail.PriceOut;
					}
					deferReceipt.Text = $"Сумма: {num} [{deferReceipt.HelpNote}]";
					deferReceipt.Path = text;
					list.Add(deferReceipt);
				}
				// Newest receipts come first.
				All = (from d in list
					orderby d.DateTimeReceipt descending
					select d).ToList();
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Метод [LoadDeferReceipts]");
			}
		}

		public static bool HasDeferReceipts()
		{
			try
			{
				if (CurrentSettings_v2.FrontMode != (int)EFrontMode.Shop)
				{
					return false;
				}
				string pathDeferReceipt = Paths.GetPathDeferReceipt;
				if (!Directory.Exists(pathDeferReceipt))
				{
					return false;
				}
				string[] files = Directory.GetFiles(pathDeferReceipt);
				if (files.Length == 0)
				{
					return false;
				}
				// With several files the method returns true without reading any of them; a single
				// file counts only if it has detail lines.
				if (files.Length > 1)
				{
					return true;
				}
				DeferReceipt deferReceipt = Serializing_v2.ToDeSerializeJson<DeferReceipt>(File.ReadAllText(files[0]));
				return deferReceipt?.receiptDetails != null && deferReceipt.receiptDetails.Count > 0;
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex, "Метод [HasDeferReceipts]");
				return false;
			}
		}

		public static void MoveDeferReceipt(string docNumber, EDeferReceiptPath eDeferReceiptPath)
		{
			try
			{
				if (Current == null)
				{
					return;
				}
				// New leaves both the file and Current in place.
				if (eDeferReceiptPath == EDeferReceiptPath.New)
				{
					return;
				}
				// A document number becomes a file-name prefix, e.g. "123" gives "123_".
				docNumber = (string.IsNullOrWhiteSpace(docNumber) ? string.Empty : (docNumber + "_"));
				string path = Current.Path;
				FileInfo fileInfo = new FileInfo(path);
				// If the file is already gone, Current is cleared but All is left unchanged.
				if (!fileInfo.Exists)
				{
					Current = null;
					return;
				}
				string text = ((eDeferReceiptPath == EDeferReceiptPath.Backup) ? Paths.GetPathBackupDeferReceipt : Paths.GetPathRemovedDeferReceipt);
				string text2 = text + docNumber + fileInfo.Name;
				FileInfo fileInfo2 = new FileInfo(text2);
				if (fileInfo2.Exists)
				{
					// On a name clash a new GUID is inserted, e.g. "123_" becomes "123__<guid>_",
					// so the existing file is not overwritten.
					docNumber = ((!string.IsNullOrWhiteSpace(docNumber)) ? (docNumber + "_" + Guid.NewGuid().ToString() + "_") : (Guid.NewGuid().ToString() + "_"));
					text2 = text + docNumber + fileInfo.Name;
					File.Move(path, text2);
				}
				else
				{
					File.Move(path, text2);
				}
				// Removal by GUID must happen before Current is cleared.
				All.RemoveAll((DeferReceipt d) => d.GUID == Current.GUID);
				Current = null;
			}
			catch (Exception ex)
			{
				AppLogs.MessageLog(ex);
			}
		}
	}
}
