// Replacement of the VarCom10 library for this module: a date field (dd.MM.yyyy, also d.M.yy, yyyy-MM-dd, ddMMyyyy or d.M).
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;

namespace VarCom10 {
	public partial class TVDateField : UserControl {
		private readonly TextBox mBox = new TextBox { Dock = DockStyle.Fill };
		private DateTime? mFilled;
		private bool mRequired;
		private Color mRequiredColor;

		public TVDateField() {
			Size = new Size(80, 21);
			Controls.Add(mBox);
			mBox.TextChanged += (s, e) => OnTextChanged(e);
		}

		public bool Required { get { return mRequired; } set { mRequired = value; TVEdit.ApplyRequired(mBox, mRequired, mRequiredColor); } }
		public Color RequiredColor { get { return mRequiredColor; } set { mRequiredColor = value; TVEdit.ApplyRequired(mBox, mRequired, mRequiredColor); } }
		/// <summary>The text as the user sees it; text set by code counts as the filled date.</summary>
		public override string Text { get { return mBox.Text; } set { mBox.Text = value; mFilled = VCellFormatter.ParseDate(value); } }

		public void SetDate(VDate date) { Fill(date == null || date.IsEmpty() ? (DateTime?)null : date.ToDateTime()); }
		public void SetDate(DateTime date) { Fill(date == DateTime.MinValue ? (DateTime?)null : date); }
		/// <summary>The entered date; empty or unreadable text gives an empty date.</summary>
		public VDate GetVDate() { return new VDate(VCellFormatter.ParseDate(mBox.Text)); }
		/// <summary>The entered date; DateTime.MinValue when empty.</summary>
		public DateTime GetDate() { return VCellFormatter.ParseDate(mBox.Text) ?? DateTime.MinValue; }
		/// <summary>Whether the date differs from the one last set by code or left.</summary>
		public bool IsChanged() { return VCellFormatter.ParseDate(mBox.Text) != mFilled; }

		/// <summary>A date set by code that the field already shows leaves the field, and whether it is changed, as it is until the field is left.</summary>
		private void Fill(DateTime? date) { if (date != VCellFormatter.ParseDate(mBox.Text)) Text = date == null ? "" : VCellFormatter.FormatDate(date.Value); }

		/// <summary>A readable entry is shown in the standard form on leaving; once the leave handlers have run, the date shown is the filled one.</summary>
		protected override void OnLeave(EventArgs e) {
			DateTime? d = VCellFormatter.ParseDate(mBox.Text);
			if (d != null) mBox.Text = VCellFormatter.FormatDate(d.Value);
			base.OnLeave(e);
			mFilled = VCellFormatter.ParseDate(mBox.Text);
		}
	}
}
