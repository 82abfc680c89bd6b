using System.Xml.Serialization;

namespace Pritavan.ViewBox.Startup.Framework.FEPA
{
    /// <summary>
    /// Goods and services of the document; only the VAT summaries are read.
    /// </summary>
    [System.SerializableAttribute()]
    public class DatiBeniServizi
    {
        [System.Xml.Serialization.XmlElementAttribute("DatiRiepilogo")]
        public DatiRiepilogo[] DatiRiepilogo { get; set; }
    }
}
