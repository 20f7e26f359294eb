<?xml version="1.0" encoding="utf-8"?>
<!-- Run information (BaseAnalysisControl.GetRunInformationReport, the shortcut browser's "Run
     information"): the run, its run information, its wells and its change log, from the run
     object's XML. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:p="PyroSmartDO_1_2.xsd" exclude-result-prefixes="p">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/">
    <html>
      <body style="font-family: sans-serif; font-size: small">
        <xsl:for-each select="p:PyroSmartDO/p:Run">
          <h3>Run Information: <xsl:value-of select="@Name"/></h3>
          <table>
            <tr><td>Created by</td><td><xsl:value-of select="@CreatedBy"/></td></tr>
            <tr><td>Created</td><td><xsl:value-of select="@CreatedDate"/></td></tr>
            <tr><td>Status</td><td><xsl:value-of select="@Status"/></td></tr>
            <tr><td>Run type</td><td><xsl:value-of select="@RunType"/></td></tr>
            <xsl:for-each select="p:RunInfo/*[not(*)]">
              <tr><td><xsl:value-of select="local-name()"/></td><td><xsl:value-of select="."/></td></tr>
            </xsl:for-each>
          </table>
          <h4>Wells</h4>
          <table>
            <tr><th align="left">Well</th><th align="left">Assay</th><th align="left">Dispensation order</th></tr>
            <xsl:for-each select="p:RunSetup/p:WellSetups/p:WellSetup">
              <tr><td><xsl:value-of select="@WellNr"/></td><td><xsl:value-of select="@Name"/></td><td><xsl:value-of select="@DispensationOrder"/></td></tr>
            </xsl:for-each>
          </table>
        </xsl:for-each>
        <h4>Changes</h4>
        <table>
          <xsl:for-each select="p:PyroSmartDO/p:Changelog/p:Change">
            <tr><td><xsl:value-of select="@ChangedDate"/></td><td><xsl:value-of select="@ChangedBy"/></td><td><xsl:value-of select="p:Description"/></td></tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
