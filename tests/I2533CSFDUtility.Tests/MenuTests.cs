/*
 * Checks the form's menu. The language items switch captions among English, traditional and
 * simplified Chinese and record the choice as Language_Init in Language.xml. A stored choice is
 * applied when the program starts, and About shows its box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace I_2533CS_FD_Utility.Tests
{
    public class MenuTests
    {
        /// <summary>The Language.xml beside the program, as App.app.Path finds it.</summary>
        static readonly string LanguageXml = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.xml");

        /// <summary>
        /// Reads the stored language straight from the file, so the assertions see what was saved
        /// rather than the form's state.
        /// </summary>
        static string LanguageInit()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(LanguageXml);
            return xmlDoc.DocumentElement["Language_Init"].InnerText;
        }

        [Fact]
        public void Language_ChangesEveryCaptionAndStoresTheChoice()
        {
            Ui.Run(ui =>
            {
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                // The language items respond to mouse-up, which is raised here with a left click.
                ui.Raise(ui.MenuItem("tspLanguage_TC"), "OnMouseUp", click);
                Assert.Equal(new[] { "重新整理", "網路", "結束", "TC" },
                    new[] { ui.Text("btnRefresh"), ui.Text("tabPage3"), ui.MenuItem("tspExit").Text, LanguageInit() });
                ui.Raise(ui.MenuItem("tspLanguage_SC"), "OnMouseUp", click);
                Assert.Equal(new[] { "刷新", "默认值", "SC" }, new[] { ui.Text("btnRefresh"), ui.Text("btnSetDefault"), LanguageInit() });
                // Switching back to EN last leaves Language_Init at EN in the file.
                ui.Raise(ui.MenuItem("tspLanguage_EN"), "OnMouseUp", click);
                Assert.Equal(new[] { "Refresh", "Network", "Exit", "EN" },
                    new[] { ui.Text("btnRefresh"), ui.Text("tabPage3"), ui.MenuItem("tspExit").Text, LanguageInit() });
            });
        }

        [Fact]
        public void Language_StoredChoiceIsAppliedAtStart()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(LanguageXml);
            // The file is changed before the program starts, so its start-up reads TC.
            xmlDoc.DocumentElement["Language_Init"].InnerText = "TC";
            xmlDoc.Save(LanguageXml);
            try
            {
                Ui.RunProgram(ui =>
                {
                    Assert.Equal(new[] { "重新整理", "網路", "結束" },
                        new[] { ui.Text("btnRefresh"), ui.Text("tabPage3"), ui.MenuItem("tspExit").Text });
                    ui.Form.Close();
                });
            }
            finally
            {
                // Runs even when an assertion fails, so later tests start from EN.
                xmlDoc.DocumentElement["Language_Init"].InnerText = "EN";
                xmlDoc.Save(LanguageXml);
            }
        }

        [Fact]
        public void About_ShowsTheAboutBox()
        {
            Ui.Run(ui =>
            {
                ui.MenuItem("tspAbout").PerformClick();
                // The About box is recorded as three messages: title, product name and version.
                Assert.Equal(new[] { "About I-2533CS-FD Utility", "I-2533CS-FD Utility", "Version 1.0.0.0" }, ui.Messages);
            });
        }
    }
}
