namespace Pritavan.ViewBox.Startup.Framework.FEPA
{
    /// <summary>
    /// Body of an ordinary invoice: one document.
    /// </summary>
    [System.SerializableAttribute()]
    public class FatturaElettronicaBody
    {
        public DatiGenerali DatiGenerali { get; set; }

        public DatiBeniServizi DatiBeniServizi { get; set; }
    }
}
