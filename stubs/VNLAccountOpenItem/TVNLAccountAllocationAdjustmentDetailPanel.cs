// Replacement of the VNLAccountOpenItem library for this module: the page that books the difference of an allocation as adjustment.
using System;
using System.Windows.Forms;

namespace VNLAccountOpenItem {
	public partial class TVNLAccountAllocationAdjustmentDetailPanel : NLTextPanel {
		public readonly TextBox DescriptionEdit = new TextBox { Width = 300 };
		public readonly Button OkButton = new Button { Text = "Allocate with adjustment", Width = 160 };
		public event EventHandler Ok;

		public TVNLAccountAllocationAdjustmentDetailPanel() {
			OkButton.Click += (s, e) => Ok?.Invoke(this, e);
			Buttons.Controls.Add(new Label { Text = "Adjustment text", AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
			Buttons.Controls.Add(DescriptionEdit);
			Buttons.Controls.Add(OkButton);
		}
	}
}
