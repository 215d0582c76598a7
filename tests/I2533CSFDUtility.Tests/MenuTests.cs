using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace I_2533CS_FD_Utility.Tests
{
    public class MenuTests
    {
        static string LanguageInit()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.xml"));
            return xmlDoc.DocumentElement["Language_Init"].InnerText;
        }

        [Fact]
        public void Language_ChangesEveryCaptionAndStoresTheChoice()
        {
            Ui.Run(ui =>
            {
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                ui.Raise(ui.MenuItem("tspLanguage_TC"), "OnMouseUp", click);
                Assert.Equal(new[] { "重新整理", "網路", "結束", "TC" },
                    new[] { ui.Text("btnRefresh"), ui.Text("tabPage3"), ui.MenuItem("tspExit").Text, LanguageInit() });
                ui.Raise(ui.MenuItem("tspLanguage_SC"), "OnMouseUp", click);
                Assert.Equal(new[] { "刷新", "默认值", "SC" }, new[] { ui.Text("btnRefresh"), ui.Text("btnSetDefault"), LanguageInit() });
                ui.Raise(ui.MenuItem("tspLanguage_EN"), "OnMouseUp", click);
                Assert.Equal(new[] { "Refresh", "Network", "Exit", "EN" },
                    new[] { ui.Text("btnRefresh"), ui.Text("tabPage3"), ui.MenuItem("tspExit").Text, LanguageInit() });
            });
        }

        [Fact]
        public void Language_StoredChoiceIsAppliedAtStart()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(path);
            xmlDoc.DocumentElement["Language_Init"].InnerText = "TC";
            xmlDoc.Save(path);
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
                xmlDoc.DocumentElement["Language_Init"].InnerText = "EN";
                xmlDoc.Save(path);
            }
        }

        [Fact]
        public void About_ShowsTheAboutBox()
        {
            Ui.Run(ui =>
            {
                ui.MenuItem("tspAbout").PerformClick();
                Assert.Equal(new[] { "About I-2533CS-FD Utility", "I-2533CS-FD Utility", "Version 1.0.0.0" }, ui.Messages);
            });
        }
    }
}
