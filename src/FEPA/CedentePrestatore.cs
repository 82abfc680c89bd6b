namespace Pritavan.ViewBox.Startup.Framework.FEPA
{
    /// <summary>
    /// The seller of an ordinary invoice.
    /// </summary>
    [System.SerializableAttribute()]
    public class CedentePrestatore
    {
        public DatiAnagrafici DatiAnagrafici { get; set; }
    }
}
