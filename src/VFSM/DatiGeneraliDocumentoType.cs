/*
 * Holds the type, date and number of a simplified document as XmlSerializer reads them.
 */
using System.Xml.Serialization;

namespace Pritavan.ViewBox.Startup.Framework.VFSM
{
    /// <summary>
    /// Type, date and number of the document.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.0")]
    public class DatiGeneraliDocumentoType
    {
        /// <summary>
        /// An enum, so a value other than TD07, TD08 or TD09 makes deserialization fail instead of
        /// being kept as text, unlike the string TipoDocumento of the ordinary schema.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TipoDocumentoType TipoDocumento { get; set; }

        /// <summary>
        /// The date data type reads an xs:date such as 2026-04-02 into a DateTime at midnight.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "date")]
        public System.DateTime Data { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Numero { get; set; }
    }
}
