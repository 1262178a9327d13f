// Replacement of the PersonalAccComponents library for this module: edits the address of a customer or supplier.
using System;
using System.Drawing;
using System.Windows.Forms;
using PersonalAccWrapper;

namespace PersonalAccComponents {
	/// <summary>Short address, the postal address (name, street, postcode, town, country) and the VAT id; Change is raised when the user edits one.</summary>
	public partial class TVCustSuppAddressPanel : UserControl {
		public TextBox ShortAddressEdit = new TextBox(), EcTaxNumberEdit = new TextBox();
		public VFrameworkComponents.TVAddressPanel VAddressPanel1 = new VFrameworkComponents.TVPostalAddressPanel();
		public event EventHandler Change;
		private bool mFilling, mFieldsRequired, mShortAddressRequired;
		public static readonly Color RequiredColor = Color.LightYellow;

		public TVCustSuppAddressPanel() {
			Size = new Size(400, 210);
			Controls.Add(new Label { Text = "Short address", Location = new Point(4, 7), Size = new Size(84, 15) });
			ShortAddressEdit.SetBounds(88, 4, 200, 20);
			VAddressPanel1.SetBounds(0, 28, 400, 150);
			Controls.Add(new Label { Text = "VAT id", Location = new Point(4, 185), Size = new Size(84, 15) });
			EcTaxNumberEdit.SetBounds(88, 182, 200, 20);
			Controls.AddRange(new Control[] { ShortAddressEdit, VAddressPanel1, EcTaxNumberEdit });
			foreach (Control c in VAddressPanel1.Controls) c.TextChanged += Changed;
			ShortAddressEdit.TextChanged += Changed;
			EcTaxNumberEdit.TextChanged += Changed;
		}

		private void Changed(object sender, EventArgs e) { if (!mFilling) Change?.Invoke(this, EventArgs.Empty); }

		public Control ShortAddressEditPanel { get { return ShortAddressEdit; } }

		/// <summary>Name and town must be filled in (shown in the required colour).</summary>
		public bool VFieldsRequired {
			get { return mFieldsRequired; }
			set { mFieldsRequired = value; VAddressPanel1.DataNameMemo.BackColor = VAddressPanel1.DataTownEdit.BackColor = value ? RequiredColor : SystemColors.Window; }
		}

		public bool VShortAddressRequired {
			get { return mShortAddressRequired; }
			set { mShortAddressRequired = value; ShortAddressEdit.BackColor = value ? RequiredColor : SystemColors.Window; }
		}

		public void SetPersonalAccountAddress(PersonalAccountAddress address) {
			address = address ?? new PersonalAccountAddress();
			mFilling = true;
			try {
				ShortAddressEdit.Text = address.ShortAddress;
				EcTaxNumberEdit.Text = address.EcTaxNumber;
				VAddressPanel1.SetPostalAddress(address.PostalAddress);
			} finally {
				mFilling = false;
			}
		}

		public PersonalAccountAddress GetPersonalAccountAddress() {
			PersonalAccountAddress address = new PersonalAccountAddress();
			address.ShortAddress = ShortAddressEdit.Text.Trim();
			address.EcTaxNumber = EcTaxNumberEdit.Text.Trim();
			address.PostalAddress = VAddressPanel1.GetPostalAddress();
			return address;
		}
	}
}
