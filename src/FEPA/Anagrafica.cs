namespace Pritavan.ViewBox.Startup.Framework.FEPA
{
    /// <summary>
    /// Name of a party: a company name, or first and last name.
    /// </summary>
    [System.SerializableAttribute()]
    public class Anagrafica
    {
        public string Denominazione { get; set; }

        public string Nome { get; set; }

        public string Cognome { get; set; }
    }
}
