// Replacement of the BaseWrapper library for this module: stand-in for the report engine. A print job writes what
// would be printed to <PrintFolder>/<document type>_<id or time>.txt (user setting PrintFolder, default <program dir>/print).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BaseWrapper {
	public partial class VPrintCallback {
		public string DocumentType { get; set; } = "";
		public string ObjectId { get; set; } = "";
		public List<string> Lines { get; } = new List<string>();

		public VPrintCallback() { }
		public VPrintCallback(string documentType, string objectId, IEnumerable<string> lines) {
			DocumentType = documentType ?? "";
			ObjectId = objectId ?? "";
			Lines.AddRange(lines);
		}

		/// <summary>Writes the printout (format REF_ARCHIVE adds an "archive" sub-folder) and returns the file's path.</summary>
		public string Print(ReportExportFormatEnum format) {
			string folder = FrameworkWrapper.Setting.GetUserSetting("PrintFolder");
			if (folder.Length == 0) folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print");
			if (format == ReportExportFormatEnum.REF_ARCHIVE) folder = Path.Combine(folder, "archive");
			Directory.CreateDirectory(folder);
			string name = DocumentType + "_" + (ObjectId.Length > 0 ? ObjectId : DateTime.Now.ToString("yyyyMMdd_HHmmss")) + ".txt";
			// An id such as a sequence number may hold characters a file name cannot (FS/26/00055).
			foreach (char c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
			string path = Path.Combine(folder, name);
			File.WriteAllLines(path, new[] { DocumentType }.Concat(Lines));
			return path;
		}
	}
}
