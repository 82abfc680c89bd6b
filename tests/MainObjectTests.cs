using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using Pritavan.ViewBox.Startup.Framework;
using Xunit;

namespace Pritavan.ViewBox.Startup.Tests
{
    /// <summary>
    /// Runs the three jobs on the invoices in Data; one class, so the tests that read the newest
    /// temp file run one after another.
    /// </summary>
    public class MainObjectTests
    {
        private const string Ordinary = "IT01234567890_FPR01.xml";
        private const string Simplified = "IT01234567890_FSM01.xml";
        private const string Summary = "DA: Studio Alfa S.r.l.";
        private const string Heading = "Tipo Documento: TD01 N°: 12/A DEL 2026-03-15";

        private static string Data(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);

        /// <summary>
        /// Runs a job up to the hand-off to the desktop's program, which Mono on Linux refuses,
        /// and returns the newest file it wrote in the temp folder.
        /// </summary>
        private static string Written(string pattern, Action job)
        {
            try
            {
                job();
            }
            catch (Win32Exception)
            {
            }

            return new DirectoryInfo(Path.GetTempPath()).GetFiles(pattern).OrderBy(f => f.LastWriteTimeUtc).Last().FullName;
        }

        [Fact]
        public void StartPrintsTipAndRefusesUnknownJob()
        {
            var output = new StringWriter();
            Console.SetOut(output);

            Assert.Equal(0, Program.Main(new[] { "tip", Data(Ordinary) }));
            Assert.Contains(Summary, output.ToString());
            Assert.Contains(Heading, output.ToString());
            Assert.Equal(1, Program.Main(new[] { "print", Data(Ordinary) }));
        }

        [Fact]
        public void TipReadsSignedInvoiceAsDerAndBase64()
        {
            string der = Data(Ordinary + ".p7m");
            string base64 = Data("base64_" + Ordinary + ".p7m");
            File.WriteAllText(base64, Convert.ToBase64String(File.ReadAllBytes(der), Base64FormattingOptions.InsertLineBreaks));

            foreach (string filename in new[] { der, base64 })
            {
                string tip = new MainObject().Tip(filename);
                Assert.StartsWith(Summary, tip);
                Assert.EndsWith(Heading, tip);
                // The invoice is let go once read, so it can be opened alone again.
                File.Open(filename, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            }
        }

        [Fact]
        public void ExcelWritesOneRowPerInvoice()
        {
            string other = Path.Combine(Path.GetTempPath(), "other.xml");
            File.WriteAllText(other, "<Documento><Numero>1</Numero></Documento>");
            // A simplified invoice may name its buyer by tax code alone.
            string unnamed = Path.Combine(Path.GetTempPath(), "unnamed.xml");
            File.WriteAllText(unnamed, File.ReadAllText(Data(Simplified)).Replace("<AltriDatiIdentificativi><Nome>Luigi</Nome><Cognome>Verdi</Cognome></AltriDatiIdentificativi>", ""));

            string xlsx = Written("*.xlsx", () => new MainObject().Excel(new[] { Data(Ordinary), Data(Simplified), other, unnamed }));

            using (var package = new ExcelPackage(new FileInfo(xlsx)))
            {
                var sheet = package.Workbook.Worksheets["Documenti"];
                object[] Row(int row) => Enumerable.Range(1, 15).Select(column => sheet.Cells[row, column].Value).ToArray();

                Assert.Equal(new object[] { Ordinary, "01234567890", null, "Studio Alfa S.r.l.", null, "RSSMRA80A01H501U", "Mario Rossi", "TD01", "12/A", "15/03/2026", 1268.8, 1040.0, 228.8, 40.0, 200.0 }, Row(2));
                // The simplified branch stores the date itself, which the file keeps as a number.
                Assert.Equal(new object[] { Simplified, "01234567890", null, "Studio Alfa S.r.l.", null, "VRDLGU75B12F205X", "Luigi Verdi", "TD08", "3/NC", new DateTime(2026, 4, 2).ToOADate(), -177.0, -150.0, -27.0, null, null }, Row(3));
                Assert.Equal(new object[] { "VRDLGU75B12F205X", " ", "TD08" }, Row(4).Skip(5).Take(3));
                Assert.All(Row(5), Assert.Null);
            }
        }

        [Fact]
        public void OpenRendersEachInvoiceThroughItsStylesheet()
        {
            string html = File.ReadAllText(Written("*.html", () => new MainObject().Open("FEPA", Data(Ordinary), Data(Simplified))));

            Assert.Equal(2, html.Split(new[] { "<html>" }, StringSplitOptions.None).Length - 1);
            Assert.True(html.IndexOf("TD01 N° 12/A del 2026-03-15") < html.IndexOf("TD08 N° 3/NC del 2026-04-02"));
            Assert.Contains("<td>Consulenza fiscale</td>", html);
            Assert.Contains("<td>228.80</td>", html);

            html = File.ReadAllText(Written("*.html", () => new MainObject().Open("VFSM", Data(Simplified))));

            Assert.Contains("Studio Alfa S.r.l.", html);
            Assert.Contains("<td>Storno trasporto</td>", html);
            Assert.Contains("<td>5.00</td>", html);
        }
    }
}
