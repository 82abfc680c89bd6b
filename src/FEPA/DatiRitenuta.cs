namespace Pritavan.ViewBox.Startup.Framework.FEPA
{
    /// <summary>
    /// Withholding tax of the document.
    /// </summary>
    [System.SerializableAttribute()]
    public class DatiRitenuta
    {
        public decimal ImportoRitenuta { get; set; }
    }
}
