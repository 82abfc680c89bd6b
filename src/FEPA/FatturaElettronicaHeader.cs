namespace Pritavan.ViewBox.Startup.Framework.FEPA
{
    /// <summary>
    /// Header of an ordinary invoice: the seller and the buyer.
    /// </summary>
    [System.SerializableAttribute()]
    public class FatturaElettronicaHeader
    {
        public CedentePrestatore CedentePrestatore { get; set; }

        public CessionarioCommittente CessionarioCommittente { get; set; }
    }
}
