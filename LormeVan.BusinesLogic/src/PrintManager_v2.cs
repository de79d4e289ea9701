/*
 * Keeps the list of print documents in PrintManager_v2.xml under Paths.PathDataApp and exposes it
 * in two forms. One is a DataTable with a fixed column schema, and the other is a TeltaRexPrint
 * object graph built with XmlSerializer. Each getter reads the file again on every access. Each
 * setter stores the value in a static field, writes the whole file, and logs write failures
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace LormeVan.BusinesLogic
{
	/// <summary>
	/// The root element and each item element are named MiDays and PrintManager. These are the same
	/// names the DataTable view uses for its DataSet and table, so both views read one file layout.
	/// </summary>
	[XmlRoot(ElementName = "MiDays")]
	public class TeltaRexPrint
	{
		[XmlElement(ElementName = "PrintManager")]
		public List<PrintManager_v2> ListDocuments { get; set; }
	}


	/// <summary>
	/// XmlSerializer writes each public property as a child element named after it.
	/// </summary>
	[XmlRoot(ElementName = "PrintManager")]
	public class PrintManager_v2
	{
		/// <summary>
		/// Уникальный идентификатор
		/// </summary>
		public string GUID { get; set; }

		/// <summary>
		/// Тип действия
		/// </summary>
		public int ActionType { get; set; } = 1;

		/// <summary>
		/// Тип операции
		/// </summary>
		public int OperType { get; set; }

		/// <summary>
		/// Страна отчета
		/// </summary>
		public int Country { get; set; } = CurrentSettings_v2.Country;

		/// <summary>
		/// Тип документа
		/// </summary>
		public int DocType { get; set; }

		/// <summary>
		/// Название документа
		/// </summary>
		public string DocName { get; set; }

		/// <summary>
		/// Название файла отчета
		/// </summary>
		public string DocFilePath { get; set; }

		/// <summary>
		/// Идентификатор файла отчета
		/// </summary>
		public int ID { get; set; }

		/// <summary>
		/// Приоритетный документ
		/// </summary>
		public string Priority { get; set; }

		/// <summary>
		/// Язык
		/// </summary>
		public int Language { get; set; }


		public int OtherTypeInt { get; set; }

		public string OtherType { get; set; }
	}


	public static class PrintManager
	{
		static DataTable getPrintDocuments;
		/// <summary>
		/// The getter builds a new table each time and never returns the static field.
		/// </summary>
		public static DataTable GetPrintDocuments
		{
			get
			{
				var ds = new DataSet("MiDays");
				var dt = new DataTable("PrintManager");

				var path = Paths.PathDataApp;

				var fileData = new FileInfo(path + "PrintManager_v2.xml");
				if (fileData.Exists)
				{
					// The schema is declared before ReadXml so that OperType, ID and ActionType
					// load as integers. Country and Language stay string columns here, although
					// they are int in PrintManager_v2.
					dt.Columns.Add("GUID");
					dt.Columns.Add("OperType", Type.GetType("System.Int32"));
					dt.Columns.Add("DocName");
					dt.Columns.Add("DocFilePath");
					dt.Columns.Add("ID", Type.GetType("System.Int32"));
					dt.Columns.Add("Priority");
					dt.Columns.Add("Country");
					dt.Columns.Add("Language");
					dt.Columns.Add("ActionType", typeof(int));
					ds.Tables.Add(dt);


					ds.Tables["PrintManager"].ReadXml(path + "PrintManager_v2.xml");
					return ds.Tables["PrintManager"];
				}
				else
				{
					// When the file is missing, an empty table is returned with the same columns
					// and the same MiDays parent, so callers can add rows and assign it back.
					dt.TableName = "PrintManager";
					dt.Columns.Add("GUID");
					dt.Columns.Add("OperType", Type.GetType("System.Int32"));
					dt.Columns.Add("DocName");
					dt.Columns.Add("DocFilePath");
					dt.Columns.Add("ID", Type.GetType("System.Int32"));
					dt.Columns.Add("Priority");
					dt.Columns.Add("Country");
					dt.Columns.Add("Language");
					dt.Columns.Add("ActionType", typeof(int));
					ds.Tables.Add(dt);
					return ds.Tables["PrintManager"];
				}
			}
			set
			{
				getPrintDocuments = value;
				try
				{
					// For a table that came from the getter, WriteXml uses its MiDays DataSet as
					// the root element.
					getPrintDocuments.WriteXml(Paths.PathDataApp + "PrintManager_v2.xml");
				}
				catch (Exception ex)
				{
					AppLogs.MessageLog(ex, "", ELogStatus.Information, false, true);
				}
			}
		}

		static TeltaRexPrint getListPrintDocuments;
		public static TeltaRexPrint GetListPrintDocuments
		{
			get
			{
				string path = Paths.PathDataApp;
				FileInfo fileData = new FileInfo(path + "PrintManager_v2.xml");

				var miday = new TeltaRexPrint();

				// CheckFilePrintManager is called only when the file is absent. If the file still
				// does not exist afterwards, document.Load throws and the getter does not catch
				// it.
				if (!fileData.Exists)
				{
					Paths.CheckFilePrintManager();
				}

				XmlDocument document = new XmlDocument();
				document.Load(path + "PrintManager_v2.xml");
				// Deserializes from the loaded document's text, and each read builds a new
				// TeltaRexPrint from disk.
				using (XmlReader reader = XmlReader.Create(new StringReader(document.InnerXml)))
				{
					XmlSerializer fSerializer = new XmlSerializer(typeof(TeltaRexPrint));
					var listPrint = (TeltaRexPrint)fSerializer.Deserialize(reader);
					miday = listPrint;
				}
				return miday;
			}
			set
			{
				try
				{
					getListPrintDocuments = value;
					XmlSerializer formatter = new XmlSerializer(typeof(TeltaRexPrint));
					// FileMode.Truncate requires the file to exist already. If it is missing, the
					// open throws and the error is only logged, so nothing is written.
					using (FileStream fs = new FileStream(Paths.PathDataApp + "PrintManager_v2.xml", FileMode.Truncate))
					{
						formatter.Serialize(fs, getListPrintDocuments);
					}
				}
				catch (Exception ex)
				{
					AppLogs.MessageLog(ex, "", ELogStatus.Information, false, true);
				}
			}
		}
	}
}
