using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;
using ComponentModel = System.ComponentModel;

namespace VarCom10 {
	public partial class SharedImageLists : System.ComponentModel.Component {
		public WinForms.ImageList BaseImageListSmall { get; set; }
		public WinForms.ImageList NewImageList(ComponentModel.IContainer container, WinForms.ImageList source) { return default; }
	}
}
