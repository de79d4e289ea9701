namespace ZalleDor.Models {
	public static class EtrnListDefaults {
		/// <summary>
		/// Passed unchanged as the number query value in UrlEpd.EtrnsBySubscriber, so its sign is
		/// kept.
		/// </summary>
		public const int RecentCount = -20;
	}

	/// <summary>
	/// Local waybill statuses, compared with EtrnOutDoc.Status.
	/// </summary>
	public static class EtrnStatus {
		/// <summary>
		/// Signed and sent (T1 signed); from here the waybill is view-only.
		/// </summary>
		public const int Sent = EtrnOutDoc.StatusSigned;
	}

	public enum EtrnPartyRole {
		Unknown = 0,
		Shipper = 1,
		Carrier = 2,
		Consignee = 3,
		LocalDraft = 4
	}

	/// <summary>
	/// Each value equals its T number, for example T3 = 3.
	/// </summary>
	public enum EtrnTitleKind {
		Unknown = 0,
		T1 = 1,
		T2 = 2,
		T3 = 3,
		T4 = 4,
		T5 = 5,
		T6 = 6,
		T7 = 7,
		T8 = 8
	}

	/// <summary>
	/// The codes do not rise with the T number: T7 and T8 come before T5. Look a code up by name,
	/// never by offset.
	/// </summary>
	public static class EtrnTitleTypes {
		public const string T1 = "1110339v5.01";
		public const string T2 = "1110340v5.01";
		public const string T3 = "1110341v5.01";
		public const string T4 = "1110342v5.01";
		public const string T7 = "1110343v5.01";
		public const string T8 = "1110344v5.01";
		public const string T5 = "1110345v5.01";
		public const string T6 = "1110346v5.01";
	}
}
