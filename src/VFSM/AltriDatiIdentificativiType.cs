/*
 * Holds the buyer's name as XmlSerializer reads it: the type belongs to the fatture v1.0
 * namespace, but its child elements carry no namespace.
 */
using System.Xml.Serialization;

namespace Pritavan.ViewBox.Startup.Framework.VFSM
{
    /// <summary>
    /// Name of the buyer: a company name, or first and last name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.0")]
    public class AltriDatiIdentificativiType
    {
        /// <summary>
        /// Unqualified form means an element with a namespace prefix is not matched, so this
        /// property stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Denominazione { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Nome { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Cognome { get; set; }
    }
}
