// Stand-in for the Prime31 utility plugin (P31.Util): the directory helper.
namespace P31 {
	public static class Util {
		public static class Directory {
			/// Makes sure the folder exists and gives its path back.
			public static string CheckPath(string path) {
				System.IO.Directory.CreateDirectory(path);
				return path;
			}
		}
	}
}
