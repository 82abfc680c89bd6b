/*
 * Turns electronic invoice files, plain XML or wrapped in a CMS signature (.p7m), into either an
 * HTML view or an Excel summary, and opens the result. Every public entry point first calls
 * Read(filename), which unwraps the signed content and returns a rewound XML stream. Open then
 * pipes each stream through an embedded XSLT. Excel sniffs the document kind and deserializes it
 * with one of two shared static serializers, FEPA or VFSM, then writes one worksheet row per file.
 * Tip pulls a few header fields by XPath.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using Pritavan.ViewBox.Startup.Framework.FEPA;
using Pritavan.ViewBox.Startup.Framework.VFSM;
using Org.BouncyCastle.Cms;
using OfficeOpenXml;

namespace Pritavan.ViewBox.Startup.Framework
{
    public class MainObject
    {
        /// <summary>
        /// Built once and shared by every Excel call, since each reuses the same override set. It
        /// reads FEPA.FatturaElettronica; VFSM reads the FatturaElettronicaType model, whose
        /// namespaces come from its own attributes.
        /// </summary>
        private static readonly XmlSerializer FEPA = XmlSerializerFEPA();
        private static readonly XmlSerializer VFSM =
            new XmlSerializer(typeof(FatturaElettronicaType));

        /// <summary>
        /// Puts the FEPA root element in the v1.2 namespace, but overrides its header and body
        /// members so that those two child elements are matched without a namespace. Without the
        /// overrides the serializer would look for them in the root's namespace and leave both
        /// properties null.
        /// </summary>
        private static XmlSerializer XmlSerializerFEPA()
        {
            var overrides = new XmlAttributeOverrides();
            overrides.Add(typeof(FEPA.FatturaElettronica), new XmlAttributes { XmlRoot = new XmlRootAttribute { Namespace = "http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.2" } });

            var unqualified = new XmlAttributes();
            // An empty Namespace on the element override is what makes the element unqualified.
            unqualified.XmlElements.Add(new XmlElementAttribute { Namespace = "" });

            overrides.Add(typeof(FEPA.FatturaElettronica), "FatturaElettronicaHeader", unqualified);
            overrides.Add(typeof(FEPA.FatturaElettronica), "FatturaElettronicaBody", unqualified);

            return new XmlSerializer(typeof(FEPA.FatturaElettronica), overrides);
        }

        /// <summary>
        /// Applies an embedded XSLT to the XML in src and returns a new stream rewound to 0, which
        /// the caller owns and must dispose. Disposing the StreamReader also closes src.
        /// </summary>
        private Stream Render(Stream src, string format)
        {
            MemoryStream mem = new MemoryStream();
            // Picks the first manifest resource whose name ends with format, for example "x.xsl"
            // for format "x". First throws if no resource matches.
            string resource = Assembly.GetExecutingAssembly().GetManifestResourceNames().First(m => m.EndsWith(format));

            using (Stream st = Assembly.GetExecutingAssembly().GetManifestResourceStream(resource))
            using (XmlReader read = XmlReader.Create(st))
            {
                var xslt = new XslCompiledTransform();
                xslt.Load(read);

                XsltArgumentList args = new XsltArgumentList();

                using (StreamReader reader = new StreamReader(src))
                using (XmlReader invoice = XmlReader.Create(reader))
                    xslt.Transform(invoice, args, mem);
            }

            // Rewinds so that the caller's CopyTo reads the HTML from the start instead of from
            // the end.
            mem.Seek(0, SeekOrigin.Begin);

            return mem;
        }

        /// <summary>
        /// Renders every file with the same stylesheet and appends the outputs one after another
        /// into a single buffer, so several invoices end up in one HTML page. The buffer is rewound
        /// before it is written out.
        /// </summary>
        public void Open(string format, params string[] filenames)
        {
            using (MemoryStream buffer = new MemoryStream())
            {
                foreach (var filename in filenames)
                {
                    using (MemoryStream doc = Read(filename))
                    using (Stream html = Render(doc, $"{format}.xsl"))
                        html.CopyTo(buffer);
                }
                buffer.Seek(0, SeekOrigin.Begin);

                // A fresh GUID gives each call its own temp file name, so earlier views are not
                // overwritten.
                Open($"{Guid.NewGuid()}", buffer);
            }
        }

        /// <summary>
        /// Returns the invoice XML in a MemoryStream at position 0; the caller disposes it. A name
        /// ending in .p7m, in any letter case, is read as CMS signed data and only the signed
        /// content is kept; every other file is copied as is.
        /// </summary>
        private MemoryStream Read(string filename)
        {
            MemoryStream xml = new MemoryStream();
            using (var src = File.OpenRead(filename))
                if (filename.ToLower().EndsWith(".p7m"))
                {
                    try
                    {
                        // First try: the file is parsed as binary CMS.
                        CmsSignedData cms = new CmsSignedData(src);

                        cms.SignedContent.Write(xml);
                    }
                    catch // Base64 P7M
                    {
                        // If the binary parse throws for any reason, the same file is re-read from
                        // the start as Base64 text, decoded into memory, and parsed again. An
                        // error in this second attempt is not caught.
                        src.Seek(0, SeekOrigin.Begin);

                        using (MemoryStream m = new MemoryStream())
                        {
                            using (CryptoStream s = new CryptoStream(src, new FromBase64Transform(), CryptoStreamMode.Read))
                                s.CopyTo(m);

                            m.Seek(0, SeekOrigin.Begin);

                            CmsSignedData cms = new CmsSignedData(m);

                            cms.SignedContent.Write(xml);
                        }
                    }
                }
                else
                    src.CopyTo(xml);

            // Rewinds so that XmlDocument.Load or XmlReader.Create start at the first byte.
            xml.Seek(0, SeekOrigin.Begin);

            return xml;
        }

        private void Open(string filename, Stream html)
        {
            // Writes into the temp folder as <filename>.html; FileMode.Create replaces an existing
            // file of that name.
            string fileURL = Path.GetTempPath() + "\\" + filename + ".html";

            using (FileStream stream = File.Open(fileURL, FileMode.Create))
                html.CopyTo(stream);

            Process.Start(fileURL);
        }

        /// <summary>
        /// Returns a node's Value, or an empty string if the path matches nothing. Paths should
        /// select text() or an attribute, because an element node's Value is null.
        /// </summary>
        public static string Read(XmlDocument document, string path)
        {
            XmlNode node = document.SelectSingleNode(path);

            return node == null ? string.Empty : node.Value;
        }

        /// <summary>
        /// Builds a three-line text summary: sender, recipient, then type, number and date. A
        /// missing field becomes an empty string rather than an error.
        /// </summary>
        public string Tip(string filename)
        {
            using (var doc = Read(filename))
            {
                XmlDocument document = new XmlDocument();
                document.Load(doc);

                // These paths carry no namespace prefix, so they match only elements in no
                // namespace, the same unqualified header and body elements the serializers expect.
                string cedente = Read(document, "//FatturaElettronicaHeader/CedentePrestatore/DatiAnagrafici/Anagrafica/Denominazione/text()");
                string cessionario = Read(document, "//FatturaElettronicaHeader/CessionarioCommittente/DatiAnagrafici/Anagrafica/Denominazione/text()");
                string tipo = Read(document, "//FatturaElettronicaBody/DatiGenerali/DatiGeneraliDocumento/TipoDocumento/text()");
                string data = Read(document, "//FatturaElettronicaBody/DatiGenerali/DatiGeneraliDocumento/Data/text()");
                string numero = Read(document, "//FatturaElettronicaBody/DatiGenerali/DatiGeneraliDocumento/Numero/text()");

                return $"DA: {cedente}{Environment.NewLine}A: {cessionario}{Environment.NewLine}Tipo Documento: {tipo} N°: {numero} DEL {data}";
            }
        }

        /// <summary>
        /// Loads the embedded template, fills the "Documenti" sheet with one row per file starting
        /// at row 2, saves the workbook to a temp .xlsx and opens it. Files whose XML has no
        /// FormatoTrasmissione element are skipped without using up a row.
        /// </summary>
        public void Excel(string[] filenames)
        {
            // Document types in this list turn the amount columns negative through coefficient.
            var negative = new[] { "TD04", "TD08" };

            using (ExcelPackage xls = new ExcelPackage())
            {
                using (Stream template = Assembly.GetExecutingAssembly().GetManifestResourceStream("Pritavan.ViewBox.Startup.Resources.Template.xlsx"))
                    xls.Load(template);

                int column = 1;
                var sheet = xls.Workbook.Worksheets["Documenti"];

                int index = 2;
                foreach (string filename in filenames)
                {
                    int coefficient = 1;
                    using (MemoryStream xml = Read(filename))
                    {
                        XmlDocument doc = new XmlDocument();

                        doc.Load(xml);

                        var format = doc.DocumentElement?.SelectSingleNode("//FormatoTrasmissione")?.InnerText;

                        if (format == null)
                            continue;

                        // XmlDocument.Load has read the stream to its end, so it is rewound for
                        // the deserializer.
                        xml.Seek(0, SeekOrigin.Begin);

                        column = 1;

                        //File
                        sheet.Cells[index, column++].Value = new FileInfo(filename).Name;

                        // A FormatoTrasmissione starting with "FSM" selects the VFSM model. VFSM
                        // writes 10 columns, from File through the tax total; the FEPA branch adds
                        // two more.
                        if (format.StartsWith("FSM"))
                        {
                            FatturaElettronicaType fepa;

                            using (XmlReader reader = XmlReader.Create(xml))
                                fepa = (FatturaElettronicaType)VFSM.Deserialize(reader);

                            //Cedente P.IVA Codice
                            sheet.Cells[index, column++].Value = fepa.FatturaElettronicaHeader.CedentePrestatore.IdFiscaleIVA.IdCodice;
                            sheet.Cells[index, column++].Value = fepa.FatturaElettronicaHeader.CedentePrestatore.CodiceFiscale;
                            if (!string.IsNullOrWhiteSpace(fepa.FatturaElettronicaHeader.CedentePrestatore.Denominazione))
                                sheet.Cells[index, column].Value = fepa.FatturaElettronicaHeader.CedentePrestatore.Denominazione;
                            else
                            {
                                sheet.Cells[index, column].Value = fepa.FatturaElettronicaHeader.CedentePrestatore.Nome;
                                // Value is an object, so += concatenates strings. A null Nome
                                // yields " Cognome".
                                sheet.Cells[index, column].Value += $" {fepa.FatturaElettronicaHeader.CedentePrestatore.Cognome}";
                            }

                            column++;

                            //Cessionario P.IVA Codice
                            sheet.Cells[index, column++].Value = fepa.FatturaElettronicaHeader.CessionarioCommittente.IdentificativiFiscali.IdFiscaleIVA?.IdCodice;
                            sheet.Cells[index, column++].Value = fepa.FatturaElettronicaHeader.CessionarioCommittente.IdentificativiFiscali.CodiceFiscale;
                            if (!string.IsNullOrWhiteSpace(fepa.FatturaElettronicaHeader.CessionarioCommittente.AltriDatiIdentificativi?.Denominazione))
                                sheet.Cells[index, column].Value = fepa.FatturaElettronicaHeader.CessionarioCommittente.AltriDatiIdentificativi.Denominazione;
                            else
                            {
                                sheet.Cells[index, column].Value = fepa.FatturaElettronicaHeader.CessionarioCommittente.AltriDatiIdentificativi?.Nome;
                                sheet.Cells[index, column].Value += $" {fepa.FatturaElettronicaHeader.CessionarioCommittente.AltriDatiIdentificativi?.Cognome}";
                            }

                            column++;

                            sheet.Cells[index, column++].Value = fepa.FatturaElettronicaBody.First().DatiGenerali.DatiGeneraliDocumento.TipoDocumento;

                            // TipoDocumento is not a string in this model, so it is compared
                            // through ToString().
                            if (negative.Contains(fepa.FatturaElettronicaBody.First().DatiGenerali.DatiGeneraliDocumento.TipoDocumento.ToString()))
                                coefficient = -1;

                            sheet.Cells[index, column++].Value = fepa.FatturaElettronicaBody.First().DatiGenerali.DatiGeneraliDocumento.Numero;
                            sheet.Cells[index, column++].Value = fepa.FatturaElettronicaBody.First().DatiGenerali.DatiGeneraliDocumento.Data;
                            // Takes the absolute value of the summed Importo and then applies the
                            // sign. For example, lines of 100 and 22 under a type in `negative`
                            // give -122.
                            sheet.Cells[index, column++].Value = Math.Abs(fepa.FatturaElettronicaBody.First().DatiBeniServizi.Sum(m => m.Importo)) * coefficient;
                            // Net amount: if Imposta is set, the net is Importo minus Imposta.
                            // Otherwise the VAT is stripped from Importo, for example 122 * 100 /
                            // (100 + 22) = 100.
                            sheet.Cells[index, column++].Value = fepa.FatturaElettronicaBody.First().DatiBeniServizi.Sum(m => m.DatiIVA.Imposta.HasValue ? m.Importo - m.DatiIVA.Imposta : m.Importo * 100 / (100 + m.DatiIVA.Aliquota)) * coefficient;
                            // Tax amount: Imposta if present, otherwise Importo minus its net. For
                            // example, 122 - 100 = 22.
                            sheet.Cells[index, column++].Value = fepa.FatturaElettronicaBody.First().DatiBeniServizi.Sum(m => m.DatiIVA.Imposta ?? m.Importo - m.Importo * 100 / (100 + m.DatiIVA.Aliquota.Value)) * coefficient;
                        }
                        else
                        {
                            // Every other format uses the FEPA model. Only the first
                            // FatturaElettronicaBody of the file fills the row.
                            FatturaElettronica fepa;

                            using (XmlReader reader = XmlReader.Create(xml))
                                fepa = (FatturaElettronica)FEPA.Deserialize(reader);

                            //Cedente P.IVA Codice
                            sheet.Cells[index, column++].Value = fepa.FatturaElettronicaHeader.CedentePrestatore.DatiAnagrafici.IdFiscaleIVA.IdCodice;
                            sheet.Cells[index, column++].Value = fepa.FatturaElettronicaHeader.CedentePrestatore.DatiAnagrafici.CodiceFiscale;
                            if (!string.IsNullOrWhiteSpace(fepa.FatturaElettronicaHeader.CedentePrestatore.DatiAnagrafici.Anagrafica.Denominazione))
                                sheet.Cells[index, column].Value = fepa.FatturaElettronicaHeader.CedentePrestatore.DatiAnagrafici.Anagrafica.Denominazione;
                            else
                            {
                                sheet.Cells[index, column].Value = fepa.FatturaElettronicaHeader.CedentePrestatore.DatiAnagrafici.Anagrafica.Nome;
                                sheet.Cells[index, column].Value += $" {fepa.FatturaElettronicaHeader.CedentePrestatore.DatiAnagrafici.Anagrafica.Cognome}";
                            }

                            column++;

                            //Cessionario P.IVA Codice
                            sheet.Cells[index, column++].Value = fepa.FatturaElettronicaHeader.CessionarioCommittente.DatiAnagrafici.IdFiscaleIVA?.IdCodice;
                            sheet.Cells[index, column++].Value = fepa.FatturaElettronicaHeader.CessionarioCommittente.DatiAnagrafici.CodiceFiscale;
                            if (!string.IsNullOrWhiteSpace(fepa.FatturaElettronicaHeader.CessionarioCommittente.DatiAnagrafici.Anagrafica.Denominazione))
                                sheet.Cells[index, column].Value = fepa.FatturaElettronicaHeader.CessionarioCommittente.DatiAnagrafici.Anagrafica.Denominazione;
                            else
                            {
                                sheet.Cells[index, column].Value = fepa.FatturaElettronicaHeader.CessionarioCommittente.DatiAnagrafici.Anagrafica.Nome;
                                sheet.Cells[index, column].Value += $" {fepa.FatturaElettronicaHeader.CessionarioCommittente.DatiAnagrafici.Anagrafica.Cognome}";
                            }

                            column++;

                            sheet.Cells[index, column++].Value = fepa.FatturaElettronicaBody.First().DatiGenerali.DatiGeneraliDocumento.TipoDocumento;

                            if (negative.Contains(fepa.FatturaElettronicaBody.First().DatiGenerali.DatiGeneraliDocumento.TipoDocumento))
                                coefficient = -1;

                            sheet.Cells[index, column++].Value = fepa.FatturaElettronicaBody.First().DatiGenerali.DatiGeneraliDocumento.Numero;
                            // Unlike the VFSM branch, this writes the date as dd/MM/yyyy text.
                            sheet.Cells[index, column++].Value =
                                fepa.FatturaElettronicaBody.First().DatiGenerali.DatiGeneraliDocumento.Data.ToString("dd/MM/yyyy");
                            // A missing document total is written as 0.
                            sheet.Cells[index, column++].Value = Math.Abs(fepa.FatturaElettronicaBody.First().DatiGenerali.DatiGeneraliDocumento.ImportoTotaleDocumento ?? 0) * coefficient;
                            // The net and tax columns sum every DatiRiepilogo entry, take the
                            // absolute value, then apply coefficient.
                            sheet.Cells[index, column++].Value = Math.Abs(fepa.FatturaElettronicaBody.First().DatiBeniServizi.DatiRiepilogo.Sum(m => m.ImponibileImporto)) * coefficient;
                            sheet.Cells[index, column++].Value = Math.Abs(fepa.FatturaElettronicaBody.First().DatiBeniServizi.DatiRiepilogo.Sum(m => m.Imposta)) * coefficient;
                            // Only the first DatiCassaPrevidenziale entry is used; if none, the
                            // cell gets 0. A missing DatiRitenuta likewise gives 0 on the next
                            // line.
                            sheet.Cells[index, column++].Value = Math.Abs(fepa.FatturaElettronicaBody.First().DatiGenerali.DatiGeneraliDocumento.DatiCassaPrevidenziale?.FirstOrDefault()?.ImportoContributoCassa ?? 0) * coefficient;
                            sheet.Cells[index, column++].Value = Math.Abs(fepa.FatturaElettronicaBody.First().DatiGenerali.DatiGeneraliDocumento.DatiRitenuta?.ImportoRitenuta ?? 0) * coefficient;
                        }

                        index++;
                    }
                }

                // Dimension covers the template's used range plus the rows written above.
                sheet.Cells[sheet.Dimension.Address].AutoFitColumns();

                // Appends .xlsx to a temp file name, so the workbook gets its own path and
                // Process.Start can open it by extension.
                string output = Path.GetTempFileName() + ".xlsx";

                using (FileStream stream = File.Open(output, FileMode.Create))
                    xls.SaveAs(stream);

                Process.Start(output);
            }
        }
    }
}
