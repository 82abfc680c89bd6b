<?xml version="1.0" encoding="UTF-8"?>
<!-- Renders an ordinary invoice (FPA12/FPR12) as an HTML page; only the root is namespaced. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="UTF-8"/>

  <xsl:template match="/*">
    <html>
      <body>
        <xsl:for-each select="FatturaElettronicaBody">
          <xsl:variable name="documento" select="DatiGenerali/DatiGeneraliDocumento"/>
          <h1><xsl:value-of select="concat($documento/TipoDocumento, ' N° ', $documento/Numero, ' del ', $documento/Data)"/></h1>
          <xsl:apply-templates select="../FatturaElettronicaHeader/CedentePrestatore | ../FatturaElettronicaHeader/CessionarioCommittente"/>
          <table border="1">
            <tr><th>Descrizione</th><th>Quantità</th><th>Prezzo unitario</th><th>Prezzo totale</th><th>Aliquota IVA</th></tr>
            <xsl:for-each select="DatiBeniServizi/DettaglioLinee">
              <tr><td><xsl:value-of select="Descrizione"/></td><td><xsl:value-of select="Quantita"/></td><td><xsl:value-of select="PrezzoUnitario"/></td><td><xsl:value-of select="PrezzoTotale"/></td><td><xsl:value-of select="AliquotaIVA"/></td></tr>
            </xsl:for-each>
          </table>
          <table border="1">
            <tr><th>Aliquota IVA</th><th>Imponibile</th><th>Imposta</th></tr>
            <xsl:for-each select="DatiBeniServizi/DatiRiepilogo">
              <tr><td><xsl:value-of select="AliquotaIVA"/></td><td><xsl:value-of select="ImponibileImporto"/></td><td><xsl:value-of select="Imposta"/></td></tr>
            </xsl:for-each>
          </table>
          <p>Totale documento: <xsl:value-of select="$documento/ImportoTotaleDocumento"/></p>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="CedentePrestatore | CessionarioCommittente">
    <xsl:variable name="dati" select="DatiAnagrafici"/>
    <h2><xsl:value-of select="local-name()"/></h2>
    <p>
      <xsl:value-of select="$dati/Anagrafica/Denominazione"/>
      <xsl:value-of select="concat($dati/Anagrafica/Nome, ' ', $dati/Anagrafica/Cognome)"/><br/>
      P.IVA: <xsl:value-of select="$dati/IdFiscaleIVA/IdCodice"/><br/>
      Codice Fiscale: <xsl:value-of select="$dati/CodiceFiscale"/>
    </p>
  </xsl:template>
</xsl:stylesheet>
