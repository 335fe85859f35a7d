/*
 * Builds a fresh main window with no saved language and again with Chinese saved, and compares two
 * of its label texts.
 */
using System.IO;
using System.Windows.Forms;
using ElteRio.GUI.FileRead;
using Xunit;

namespace ElteRio.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// The main window's video label and its play control's play list label.
        /// </summary>
        private static string[] MainWindowTexts()
        {
            string[] texts = null;
            UiThread.Run(() =>
            {
                // The form is built, read and disposed on the shared UI thread, as controls must
                // be used on the thread that created them.
                using (FrmGaldefenStudioNew form = new FrmGaldefenStudioNew())
                {
                    Control playControl = App.Get<Control>(App.Get<Control>(form, "m_ucVideoControl"), "m_ucPlayControl");
                    texts = new[] { App.Get<Label>(form, "lblVideoControl").Text, App.Get<Label>(playControl, "label2").Text };
                }
            });
            return texts;
        }

        [Fact]
        public void TheSavedLanguageChoiceGivesTheMainWindowAndItsPanelsTheirTextsAndNoChoiceMeansEnglish()
        {
            string strFile = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Setting.ini");
            // With Setting.ini gone from the program folder there is no saved choice, so English
            // is expected.
            File.Delete(strFile);
            Assert.Equal(new[] { "Video", "Play list" }, MainWindowTexts());
            LanguageOperate.WriteDefaultLanguage(StringOperate.GetStringLastLine("-CHS"));
            try
            {
                Assert.Equal(new[] { "视音频控制", "播放列表" }, MainWindowTexts());
            }
            finally
            {
                File.Delete(strFile);
                // Runs the language switch again with the file gone, so the shared language state
                // goes back to the default for later tests.
                UiThread.Run(() => new SLanguage().ChangeCtrlLanguage());
            }
        }
    }
}
