<?xml version="1.0" encoding="utf-8"?>
<!-- Detail view of a well in the run setup (RunSetupController.GenerateDetailedViewInfo): the well
     name and the first analysis of its assay, as passed in the parameters. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:param name="Nr"/>
  <xsl:param name="AnalysisDescrTitle"/>
  <xsl:param name="AnalysisDescr"/>
  <xsl:param name="Type"/>
  <xsl:template match="/">
    <html>
      <body style="font-family: sans-serif; font-size: small">
        <h3>Well <xsl:value-of select="$Nr"/></h3>
        <xsl:if test="$AnalysisDescrTitle != ''">
          <p><b><xsl:value-of select="$AnalysisDescrTitle"/></b> (<xsl:value-of select="$Type"/>)</p>
          <p><xsl:value-of select="$AnalysisDescr"/></p>
        </xsl:if>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
