namespace Pritavan.ViewBox.Startup.Framework.FEPA
{
    /// <summary>
    /// Identity of a party: VAT number, fiscal code and name.
    /// </summary>
    [System.SerializableAttribute()]
    public class DatiAnagrafici
    {
        public IdFiscaleIVA IdFiscaleIVA { get; set; }

        public string CodiceFiscale { get; set; }

        public Anagrafica Anagrafica { get; set; }
    }
}
