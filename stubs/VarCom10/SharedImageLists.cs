// Replacement of the VarCom10 library for this module: the shared image lists (empty: the images are not part of the module).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VarCom10 {
	public partial class SharedImageLists : Component {
		public ImageList BaseImageListSmall { get; set; } = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };

		/// <summary>A new image list in container holding the images of source.</summary>
		public ImageList NewImageList(IContainer container, ImageList source) {
			ImageList list = container == null ? new ImageList() : new ImageList(container);
			if (source == null) return list;
			list.ImageSize = source.ImageSize;
			list.ColorDepth = source.ColorDepth;
			foreach (Image image in source.Images) list.Images.Add(image);
			return list;
		}
	}
}
