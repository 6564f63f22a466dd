using GarnoBex;
using Sollano.Tools.Mlang;
using Xunit;

namespace GarnoBex.Tests
{
    public class UiTextTests
    {
        [Theory]
        [InlineData("CHS")]
        [InlineData("CHT")]
        [InlineData("ENGLISH")]
        [InlineData("KOREAN")]
        [InlineData("JAPANESE")]
        [InlineData("FRENCH")]
        [InlineData("GERMAN")]
        [InlineData("ITALIAN")]
        [InlineData("SPANISH")]
        [InlineData("Turkish")]
        public void EveryLanguageFillsItsWholeTable(string langIDStr)
        {
            // A repeated id would throw in the constructor; the last id shows the fill ran to its end.
            MLG_GARNOBEX mlg = new MLG_GARNOBEX(langIDStr);

            Assert.NotEqual("IDS_YES", mlg.GetStringByID("IDS_YES"));
            Assert.NotEqual("IDS_TIPWINDOW_TEXT", mlg.GetStringByID("IDS_TIPWINDOW_TEXT"));
        }

        [Fact]
        public void TablesGiveTheirOwnTextAndIdsOtherwise()
        {
            Assert.Equal("確認", new MLG_GARNOBEX("CHT").GetStringByID("IDS_CONFIRM"));
            Assert.Equal("确认", new MLG_GARNOBEX("CHS").GetStringByID("IDS_CONFIRM"));
            Assert.Equal("OK", new MLG_GARNOBEX("ENGLISH").GetStringByID("IDS_CONFIRM"));

            Assert.Equal("IDS_NO_SUCH_TEXT", new MLG_GARNOBEX("ENGLISH").GetStringByID("IDS_NO_SUCH_TEXT"));
            Assert.Equal("IDS_CONFIRM", new MLG_GARNOBEX("english").GetStringByID("IDS_CONFIRM"));
        }

        [Fact]
        public void SetLangPicksTheTableOfTheLanguage()
        {
            PPI18N.SetLang(PPI18N.Lang.zhTW);
            Assert.Equal("離開", PPI18N.GetString("IDS_LEAVE"));

            PPI18N.SetLang(PPI18N.Lang.zhCN);
            Assert.Equal("离开", PPI18N.GetString("IDS_LEAVE"));

            PPI18N.SetLang(PPI18N.Lang.ko);
            Assert.Equal("", PPI18N.GetString("IDS_LEAVE"));

            // AllConfig.UILang is -1 until a language is chosen.
            PPI18N.SetLang((PPI18N.Lang)(-1));
            Assert.Equal("Exit", PPI18N.GetString("IDS_LEAVE"));
        }
    }
}
