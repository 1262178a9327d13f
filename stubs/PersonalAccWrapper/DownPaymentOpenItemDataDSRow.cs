using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public enum DownPaymentOpenItemDataDSRow {
		PayFlag = 0,
		DocDate = 1,
		RefNumber = 2,
		ProcessId = 3,
		DocTypeCode = 4,
		CurrCode = 5,
		Diary = 6,
		CostUnit = 7,
		TaxcodeCode = 8,
		OpenAmount = 9,
		PayAmount = 11,
		DiscAmount = 12,
		SetAmount = 13,
	}
}
