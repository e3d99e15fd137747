// Stand-in for the I2 Localization plugin (I2.Loc): the script terms, each answered from the terms
// file shipped with the game (stubs/I2/terms.json); a term with no text there answers its key.
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using LitJson;

namespace I2.Loc
{
	public static class ScriptLocalization
	{
		static Dictionary<string, string> _terms;

		/// The term's text; called from a term's property, the term is the property's name.
		public static string Get([CallerMemberName] string term = null)
		{
			if (_terms == null)
			{
				using (Stream stream = typeof(ScriptLocalization).Assembly.GetManifestResourceStream("I2.terms.json"))
				using (StreamReader reader = new StreamReader(stream))
					_terms = JsonMapper.ToObject<Dictionary<string, string>>(reader.ReadToEnd());
			}
			string text;
			return _terms.TryGetValue(term, out text) ? text : term;
		}

		// The game manual's pages: each page's title and its text.
		public static string A_8 => Get();
		public static string A_8_content => Get();
		public static string A_10 => Get();
		public static string A_10_content => Get();
		public static string A_15 => Get();
		public static string A_15_content => Get();
		public static string A_16 => Get();
		public static string A_16_content => Get();
		public static string A_55 => Get();
		public static string A_55_content => Get();
		public static string A_56 => Get();
		public static string A_56_content => Get();
		public static string A_57 => Get();
		public static string A_57_content => Get();
		public static string A_58 => Get();
		public static string A_58_content => Get();
		public static string A_59 => Get();
		public static string A_59_content => Get();
		public static string A_60 => Get();
		public static string A_60_content => Get();
		public static string A_61 => Get();
		public static string A_61_content => Get();
		public static string A_62 => Get();
		public static string A_62_content => Get();
		public static string A_63 => Get();
		public static string A_63_content => Get();
		public static string A_64 => Get();
		public static string A_64_content => Get();
		public static string A_65 => Get();
		public static string A_65_content => Get();
		public static string A_67 => Get();
		public static string A_67_content => Get();
		public static string A_68 => Get();
		public static string A_68_content => Get();
		public static string A_69 => Get();
		public static string A_69_content => Get();
		public static string A_70 => Get();
		public static string A_70_content => Get();
		public static string A_71 => Get();
		public static string A_71_content => Get();
		public static string A_72 => Get();
		public static string A_72_content => Get();
		public static string A_73 => Get();
		public static string A_73_content => Get();
		public static string A_74 => Get();
		public static string A_74_content => Get();
		public static string A_75 => Get();
		public static string A_75_content => Get();
		public static string A_76 => Get();
		public static string A_76_content => Get();
		public static string A_77 => Get();
		public static string A_77_content => Get();
		public static string A_78 => Get();
		public static string A_78_content => Get();
		public static string A_79 => Get();
		public static string A_79_content => Get();
		public static string A_80 => Get();
		public static string A_80_content => Get();
		public static string A_81 => Get();
		public static string A_81_content => Get();
		public static string A_87 => Get();
		public static string A_87_content => Get();
		public static string A_88 => Get();
		public static string A_88_content => Get();
		public static string A_89 => Get();
		public static string A_89_content => Get();
		public static string A_90 => Get();
		public static string A_90_content => Get();
		public static string A_91 => Get();
		public static string A_91_content => Get();
		public static string A_92 => Get();
		public static string A_92_content => Get();
		public static string A_93 => Get();
		public static string A_93_content => Get();
		public static string A_94 => Get();
		public static string A_94_content => Get();
		public static string A_95 => Get();
		public static string A_95_content => Get();
		public static string A_96 => Get();
		public static string A_96_content => Get();
		public static string A_97 => Get();
		public static string A_97_content => Get();
		public static string A_98 => Get();
		public static string A_98_content => Get();
		public static string A_99 => Get();
		public static string A_99_content => Get();
		public static string A_100 => Get();
		public static string A_100_content => Get();
		public static string A_101 => Get();
		public static string A_101_content => Get();
		public static string A_102 => Get();
		public static string A_102_content => Get();
		public static string A_103 => Get();
		public static string A_103_content => Get();
		public static string A_104 => Get();
		public static string A_104_content => Get();
		public static string A_105 => Get();
		public static string A_105_content => Get();
		public static string A_106 => Get();
		public static string A_106_content => Get();
		public static string A_107 => Get();
		public static string A_107_content => Get();
		public static string A_108 => Get();
		public static string A_108_content => Get();
		public static string A_109 => Get();
		public static string A_109_content => Get();

		// The card options' labels.
		public static string TITLE => Get();
		public static string SKILL_LEVEL => Get();
		public static string HP => Get();
		public static string ATK => Get();
		public static string REGEN => Get();
		public static string LEVEL => Get();
		public static string ID => Get();
	}
}
