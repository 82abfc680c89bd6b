using System.Xml.Serialization;

namespace Pritavan.ViewBox.Startup.Framework.FEPA
{
    /// <summary>
    /// Root of the ordinary invoice schema (FPA12/FPR12); its namespace is given by the serializer.
    /// </summary>
    [System.SerializableAttribute()]
    public class FatturaElettronica
    {
        public FatturaElettronicaHeader FatturaElettronicaHeader { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("FatturaElettronicaBody")]
        public FatturaElettronicaBody[] FatturaElettronicaBody { get; set; }
    }
}
