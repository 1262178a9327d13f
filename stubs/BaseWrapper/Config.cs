// Replacement of the BaseWrapper library for this module: the installation's configuration; this one has no Semiramis web server.
namespace BaseWrapper {
	public partial class Config {
		private static readonly Config sInstance = new Config();

		public static Config GetConfig() { return sInstance; }
		public string GetSemiramisBaseUrl() { return ""; }
	}
}
