/*
 * Carries the VAT number of a seller or buyer, read from an unqualified IdCodice element.
 */
using System.Xml.Serialization;

namespace Pritavan.ViewBox.Startup.Framework.VFSM
{
    /// <summary>
    /// VAT number of a party.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.0")]
    public class IdFiscaleType
    {
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IdCodice { get; set; }
    }
}
