// Replacement of the PersonalAccWrapper library for this module: the open-item part of a personal account entry: invoice or credit note, due date, terms, payment type,
// one-off / delivery addresses, customer- or supplier-specific data and the open items (instalments).
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace PersonalAccWrapper {
	public partial class PersonalAccountEntryOpenItem : PersonalAccountEntryOpenItem_BaseWrapper, BWBoInterface {
		internal string Id = "";
		internal bool Invoice = true;
		internal object AnalysisCodes;
		internal string Note = "", OidTermOfPayment = "", OidInstalmentTermOfPayment = "", OidServiceTypeAWV = "", OcrB = "";
		internal DiscountTypeEnum DiscountType = VPersonalAccStringLists.DiscountTypeStringList.NoDiscount;
		internal DateTime? InvoiceValueDate, DueDate, WithholdToDate;
		internal PaymentTypeEnum PaymentType;
		internal bool ExcludeFromCentralizedPayment;
		internal PersonalAccountAddress OneOffAddress;
		internal DeliveryAddress Delivery;
		internal personalacc.CustomerSpecificData Customer;
		internal personalacc.SupplierSpecificData Supplier;
		internal List<OpenItemData> Items = new List<OpenItemData>();

		public PersonalAccountEntryOpenItem() { }
		public PersonalAccountEntryOpenItem(PersonalAccountEntryOpenItem other) { if (other != null) CopyFrom(other); }

		internal void CopyFrom(PersonalAccountEntryOpenItem o) {
			Id = o.Id; Invoice = o.Invoice; AnalysisCodes = o.AnalysisCodes; Note = o.Note;
			OidTermOfPayment = o.OidTermOfPayment; OidInstalmentTermOfPayment = o.OidInstalmentTermOfPayment;
			OidServiceTypeAWV = o.OidServiceTypeAWV; OcrB = o.OcrB; DiscountType = o.DiscountType;
			InvoiceValueDate = o.InvoiceValueDate; DueDate = o.DueDate; WithholdToDate = o.WithholdToDate;
			PaymentType = o.PaymentType; ExcludeFromCentralizedPayment = o.ExcludeFromCentralizedPayment;
			OneOffAddress = o.OneOffAddress == null ? null : new PersonalAccountAddress(o.OneOffAddress);
			Delivery = o.Delivery == null ? null : new DeliveryAddress(o.Delivery);
			Customer = o.Customer == null ? null : new personalacc.CustomerSpecificData(o.Customer);
			Supplier = o.Supplier == null ? null : new personalacc.SupplierSpecificData(o.Supplier);
			Items = o.Items.Select(i => new OpenItemData(i)).ToList();
		}

		public bool IsNew() { return Id.Length == 0; }
		public bool IsInvoice() { return Invoice; }
		public void SetInvoice(bool invoice) { Invoice = invoice; }
		public void SetAnalysisCodes(object codes) { AnalysisCodes = codes; }
		public void SetOpenItemNote(VString note) { Note = PaData.S(note); }
		public void SetDiscountType(DiscountTypeEnum type) { DiscountType = type; }
		public VDate GetInvoiceValueDate() { return PaData.D(InvoiceValueDate); }
		public void SetInvoiceValueDate(VDate date) { InvoiceValueDate = PaData.D(date); }
		public DiscountTypeEnum GetDiscountType() { return DiscountType; }
		public PaymentTypeEnum GetPaymentType() { return PaymentType; }
		/// <summary>The instalment term when one is set, else the ordinary term; null without a term.</summary>
		public TermOfPayment GetTermOfPayment() {
			Stubs.Record t = Stubs.Store.Get("termsofpayment", OidInstalmentTermOfPayment.Length > 0 ? OidInstalmentTermOfPayment : OidTermOfPayment);
			return t == null ? null : new TermOfPayment(t);
		}
		public VDate GetDueDate() { return PaData.D(DueDate); }
		public void SetDueDate(VDate date) { DueDate = PaData.D(date); }
		public void SetOidTermOfPayment(ObjectID oid) { OidTermOfPayment = PaData.S(oid); }
		public void ClearOidTermOfPayment() { OidTermOfPayment = ""; }
		public void SetOidInstalmentTermOfPayment(ObjectID oid) { OidInstalmentTermOfPayment = PaData.S(oid); }
		public void ClearOidInstalmentTermOfPayment() { OidInstalmentTermOfPayment = ""; }
		public void SetPaymentType(PaymentTypeEnum type) { PaymentType = type; }
		public void SetOidServiceTypeAWV(ObjectID oid) { OidServiceTypeAWV = PaData.S(oid); }

		public bool HasOneOffAddress() { return OneOffAddress != null; }
		public PersonalAccountAddress GetOneOffAddress() { return new PersonalAccountAddress(OneOffAddress); }
		public void SetOneOffAddress(PersonalAccountAddress address) { OneOffAddress = address == null ? null : new PersonalAccountAddress(address); }
		public void ClearOneOffAddress() { OneOffAddress = null; }

		public bool HasDeliveryAddress() { return Delivery != null; }
		public DeliveryAddress GetDeliveryAddress() { return new DeliveryAddress(Delivery); }
		public void SetDeliveryAddress(DeliveryAddress address) { Delivery = address == null ? null : new DeliveryAddress(address); }
		public void ClearDeliveryAddress() { Delivery = null; }

		public VDate GetWithholdToDate() { return PaData.D(WithholdToDate); }
		public void SetWithholdToDate(VDate date) { WithholdToDate = PaData.D(date); }
		public bool GetExcludeFromCentralizedPayment() { return ExcludeFromCentralizedPayment; }
		public void SetExcludeFromCentralizedPayment(bool b) { ExcludeFromCentralizedPayment = b; }
		public string GetOcrBString() { return OcrB; }
		public void SetOcrBString(VString s) { OcrB = PaData.S(s); }
		public string GetDetails() { return Items.Count > 0 ? Items[0].Details ?? "" : ""; }

		public bool HasCustomerSpecificData() { return Customer != null; }
		public personalacc.CustomerSpecificData GetCustomerSpecificData() { return new personalacc.CustomerSpecificData(Customer); }
		public void SetCustomerSpecificData(personalacc.CustomerSpecificData data) { Customer = data == null ? null : new personalacc.CustomerSpecificData(data); }
		public bool HasSupplierSpecificData() { return Supplier != null; }
		public personalacc.SupplierSpecificData GetSupplierSpecificData() { return new personalacc.SupplierSpecificData(Supplier); }
		public void SetSupplierSpecificData(personalacc.SupplierSpecificData data) { Supplier = data == null ? null : new personalacc.SupplierSpecificData(data); }

		/// <summary>The first open item (an empty one when there is none).</summary>
		public OpenItemData GetFirstOpenItem() { return Items.Count > 0 ? new OpenItemData(Items[0]) : new OpenItemData(); }
		public void SetFirstOpenItem(OpenItemData item) {
			OpenItemData copy = new OpenItemData(item ?? new OpenItemData());
			if (Items.Count == 0) Items.Add(copy); else Items[0] = copy;
		}
		/// <summary>The further instalments after the first open item.</summary>
		public List<OpenItemData> GetOpenItemDatas() { return Items.Skip(1).Select(i => new OpenItemData(i)).ToList(); }
		/// <summary>Sets the further instalments after the first open item; null keeps the single first open item.</summary>
		public void SetOpenItemDatas(List<OpenItemData> items) {
			Items = Items.Take(1).Concat((items ?? new List<OpenItemData>()).Select(i => new OpenItemData(i))).ToList();
		}
		public void ClearBankAddress() { foreach (OpenItemData i in Items) i.BankAddress = null; }
	}
}
