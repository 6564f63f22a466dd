using Sollano.Tools.Mlang;

namespace GarnoBex
{
    /// <summary>
    /// Holds the UI texts of the current language. No WPF type here, so the tests compile it.
    /// </summary>
    public class PPI18N
    {
        /// <summary>
        /// AllConfig.UILang stores these as int, -1 until a language is chosen.
        /// </summary>
        public enum Lang
        {
            en,
            zhTW,
            zhCN,
            ko,
            fr,
            de,
            it,
            es
        }

        private static MLG_GARNOBEX mlg = new MLG_GARNOBEX("ENGLISH");

        public static void SetLang(Lang lang)
        {
            string langIDStr;
            switch (lang)
            {
                case Lang.zhTW:
                    langIDStr = "CHT";
                    break;
                case Lang.zhCN:
                    langIDStr = "CHS";
                    break;
                case Lang.ko:
                    langIDStr = "KOREAN";
                    break;
                case Lang.fr:
                    langIDStr = "FRENCH";
                    break;
                case Lang.de:
                    langIDStr = "GERMAN";
                    break;
                case Lang.it:
                    langIDStr = "ITALIAN";
                    break;
                case Lang.es:
                    langIDStr = "SPANISH";
                    break;
                // English, and any value without a table of its own, -1 included.
                default:
                    langIDStr = "ENGLISH";
                    break;
            }
            mlg = new MLG_GARNOBEX(langIDStr);
        }

        public static string GetString(string id)
        {
            return mlg.GetStringByID(id);
        }
    }
}
