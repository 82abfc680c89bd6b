using System.Xml.Serialization;

namespace Pritavan.ViewBox.Startup.Framework.FEPA
{
    /// <summary>
    /// Type, date, number and totals of the document.
    /// </summary>
    [System.SerializableAttribute()]
    public class DatiGeneraliDocumento
    {
        public string TipoDocumento { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime Data { get; set; }

        public string Numero { get; set; }

        public DatiRitenuta DatiRitenuta { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("DatiCassaPrevidenziale")]
        public DatiCassaPrevidenziale[] DatiCassaPrevidenziale { get; set; }

        /// <summary>
        /// Nullable so an absent total stays null.
        /// </summary>
        public decimal? ImportoTotaleDocumento { get; set; }
    }
}
