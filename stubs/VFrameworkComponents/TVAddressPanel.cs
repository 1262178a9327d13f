// Replacement of the VFrameworkComponents library for this module: the fields of an address (name, street, zip code, town).
using System.Drawing;
using System.Windows.Forms;
using FrameworkWrapper;
using VarCom10;

namespace VFrameworkComponents {
	public partial class TVAddressPanel : UserControl {
		public TVEdit StreetEdit = new TVEdit(), ZipCodeEdit = new TVEdit();
		private CountryShort mCountry = new CountryShort();
		private int mNextTop = 4;

		public TVAddressPanel() {
			Size = new Size(300, 130);
			AddRow("Name", DataNameMemo);
			AddRow("Street", StreetEdit);
			AddRow("Zip code", ZipCodeEdit);
			AddRow("Town", DataTownEdit);
		}

		public Control DataNameMemo { get; set; } = new TVMemo { Height = 40 };
		public Control DataTownEdit { get; set; } = new TVEdit();

		/// <summary>Shows the address (its country is kept for GetPostalAddress).</summary>
		public virtual void SetPostalAddress(PostalAddress address) {
			address = address ?? new PostalAddress();
			DataNameMemo.Text = address.Name;
			StreetEdit.Text = address.Street;
			ZipCodeEdit.Text = address.ZipCode;
			DataTownEdit.Text = address.Town;
			mCountry = address.Country ?? new CountryShort();
		}

		/// <summary>The address as entered.</summary>
		public virtual PostalAddress GetPostalAddress() {
			return new PostalAddress { Name = DataNameMemo.Text, Street = StreetEdit.Text, ZipCode = ZipCodeEdit.Text, Town = DataTownEdit.Text, Country = new CountryShort(mCountry.ISOCode) };
		}

		/// <summary>Enables or disables every field.</summary>
		public bool ChildrenEnabled {
			get { return DataNameMemo.Enabled; }
			set { foreach (Control c in Controls) c.Enabled = value; }
		}

		/// <summary>Adds a labelled field under the last one.</summary>
		protected void AddRow(string caption, Control field) {
			Controls.Add(new TVLabel { Text = caption, Location = new Point(4, mNextTop + 3), Size = new Size(80, 15), FocusControl = field });
			field.Location = new Point(88, mNextTop);
			field.Width = 200;
			field.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
			Controls.Add(field);
			mNextTop += field.Height + 3;
		}
	}
}
