using TaldaVio.VetisAPI;

namespace TaldaVio.Models
{
	/// <summary>
	/// A veterinary certificate as the document lists hold it.
	/// </summary>
	public class DocumentCommon
	{
		public VetDocument VetDocument { get; set; }
	}
}
