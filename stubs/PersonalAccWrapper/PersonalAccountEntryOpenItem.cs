using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace PersonalAccWrapper {
	public partial class PersonalAccountEntryOpenItem : PersonalAccWrapper.PersonalAccountEntryOpenItem_BaseWrapper, BaseWrapper.BWBoInterface {
		public PersonalAccountEntryOpenItem(PersonalAccWrapper.PersonalAccountEntryOpenItem a0) { }
		public PersonalAccountEntryOpenItem() { }
		public BaseWrapper.VDate GetDueDate() { return default; }
		public void Assign(BaseWrapper.BWBoInterface a0) { }
		public void SetFirstOpenItem(PersonalAccWrapper.OpenItemData a0) { }
		public void SetOpenItemDatas(List<PersonalAccWrapper.OpenItemData> a0) { }
		public bool IsInvoice() { return default; }
		public bool HasCustomerSpecificData() { return default; }
		public bool HasOneOffAddress() { return default; }
		public bool HasSupplierSpecificData() { return default; }
		public PersonalAccWrapper.personalacc.SupplierSpecificData GetSupplierSpecificData() { return default; }
		public void SetWithholdToDate(BaseWrapper.VDate a0) { }
		public void SetExcludeFromCentralizedPayment(bool a0) { }
		public void SetOcrBString(BaseWrapper.VString a0) { }
		public void SetSupplierSpecificData(PersonalAccWrapper.personalacc.SupplierSpecificData a0) { }
		public void SetInvoice(bool a0) { }
		public void SetAnalysisCodes(object a0) { }
		public void SetOpenItemNote(BaseWrapper.VString a0) { }
		public void SetDiscountType(PersonalAccWrapper.DiscountTypeEnum a0) { }
		public void SetInvoiceValueDate(BaseWrapper.VDate a0) { }
		public void SetDueDate(BaseWrapper.VDate a0) { }
		public void SetOidInstalmentTermOfPayment(BaseWrapper.ObjectID a0) { }
		public void SetOidTermOfPayment(BaseWrapper.ObjectID a0) { }
		public void ClearOidInstalmentTermOfPayment() { }
		public void ClearOidTermOfPayment() { }
		public void SetPaymentType(object a0) { }
		public void SetOneOffAddress(PersonalAccWrapper.PersonalAccountAddress a0) { }
		public void ClearOneOffAddress() { }
		public void SetOidServiceTypeAWV(BaseWrapper.ObjectID a0) { }
		public bool IsNew() { return default; }
		public bool HasDeliveryAddress() { return default; }
		public PersonalAccWrapper.DeliveryAddress GetDeliveryAddress() { return default; }
		public void SetDeliveryAddress(PersonalAccWrapper.DeliveryAddress a0) { }
		public void ClearDeliveryAddress() { }
		public BaseWrapper.VDate GetWithholdToDate() { return default; }
		public string GetDetails() { return default; }
		public bool GetExcludeFromCentralizedPayment() { return default; }
		public string GetOcrBString() { return default; }
		public PersonalAccWrapper.personalacc.CustomerSpecificData GetCustomerSpecificData() { return default; }
		public void SetCustomerSpecificData(PersonalAccWrapper.personalacc.CustomerSpecificData a0) { }
		public void ClearBankAddress() { }
		public PersonalAccWrapper.PersonalAccountAddress GetOneOffAddress() { return default; }
		public List<PersonalAccWrapper.OpenItemData> GetOpenItemDatas() { return default; }
		public PersonalAccWrapper.OpenItemData GetFirstOpenItem() { return default; }
	}
}
