<?xml version="1.0" encoding="UTF-8"?>
<!-- Renders a simplified invoice (FSM10) as an HTML page; only the root is namespaced. -->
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
            <tr><th>Descrizione</th><th>Importo</th><th>Aliquota IVA</th><th>Imposta</th></tr>
            <xsl:for-each select="DatiBeniServizi">
              <tr><td><xsl:value-of select="Descrizione"/></td><td><xsl:value-of select="Importo"/></td><td><xsl:value-of select="DatiIVA/Aliquota"/></td><td><xsl:value-of select="DatiIVA/Imposta"/></td></tr>
            </xsl:for-each>
          </table>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="CedentePrestatore">
    <h2>CedentePrestatore</h2>
    <p>
      <xsl:value-of select="Denominazione"/>
      <xsl:value-of select="concat(Nome, ' ', Cognome)"/><br/>
      P.IVA: <xsl:value-of select="IdFiscaleIVA/IdCodice"/><br/>
      Codice Fiscale: <xsl:value-of select="CodiceFiscale"/>
    </p>
  </xsl:template>

  <xsl:template match="CessionarioCommittente">
    <h2>CessionarioCommittente</h2>
    <p>
      <xsl:value-of select="AltriDatiIdentificativi/Denominazione"/>
      <xsl:value-of select="concat(AltriDatiIdentificativi/Nome, ' ', AltriDatiIdentificativi/Cognome)"/><br/>
      P.IVA: <xsl:value-of select="IdentificativiFiscali/IdFiscaleIVA/IdCodice"/><br/>
      Codice Fiscale: <xsl:value-of select="IdentificativiFiscali/CodiceFiscale"/>
    </p>
  </xsl:template>
</xsl:stylesheet>
