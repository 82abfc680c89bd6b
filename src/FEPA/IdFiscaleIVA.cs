namespace Pritavan.ViewBox.Startup.Framework.FEPA
{
    /// <summary>
    /// VAT number of a party.
    /// </summary>
    [System.SerializableAttribute()]
    public class IdFiscaleIVA
    {
        public string IdCodice { get; set; }
    }
}
