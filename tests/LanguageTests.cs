using System.IO;
using System.Windows.Forms;
using ElteRio.GUI.FileRead;
using Xunit;

namespace ElteRio.Tests
{
    public class LanguageTests
    {
        private static string MainWindowText()
        {
            string strText = null;
            UiThread.Run(() =>
            {
                using (FrmGaldefenStudioNew form = new FrmGaldefenStudioNew())
                    strText = App.Get<Label>(form, "lblVideoControl").Text;
            });
            return strText;
        }

        [Fact]
        public void TheSavedLanguageChoiceGivesTheMainWindowItsTextsAndNoChoiceMeansEnglish()
        {
            string strFile = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Setting.ini");
            File.Delete(strFile);
            Assert.Equal("Video", MainWindowText());
            LanguageOperate.WriteDefaultLanguage(StringOperate.GetStringLastLine("-CHS"));
            try
            {
                Assert.Equal("视音频控制", MainWindowText());
            }
            finally
            {
                File.Delete(strFile);
                UiThread.Run(() => new SLanguage().ChangeCtrlLanguage());
            }
        }
    }
}
