namespace Pritavan.ViewBox.Startup.Framework.FEPA
{
    /// <summary>
    /// VAT summary for one rate: taxable amount and tax.
    /// </summary>
    [System.SerializableAttribute()]
    public class DatiRiepilogo
    {
        public decimal ImponibileImporto { get; set; }

        public decimal Imposta { get; set; }
    }
}
