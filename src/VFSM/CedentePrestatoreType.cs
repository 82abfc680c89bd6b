/*
 * Maps the seller of a simplified invoice flat: the tax ids and the name sit side by side, not
 * nested in a DatiAnagrafici block as in the ordinary schema.
 */
using System.Xml.Serialization;

namespace Pritavan.ViewBox.Startup.Framework.VFSM
{
    /// <summary>
    /// The seller of a simplified invoice: VAT number, fiscal code and name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.0")]
    public class CedentePrestatoreType
    {
        /// <summary>
        /// IdFiscaleType is also used for the buyer's identifiers, so both parties keep their VAT
        /// number in IdCodice.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public IdFiscaleType IdFiscaleIVA { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CodiceFiscale { get; set; }

        /// <summary>
        /// Denominazione and Nome/Cognome are alternatives, and any element missing from the file
        /// leaves its property null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Denominazione { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Nome { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Cognome { get; set; }
    }
}
