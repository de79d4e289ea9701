/*
 * Prepares a FastReport report's data dictionary and holds the business-object lists that the
 * report prints. PreparingFastReport goes through each data source and renames or disables it by
 * name. For any source whose data type is generic, it passes the first type argument to GetAlias.
 * GetAlias walks the columns recursively, enabling each one and taking its alias from the
 * [Display] name of the property with the same name. Clear empties most of the lists and resets
 * Email so the instance can be filled again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Reflection;
using FastReport;
using FastReport.Data;
using LormeVan.Resources;
using Newtonsoft.Json;

namespace LormeVan.BusinesLogic
{
	public class PrintData
	{
		/// <summary>
		/// The JSON serializer skips this property, so serialized print data carries only the lists
		/// and flags.
		/// </summary>
		[JsonIgnore]
		public DataSet dsTemp { get; set; } = new DataSet();
		public bool IsPrint { get; set; } = true;
		public bool IsDesign { get; set; }

		public string Email { get; set; } = string.Empty;

		/// <summary>
		/// These Display names become report column aliases when GetAlias walks a type that has
		/// these properties, for example a column named Objects gets the alias "Объект".
		/// </summary>
		[Display(Name = "Объект")]
		public List<Object_v3> Objects { get; set; } = new List<Object_v3>();

		public List<Object_v3> ObjectsTransferIn { get; set; } = new List<Object_v3>();
		public List<Object_v3> ObjectsTransferOut { get; set; } = new List<Object_v3>();

		[Display(Name = "Организация")]
		public List<Organization_v3> Organizations { get; set; } = new List<Organization_v3>();

		[Display(Name = "Пользователь")]
		public List<User_v3> Users { get; set; } = new List<User_v3>();

		[Display(Name = "Партнёр")]
		public List<Partner_v3> Partners { get; set; } = new List<Partner_v3>();

		[Display(Name = "Операция")]
		public List<Operation> Operations { get; set; } = new List<Operation>();


		public bool IsExistServiceGoods { get; set; }

		[Display(Name = "Товар")]
		public List<Good_v3> Goods { get; set; } = new List<Good_v3>();

		[Display(Name = "Марки")]
		public List<object> Marks { get; set; } = new List<object>();

		[Display(Name = "НДС")]
		public List<VAT> VATs { get; set; } = new List<VAT>();

		[Display(Name = "Ценовые группы")]
		public List<PriceGroup> PriceGroups { get; set; } = new List<PriceGroup>();

		/// <summary>
		/// This is a public field, not a property, so GetAlias's GetProperty lookup never matches
		/// it; its data source is named only through the "opData" case below.
		/// </summary>
		public List<OperationData> opData = new List<OperationData>();

		/// <summary>
		/// Call this before designing or showing the report. Aliases and Enabled flags are written
		/// straight into the report's dictionary objects, so running it twice gives the same
		/// result.
		/// </summary>
		public static void PreparingFastReport(Report rpt)
		{
			//  Подготовка справочников
			foreach (DataSourceBase dataSourceBase in rpt.Dictionary.DataSources)
			{
				// Unlisted names fall to the default case and keep their alias and Enabled state,
				// but they still get column aliasing below.
				switch (((Base)dataSourceBase).Name)
				{
					// The unsuffixed sources (Objects, Users, Organizations, Partners, Goods,
					// PricesGroups) get an "_old" alias and are disabled. The "_v2" sources and
					// PriceGroups are enabled under localized names instead.
					case "Objects":
						((DataComponentBase)dataSourceBase).Alias = "Objects_old";
						((DataComponentBase)dataSourceBase).Enabled = false;
						break;
					case "GoodsPrices":
					case "Prices":
						((DataComponentBase)dataSourceBase).Alias = "Цены товара";
						((DataComponentBase)dataSourceBase).Enabled = true;
						break;
					case "GoodsAttributes":
					case "Attributes":
						((DataComponentBase)dataSourceBase).Alias = "Характеристики товара";
						((DataComponentBase)dataSourceBase).Enabled = true;
						break;
					case "GoodsProperties":
					case "Properties":
						((DataComponentBase)dataSourceBase).Alias = Lang.GoodProperties;
						((DataComponentBase)dataSourceBase).Enabled = true;
						break;
					case "Alcohols":
						((DataComponentBase)dataSourceBase).Alias = "Алко свойства товара";
						((DataComponentBase)dataSourceBase).Enabled = true;
						break;

					case "Users":
						((DataComponentBase)dataSourceBase).Alias = "Users_old";
						((DataComponentBase)dataSourceBase).Enabled = false;
						break;
					case "Organizations":
						((DataComponentBase)dataSourceBase).Alias = "Organizations_old";
						((DataComponentBase)dataSourceBase).Enabled = false;
						break;
					case "Partners":
						((DataComponentBase)dataSourceBase).Alias = "Partners_old";
						((DataComponentBase)dataSourceBase).Enabled = false;
						break;

					case "Goods":
						((DataComponentBase)dataSourceBase).Alias = "Goods_old";
						((DataComponentBase)dataSourceBase).Enabled = false;
						break;
					case "PricesGroups":
						((DataComponentBase)dataSourceBase).Alias = "PricesGroups_old";
						((DataComponentBase)dataSourceBase).Enabled = false;
						break;

					case "Operations":
						((DataComponentBase)dataSourceBase).Alias = "Строки операции";
						((DataComponentBase)dataSourceBase).Enabled = true;
						break;
					case "Objects_v2":
						((DataComponentBase)dataSourceBase).Alias = "Объект";
						((DataComponentBase)dataSourceBase).Enabled = true;
						break;
					case "ObjectsTransferIn":
						((DataComponentBase)dataSourceBase).Alias = "ObjectsTransferIn";
						((DataComponentBase)dataSourceBase).Enabled = true;
						break;
					case "ObjectsTransferOut":
						((DataComponentBase)dataSourceBase).Alias = "ObjectsTransferOut";
						((DataComponentBase)dataSourceBase).Enabled = true;
						break;
					case "Users_v2":
						((DataComponentBase)dataSourceBase).Alias = Lang.User;
						((DataComponentBase)dataSourceBase).Enabled = true;
						break;
					case "Organizations_v2":
						((DataComponentBase)dataSourceBase).Alias = Lang.Organization;
						((DataComponentBase)dataSourceBase).Enabled = true;
						break;
					case "Partners_v2":
						((DataComponentBase)dataSourceBase).Alias = Lang.Partner;
						((DataComponentBase)dataSourceBase).Enabled = true;
						break;
					case "Goods_v2":
						((DataComponentBase)dataSourceBase).Alias = Lang.Товар;
						((DataComponentBase)dataSourceBase).Enabled = true;
						break;
					case "PriceGroups":
						((DataComponentBase)dataSourceBase).Alias = Lang.PriceGroups;
						((DataComponentBase)dataSourceBase).Enabled = true;
						break;
					case "opData":
						((DataComponentBase)dataSourceBase).Alias = "Общие данные";
						((DataComponentBase)dataSourceBase).Enabled = true;
						break;

					default:
						break;
				}

				// Column aliasing runs for every source with a data type, including the ones
				// disabled above, because GetAlias enables columns and not the source itself.
				if (dataSourceBase.DataType != null)
				{
					// Only generic types such as List<T> qualify, and their first type argument is
					// treated as the business-object type. Sources with a non-generic data type
					// keep their column names.
					if (dataSourceBase.DataType.GenericTypeArguments.Count() > 0)
					{
						var listType = dataSourceBase.DataType.GenericTypeArguments[0];

						if (listType != null)
						{
							GetAlias(dataSourceBase, listType);
						}
					}
				}
			}
		}


		/// <summary>
		/// For one data source, every column is enabled whether or not a matching property exists.
		/// A column whose name matches a public property of buisnesObjectType takes that property's
		/// Display name as its alias. For example, a column "Goods" on PrintData becomes "Товар".
		/// </summary>
		static void GetAlias(DataSourceBase dsItem, Type buisnesObjectType)
		{
			//  Для всех столбцов
			foreach (Column column in dsItem.Columns)
			{
				//  Включить столбец
				((DataComponentBase)column).Enabled = true;

				//  Получить все свойства бизнес-объекта
				PropertyInfo buisnesObjectProperty = buisnesObjectType.GetProperty(((Base)column).Name);
				// Columns with no matching property keep their current alias, and their child
				// columns are not visited.
				if (buisnesObjectProperty != null)
				{
					Attribute displayAttribute = buisnesObjectProperty.GetCustomAttribute(typeof(DisplayAttribute));
					if (displayAttribute != null)
					{
						((DataComponentBase)column).Alias = (displayAttribute as DisplayAttribute).Name;
					}

					// The recursion goes into the property's declared type, so nested columns are
					// matched against that type's properties.
					GetAlias(column, buisnesObjectProperty.PropertyType);
				}
			}
		}

		/// <summary>
		/// This is the nested-column overload. It repeats the enable-and-alias step one level down
		/// and stops when a column has no child columns.
		/// </summary>
		static void GetAlias(Column dsItem, Type buisnesObjectType)
		{
			//  Для всех столбцов
			foreach (Column column in dsItem.Columns)
			{
				//  Включить столбец
				((DataComponentBase)column).Enabled = true;

				//  Получить все свойства бизнес-объекта
				PropertyInfo buisnesObjectProperty = buisnesObjectType.GetProperty(((Base)column).Name);
				if (buisnesObjectProperty != null)
				{
					Attribute displayAttribute = buisnesObjectProperty.GetCustomAttribute(typeof(DisplayAttribute));
					if (displayAttribute != null)
					{
						((DataComponentBase)column).Alias = (displayAttribute as DisplayAttribute).Name;
					}

					// Unlike the data-source overload, the next level is resolved from the
					// column's own DataType rather than from the property's type.
					GetAlias(column, column.DataType);
				}
			}
		}

		/// <summary>
		/// PriceGroups, opData, dsTemp and the boolean flags are left as they are.
		/// </summary>
		public void Clear()
		{
			Operations.Clear();
			Goods.Clear();
			Objects.Clear();
			ObjectsTransferIn.Clear();
			ObjectsTransferOut.Clear();
			Organizations.Clear();
			Users.Clear();
			Partners.Clear();
			VATs.Clear();
			Marks.Clear();
			Email = string.Empty;
		}
	}
}
