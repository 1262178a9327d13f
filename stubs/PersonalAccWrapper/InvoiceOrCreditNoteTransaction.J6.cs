// Replacement of the PersonalAccWrapper library for this module: the JPK VAT markers of a transaction as the text of its JpkVat column.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FrameworkWrapper;

namespace PersonalAccWrapper {
	public partial class InvoiceOrCreditNoteTransaction {
		/// <summary>The document type (NONE, WEW, RO, FP, MK, VATRR) then the set markers (Gtu01..Gtu13, TaxCorrection, SW, EE, ...); "" without JPK VAT data.</summary>
		internal static string JpkText(JPKVAT jpk) {
			if (jpk == null) return "";
			List<string> marks = new List<string> { jpk.DocumentTypeJPKVAT.ToString().Replace("DocumentTypeJPKVATEnum_", "") };
			if (jpk.IsTaxCorrection) marks.Add("TaxCorrection");
			foreach (object part in new object[] { jpk.GTU, jpk.IndicatorsJPKVAT })
				foreach (PropertyInfo p in part.GetType().GetProperties())
					if ((bool)p.GetValue(part)) marks.Add(p.Name.Substring(2));
			return string.Join(" ", marks);
		}

		internal static JPKVAT JpkOf(string text) {
			if (string.IsNullOrEmpty(text)) return null;
			string[] marks = text.Split(' ');
			JPKVAT jpk = new JPKVAT {
				DocumentTypeJPKVAT = (DocumentTypeJPKVATEnum)Enum.Parse(typeof(DocumentTypeJPKVATEnum), "DocumentTypeJPKVATEnum_" + marks[0]),
				IsTaxCorrection = marks.Contains("TaxCorrection")
			};
			foreach (object part in new object[] { jpk.GTU, jpk.IndicatorsJPKVAT })
				foreach (PropertyInfo p in part.GetType().GetProperties()) p.SetValue(part, marks.Contains(p.Name.Substring(2)));
			return jpk;
		}
	}
}
