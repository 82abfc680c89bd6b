namespace Pritavan.ViewBox.Startup.Framework.FEPA
{
    /// <summary>
    /// The buyer of an ordinary invoice.
    /// </summary>
    [System.SerializableAttribute()]
    public class CessionarioCommittente
    {
        public DatiAnagrafici DatiAnagrafici { get; set; }
    }
}
