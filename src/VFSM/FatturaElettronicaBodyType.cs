/*
 * Holds one simplified document: its general data and its lines of goods or services.
 */
using System.Xml.Serialization;

namespace Pritavan.ViewBox.Startup.Framework.VFSM
{
    /// <summary>
    /// Body of a simplified invoice: one document.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.0")]
    public class FatturaElettronicaBodyType
    {
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DatiGeneraliType DatiGenerali { get; set; }

        /// <summary>
        /// The lines are not wrapped in a parent element, so each DatiBeniServizi element becomes
        /// one entry of this array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DatiBeniServizi", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DatiBeniServiziType[] DatiBeniServizi { get; set; }
    }
}
