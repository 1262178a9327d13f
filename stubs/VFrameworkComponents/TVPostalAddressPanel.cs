// Replacement of the VFrameworkComponents library for this module: an address with its country (the delivery address).
using FrameworkStringLists;
using FrameworkWrapper;
using VarCom10;

namespace VFrameworkComponents {
	public partial class TVPostalAddressPanel : TVAddressPanel {
		public TVComboBox CountryComboBox = new TVComboBox { DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList };
		private CountryShortStringList mCountries = new CountryShortStringList();

		public TVPostalAddressPanel() {
			AddRow("Country", CountryComboBox);
			CountryComboBox.VItems = mCountries;
		}

		/// <summary>Takes the country list the controller shares ("CountryShortStringList"), when it has one.</summary>
		public void SetDocumentController(VDocumentController controller) {
			string key = "CountryShortStringList";
			if (controller?.GetStringList(ref key) is CountryShortStringList shared && shared != mCountries) {
				mCountries = shared;
				CountryComboBox.VItems = shared;
			}
		}

		public override void SetPostalAddress(PostalAddress address) {
			base.SetPostalAddress(address);
			CountryShort country = address?.Country;
			int index = country == null || country.ISOCode.Length == 0 ? -1 : mCountries.GetIndexWithAddItem(country);
			if (index >= CountryComboBox.Items.Count) CountryComboBox.VItems = mCountries;
			CountryComboBox.SelectedIndex = index;
		}

		public override PostalAddress GetPostalAddress() {
			PostalAddress address = base.GetPostalAddress();
			int index = CountryComboBox.SelectedIndex;
			if (index >= 0) address.Country = mCountries.GetObject(ref index);
			return address;
		}
	}
}
