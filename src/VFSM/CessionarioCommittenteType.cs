/*
 * Groups the buyer's tax identifiers and name into two nested blocks, each read separately.
 */
using System.Xml.Serialization;

namespace Pritavan.ViewBox.Startup.Framework.VFSM
{
    /// <summary>
    /// The buyer of a simplified invoice: tax identifiers and name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.0")]
    public class CessionarioCommittenteType
    {
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public IdentificativiFiscaliType IdentificativiFiscali { get; set; }

        /// <summary>
        /// Stays null when the block is missing, which happens when the buyer is named by tax code
        /// alone.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AltriDatiIdentificativiType AltriDatiIdentificativi { get; set; }
    }
}
