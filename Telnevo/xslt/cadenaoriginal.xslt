<?xml version="1.0" encoding="UTF-8"?>
<!-- Original string (cadena original) of a CFDI 4.0, as read by Facturas/clsCFD.cs GetCadenaOriginal4:
     "||" + each attribute value, whitespace-normalized and preceded by "|", in the order of the
     SAT standard (Anexo 20) + "||". Covers the nodes that clsCFD40 and clsPagosXML2 write,
     with the local-taxes, educational-institutions and Pagos 2.0 complements. Sello and
     Certificado are not part of it. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
  xmlns:cfdi="http://www.sat.gob.mx/cfd/4" xmlns:pago20="http://www.sat.gob.mx/Pagos20"
  xmlns:implocal="http://www.sat.gob.mx/implocal" xmlns:iedu="http://www.sat.gob.mx/iedu">
  <xsl:output method="text" encoding="UTF-8"/>

  <xsl:template match="/">|<xsl:apply-templates select="cfdi:Comprobante"/>||</xsl:template>

  <xsl:template match="@*">|<xsl:value-of select="normalize-space(.)"/></xsl:template>

  <xsl:template match="cfdi:Comprobante">
    <xsl:apply-templates select="@Version"/><xsl:apply-templates select="@Serie"/><xsl:apply-templates select="@Folio"/><xsl:apply-templates select="@Fecha"/><xsl:apply-templates select="@FormaPago"/><xsl:apply-templates select="@NoCertificado"/><xsl:apply-templates select="@CondicionesDePago"/><xsl:apply-templates select="@SubTotal"/><xsl:apply-templates select="@Descuento"/><xsl:apply-templates select="@Moneda"/><xsl:apply-templates select="@TipoCambio"/><xsl:apply-templates select="@Total"/><xsl:apply-templates select="@TipoDeComprobante"/><xsl:apply-templates select="@Exportacion"/><xsl:apply-templates select="@MetodoPago"/><xsl:apply-templates select="@LugarExpedicion"/><xsl:apply-templates select="@Confirmacion"/>
    <xsl:apply-templates select="cfdi:InformacionGlobal/@Periodicidad"/><xsl:apply-templates select="cfdi:InformacionGlobal/@Meses"/><xsl:apply-templates select="cfdi:InformacionGlobal/@Año"/>
    <xsl:for-each select="cfdi:CfdiRelacionados"><xsl:apply-templates select="@TipoRelacion"/><xsl:apply-templates select="cfdi:CfdiRelacionado/@UUID"/></xsl:for-each>
    <xsl:for-each select="cfdi:Emisor"><xsl:apply-templates select="@Rfc"/><xsl:apply-templates select="@Nombre"/><xsl:apply-templates select="@RegimenFiscal"/><xsl:apply-templates select="@FacAtrAdquirente"/></xsl:for-each>
    <xsl:for-each select="cfdi:Receptor"><xsl:apply-templates select="@Rfc"/><xsl:apply-templates select="@Nombre"/><xsl:apply-templates select="@DomicilioFiscalReceptor"/><xsl:apply-templates select="@ResidenciaFiscal"/><xsl:apply-templates select="@NumRegIdTrib"/><xsl:apply-templates select="@RegimenFiscalReceptor"/><xsl:apply-templates select="@UsoCFDI"/></xsl:for-each>
    <xsl:apply-templates select="cfdi:Conceptos/cfdi:Concepto"/>
    <xsl:for-each select="cfdi:Impuestos">
      <xsl:for-each select="cfdi:Retenciones/cfdi:Retencion"><xsl:apply-templates select="@Impuesto"/><xsl:apply-templates select="@Importe"/></xsl:for-each>
      <xsl:apply-templates select="@TotalImpuestosRetenidos"/>
      <xsl:apply-templates select="cfdi:Traslados/cfdi:Traslado"/>
      <xsl:apply-templates select="@TotalImpuestosTrasladados"/>
    </xsl:for-each>
    <xsl:apply-templates select="cfdi:Complemento/*"/>
  </xsl:template>
  <xsl:template match="cfdi:Concepto">
    <xsl:apply-templates select="@ClaveProdServ"/><xsl:apply-templates select="@NoIdentificacion"/><xsl:apply-templates select="@Cantidad"/><xsl:apply-templates select="@ClaveUnidad"/><xsl:apply-templates select="@Unidad"/><xsl:apply-templates select="@Descripcion"/><xsl:apply-templates select="@ValorUnitario"/><xsl:apply-templates select="@Importe"/><xsl:apply-templates select="@Descuento"/><xsl:apply-templates select="@ObjetoImp"/>
    <xsl:apply-templates select="cfdi:Impuestos/cfdi:Traslados/cfdi:Traslado"/>
    <xsl:apply-templates select="cfdi:Impuestos/cfdi:Retenciones/cfdi:Retencion"/>
    <xsl:apply-templates select="cfdi:InformacionAduanera/@NumeroPedimento"/>
    <xsl:apply-templates select="cfdi:CuentaPredial/@Numero"/>
    <xsl:apply-templates select="cfdi:ComplementoConcepto/*"/>
  </xsl:template>
  <xsl:template match="cfdi:Traslado | cfdi:Retencion">
    <xsl:apply-templates select="@Base"/><xsl:apply-templates select="@Impuesto"/><xsl:apply-templates select="@TipoFactor"/><xsl:apply-templates select="@TasaOCuota"/><xsl:apply-templates select="@Importe"/>
  </xsl:template>
  <xsl:template match="iedu:instEducativas">
    <xsl:apply-templates select="@version"/><xsl:apply-templates select="@nombreAlumno"/><xsl:apply-templates select="@CURP"/><xsl:apply-templates select="@nivelEducativo"/><xsl:apply-templates select="@autRVOE"/><xsl:apply-templates select="@rfcPago"/>
  </xsl:template>
  <xsl:template match="implocal:ImpuestosLocales">
    <xsl:apply-templates select="@version"/><xsl:apply-templates select="@TotaldeRetenciones"/><xsl:apply-templates select="@TotaldeTraslados"/>
    <xsl:for-each select="implocal:RetencionesLocales"><xsl:apply-templates select="@ImpLocRetenido"/><xsl:apply-templates select="@TasadeRetencion"/><xsl:apply-templates select="@Importe"/></xsl:for-each>
    <xsl:for-each select="implocal:TrasladosLocales"><xsl:apply-templates select="@ImpLocTrasladado"/><xsl:apply-templates select="@TasadeTraslado"/><xsl:apply-templates select="@Importe"/></xsl:for-each>
  </xsl:template>
  <xsl:template match="pago20:Pagos">
    <xsl:apply-templates select="@Version"/>
    <xsl:for-each select="pago20:Totales"><xsl:apply-templates select="@TotalRetencionesIVA"/><xsl:apply-templates select="@TotalRetencionesISR"/><xsl:apply-templates select="@TotalRetencionesIEPS"/><xsl:apply-templates select="@TotalTrasladosBaseIVA16"/><xsl:apply-templates select="@TotalTrasladosImpuestoIVA16"/><xsl:apply-templates select="@TotalTrasladosBaseIVA8"/><xsl:apply-templates select="@TotalTrasladosImpuestoIVA8"/><xsl:apply-templates select="@TotalTrasladosBaseIVA0"/><xsl:apply-templates select="@TotalTrasladosImpuestoIVA0"/><xsl:apply-templates select="@TotalTrasladosBaseIVAExento"/><xsl:apply-templates select="@MontoTotalPagos"/></xsl:for-each>
    <xsl:apply-templates select="pago20:Pago"/>
  </xsl:template>
  <xsl:template match="pago20:Pago">
    <xsl:apply-templates select="@FechaPago"/><xsl:apply-templates select="@FormaDePagoP"/><xsl:apply-templates select="@MonedaP"/><xsl:apply-templates select="@TipoCambioP"/><xsl:apply-templates select="@Monto"/><xsl:apply-templates select="@NumOperacion"/><xsl:apply-templates select="@RfcEmisorCtaOrd"/><xsl:apply-templates select="@NomBancoOrdExt"/><xsl:apply-templates select="@CtaOrdenante"/><xsl:apply-templates select="@RfcEmisorCtaBen"/><xsl:apply-templates select="@CtaBeneficiario"/><xsl:apply-templates select="@TipoCadPago"/><xsl:apply-templates select="@CertPago"/><xsl:apply-templates select="@CadPago"/><xsl:apply-templates select="@SelloPago"/>
    <xsl:for-each select="pago20:DoctoRelacionado"><xsl:apply-templates select="@IdDocumento"/><xsl:apply-templates select="@Serie"/><xsl:apply-templates select="@Folio"/><xsl:apply-templates select="@MonedaDR"/><xsl:apply-templates select="@EquivalenciaDR"/><xsl:apply-templates select="@NumParcialidad"/><xsl:apply-templates select="@ImpSaldoAnt"/><xsl:apply-templates select="@ImpPagado"/><xsl:apply-templates select="@ImpSaldoInsoluto"/><xsl:apply-templates select="@ObjetoImpDR"/>
      <xsl:apply-templates select="pago20:ImpuestosDR/pago20:RetencionesDR/pago20:RetencionDR"/>
      <xsl:apply-templates select="pago20:ImpuestosDR/pago20:TrasladosDR/pago20:TrasladoDR"/>
    </xsl:for-each>
    <xsl:for-each select="pago20:ImpuestosP/pago20:RetencionesP/pago20:RetencionP"><xsl:apply-templates select="@ImpuestoP"/><xsl:apply-templates select="@ImporteP"/></xsl:for-each>
    <xsl:for-each select="pago20:ImpuestosP/pago20:TrasladosP/pago20:TrasladoP"><xsl:apply-templates select="@BaseP"/><xsl:apply-templates select="@ImpuestoP"/><xsl:apply-templates select="@TipoFactorP"/><xsl:apply-templates select="@TasaOCuotaP"/><xsl:apply-templates select="@ImporteP"/></xsl:for-each>
  </xsl:template>
  <xsl:template match="pago20:RetencionDR | pago20:TrasladoDR">
    <xsl:apply-templates select="@BaseDR"/><xsl:apply-templates select="@ImpuestoDR"/><xsl:apply-templates select="@TipoFactorDR"/><xsl:apply-templates select="@TasaOCuotaDR"/><xsl:apply-templates select="@ImporteDR"/>
  </xsl:template>

  <!-- Other complements (e.g. the stamp, TimbreFiscalDigital) are not part of the original string. -->
  <xsl:template match="*"/>
</xsl:stylesheet>
