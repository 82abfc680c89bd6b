/*
 * Root of a VFSM document for XmlSerializer. The root element FatturaElettronicaSemplificata is
 * matched in the v1.0 namespace, while the header and body children are unqualified. Repeated
 * FatturaElettronicaBody elements fill the array, of which MainObject.Excel reads only the first.
 */
using System.Xml.Serialization;

namespace Pritavan.ViewBox.Startup.Framework.VFSM
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.0")]
    [System.Xml.Serialization.XmlRootAttribute("FatturaElettronicaSemplificata", Namespace = "http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.0", IsNullable = false)]
    public class FatturaElettronicaType
    {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FatturaElettronicaHeaderType FatturaElettronicaHeader { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("FatturaElettronicaBody", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FatturaElettronicaBodyType[] FatturaElettronicaBody { get; set; }

        /// <summary>
        /// The root's versione attribute is read into this property.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FormatoTrasmissioneType versione { get; set; }
    }
}
