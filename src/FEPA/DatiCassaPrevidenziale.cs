namespace Pritavan.ViewBox.Startup.Framework.FEPA
{
    /// <summary>
    /// Pension-fund contribution of the document.
    /// </summary>
    [System.SerializableAttribute()]
    public class DatiCassaPrevidenziale
    {
        public decimal ImportoContributoCassa { get; set; }
    }
}
