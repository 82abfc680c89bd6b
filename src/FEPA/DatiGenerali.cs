namespace Pritavan.ViewBox.Startup.Framework.FEPA
{
    /// <summary>
    /// General data of the document.
    /// </summary>
    [System.SerializableAttribute()]
    public class DatiGenerali
    {
        public DatiGeneraliDocumento DatiGeneraliDocumento { get; set; }
    }
}
