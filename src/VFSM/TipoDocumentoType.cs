using System.Xml.Serialization;

namespace Pritavan.ViewBox.Startup.Framework.VFSM
{
    /// <summary>
    /// Type of a simplified document: invoice (TD07), credit note (TD08) or debit note (TD09).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.0")]
    public enum TipoDocumentoType
    {
        TD07,

        TD08,

        TD09,
    }
}
