using LormeVan.BusinesLogic;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.Modules.FrontOffice.Models
{
	/// <summary>
	/// A hall layout. Location identifies the hall, and Tables holds the placed tables with their
	/// sizes and positions.
	/// </summary>
	public class Maket
	{
		public string Location { get; set; } = string.Empty;

		public string PathBackgroundImage { get; set; } = string.Empty;

		public int Width { get; set; }

		public int Height { get; set; }

		public int TableColor { get; set; }

		public int BackgroundColor { get; set; }

		public bool IsImageButton { get; set; }

		public bool IsNameOrCode { get; set; } = true;

		public List<MaketTable> Tables { get; set; } = new List<MaketTable>();

		public Maket()
		{
		}

		public Maket(string location)
		{
			Location = location;
		}
	}
	public class MaketTable
	{
		public int ID { get; set; }

		public string PathImage { get; set; }

		/// <summary>
		/// Not serialized. Only the ID, image name, size and position are stored for a table.
		/// </summary>
		[JsonIgnore]
		public Table Table { get; set; } = new Table();

		public int Width { get; set; }

		public int Height { get; set; }

		public int LocationX { get; set; }

		public int LocationY { get; set; }

		/// <summary>
		/// btn.Tag must hold a MaketTable. Images come from the TeltaRex folder. PathImage stores
		/// only the file name, so usedTag is inserted before it when a stored image is reused.
		/// </summary>
		public static void SetImage(Button btn, string type = "", string usedTag = "")
		{
			string path = Paths.GetPathTableImages + "TeltaRex\\";
			if (btn.BackgroundImage != null)
			{
				// The old image is disposed before it is replaced, so its resources are released.
				btn.BackgroundImage.Dispose();
				btn.BackgroundImage = null;
			}
			btn.BackColor = Color.Transparent;
			MaketTable maketTable = (MaketTable)btn.Tag;
			// With no stored image, the default depends on shape: square buttons get SquareSeat4
			// and others get RectangleSeat4. Buttons wider than tall load rotated (isRotate).
			if (string.IsNullOrEmpty(maketTable.PathImage))
			{
				if (btn.Height == btn.Width)
				{
					type = (string.IsNullOrWhiteSpace(type) ? "SquareSeat4" : type);
					btn.BackgroundImage = GlobalCommon.GetSvgImage(path + type + ".svg");
				}
				else if (btn.Width > btn.Height)
				{
					type = (string.IsNullOrWhiteSpace(type) ? "RectangleSeat4" : type);
					btn.BackgroundImage = GlobalCommon.GetSvgImage(path + type + ".svg", isRotate: true);
				}
				else
				{
					type = (string.IsNullOrWhiteSpace(type) ? "RectangleSeat4" : type);
					btn.BackgroundImage = GlobalCommon.GetSvgImage(path + type + ".svg");
				}
				maketTable.PathImage = type + ".svg";
			}
			else if (string.IsNullOrWhiteSpace(type))
			{
				btn.BackgroundImage = ((btn.Width > btn.Height) ? GlobalCommon.GetSvgImage(path + usedTag + maketTable.PathImage, isRotate: true) : GlobalCommon.GetSvgImage(path + usedTag + maketTable.PathImage));
			}
			else
			{
				maketTable.PathImage = type + ".svg";
				btn.BackgroundImage = ((btn.Width > btn.Height) ? GlobalCommon.GetSvgImage(path + maketTable.PathImage, isRotate: true) : GlobalCommon.GetSvgImage(path + maketTable.PathImage));
			}
		}
	}
}
