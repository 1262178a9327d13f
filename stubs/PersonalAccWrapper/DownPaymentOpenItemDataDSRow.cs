// Replacement of the PersonalAccWrapper library for this module: the column positions of the down-payment open-item grid (TVOpenItemCallbackListFrame; 10 is the tax amount).
namespace PersonalAccWrapper {
	public enum DownPaymentOpenItemDataDSRow {
		ProcessId = 0,
		DocTypeCode = 1,
		RefNumber = 2,
		DocDate = 3,
		CurrCode = 4,
		PayAmount = 5,
		DiscAmount = 6,
		OpenAmount = 7,
		SetAmount = 8,
		TaxcodeCode = 9,
		CostUnit = 11,
		Diary = 12,
		PayFlag = 13,
	}
}
