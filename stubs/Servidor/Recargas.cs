// Stand-in for the two top-up providers MelneMex calls, written from their callers:
// Red Total's SOAP service wsTransactions.asmx (srRedTotal.wsTransactionsSoapClient.wsTransaction, the XML commands
// that clsRedTotal builds and the answers that its LeerXml and Obtener_SaldoRedTotal read) and SITAE's SOAP service
// machine.asmx (ServiceReference1.machineSoapClient.HazRecarga and GetBalance, read by clsRedTotal.realizarRecarga and
// FrmPricipal.Obtener_SaldoSitae). Each point of sale has a balance (start values in datos/saldos.csv) that top-ups
// and bill payments lower and reversals give back; products and amounts come from datos/productosrecargas.csv.
// Balances and sales live while the server runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Servidor
{
    static class Recargas
    {
        class Venta
        {
            public string proveedor, usuario, telefono, fechaVenta, confirmacion, descripcion, folio;
            public int folioCaja;
            public decimal monto;
            public bool reversada;
        }

        static Dictionary<(string proveedor, string usuario), (string contrasena, decimal saldo)> saldos;
        static readonly List<Venta> ventas = new List<Venta>();
        // Folios del proveedor: numéricos (la conciliación los lee como número) y distintos de una ejecución a otra.
        static long ultimoFolio = (long)(DateTime.Now - new DateTime(2020, 1, 1)).TotalSeconds;
        static readonly Random azar = new Random();

        static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// Saldo de la cuenta si usuario y contraseña son de ese proveedor; null si no.
        /// </summary>
        static decimal? Cuenta(string proveedor, string usuario, string contrasena)
        {
            if (saldos == null)
                saldos = Program.LeerCsv("saldos.csv").ToDictionary(f => (f[0], f[1]), f => (f[2], decimal.Parse(f[3], CultureInfo.InvariantCulture)));
            return saldos.TryGetValue((proveedor, usuario), out var c) && c.contrasena == contrasena ? c.saldo : (decimal?)null;
        }

        static void Cargar(Venta v, decimal importe)
        {
            var c = saldos[(v.proveedor, v.usuario)];
            saldos[(v.proveedor, v.usuario)] = (c.contrasena, c.saldo - importe);
        }

        /// <summary>
        /// Registra una venta: la rechaza (código y motivo) si la cuenta no existe, el producto no se vende o el importe
        /// pasa del saldo; si no, la cobra y le da folio.
        /// </summary>
        static Venta Vender(Venta v, string contrasena, bool productoValido, string concepto)
        {
            decimal? saldo = Cuenta(v.proveedor, v.usuario, contrasena);
            if (saldo == null)
                (v.confirmacion, v.descripcion) = ("01", "Punto de venta o contraseña incorrectos.");
            else if (!productoValido)
                (v.confirmacion, v.descripcion) = ("05", "Producto no disponible.");
            else if (v.monto <= 0)
                (v.confirmacion, v.descripcion) = ("04", "Monto inválido.");
            else if (v.monto > saldo)
                (v.confirmacion, v.descripcion) = ("06", "Saldo insuficiente: " + saldo.Value.ToString("C", CultureInfo.GetCultureInfo("es-MX")) + " disponible.");
            else
            {
                Cargar(v, v.monto);
                v.folio = (++ultimoFolio).ToString();
                (v.confirmacion, v.descripcion) = ("00", "Aplicada: " + concepto + " por " + v.monto.ToString("C", CultureInfo.GetCultureInfo("es-MX")) + ".");
            }
            ventas.Add(v);
            return v;
        }

        static decimal? Monto(Func<string[], bool> cual)
        {
            string[] p = Program.LeerCsv("productosrecargas.csv").FirstOrDefault(cual);
            return p == null ? (decimal?)null : decimal.Parse(p[3], CultureInfo.InvariantCulture);
        }

        static XElement LeerCuerpo(HttpListenerContext ctx)
        {
            return XDocument.Load(ctx.Request.InputStream).Root.Element(soap + "Body").Elements().First();
        }

        static void ResponderSoap(HttpListenerContext ctx, XElement respuesta)
        {
            XDocument sobre = new XDocument(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap), new XElement(soap + "Body", respuesta)));
            Program.Responder(ctx, 200, "text/xml; charset=utf-8", sobre.ToString(SaveOptions.DisableFormatting));
        }

        /// <summary>
        /// POST /wsTransactions.asmx: &lt;wsTransaction xmlns="http://tempuri.org/"&gt;&lt;xml&gt;comando&lt;/xml&gt;; la respuesta es
        /// otro documento XML en wsTransactionResult.
        /// </summary>
        public static void RedTotal(HttpListenerContext ctx)
        {
            XElement c = XElement.Parse(LeerCuerpo(ctx).Value);
            string D(string nombre) => (string)c.Element(nombre) ?? "";
            string usuario = D("PuntoVenta"), contrasena = D("Password");
            int.TryParse(D("Folio") == "" ? D("FolioCaja") : D("Folio"), out int folioCaja);
            XElement r;

            switch (c.Name.LocalName)
            {
                case "SALDO":
                    // Obtener_SaldoRedTotal quita estas etiquetas, TAE y el usuario, y lee el resto como número.
                    decimal? saldo = Cuenta("Red Total", usuario, contrasena);
                    r = saldo == null ? Respuesta("01", "Punto de venta o contraseña incorrectos.", null)
                        : new XElement("RESPUESTA", new XElement("PuntoVenta", usuario), new XElement("Tipo", "TAE"), new XElement("Saldo", saldo.Value.ToString("0.00", CultureInfo.InvariantCulture)));
                    break;

                case "SOLICITARTRANSACCION":
                    // El producto llega sin "_"; el monto de la recarga es el del producto.
                    decimal? monto = Monto(p => p[0].Replace("_", "") == D("Producto") && p[3] != "0");
                    Venta v = Vender(new Venta { proveedor = "Red Total", usuario = usuario, telefono = D("Telefono"), fechaVenta = D("FechaVenta"), folioCaja = folioCaja, monto = monto ?? 0 },
                        contrasena, monto != null, "recarga " + D("Producto") + " al " + D("Telefono"));
                    r = Respuesta(v.confirmacion, v.descripcion, v.folio);
                    break;

                case "SOLICITARPAGOSERVICIO":
                    // Los servicios son los productos de monto 0: el importe lo da el cliente en Monto.
                    decimal.TryParse(D("Monto"), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal importe);
                    v = Vender(new Venta { proveedor = "Red Total", usuario = usuario, fechaVenta = D("FechaVenta"), folioCaja = folioCaja, monto = importe },
                        contrasena, Monto(p => p[0].Replace("_", "") == D("Producto") && p[3] == "0") != null, "pago de servicio " + D("Producto") + " referencia " + D("Referencia"));
                    r = Respuesta(v.confirmacion, v.descripcion, v.folio);
                    break;

                case "REVERSARTRANSACCION":
                    // La venta se reconoce por su FechaVenta y su folio de caja.
                    v = ventas.LastOrDefault(x => x.proveedor == "Red Total" && x.usuario == usuario && x.folioCaja == folioCaja && x.fechaVenta == D("FechaVenta") && x.confirmacion == "00");
                    if (Cuenta("Red Total", usuario, contrasena) == null)
                        r = Respuesta("01", "Punto de venta o contraseña incorrectos.", null);
                    else if (v == null)
                        r = Respuesta("07", "No existe una venta aplicada con folio de caja " + folioCaja + " del " + D("FechaVenta") + ".", null);
                    else if (v.reversada)
                        r = Respuesta("08", "La venta " + v.folio + " ya fue reversada.", v.folio);
                    else
                    {
                        Cargar(v, -v.monto);
                        v.reversada = true;
                        r = Respuesta("00", "Reverso aplicado a la venta " + v.folio + ": " + v.monto.ToString("C", CultureInfo.GetCultureInfo("es-MX")) + " devueltos al saldo.", (++ultimoFolio).ToString());
                    }
                    break;

                case "CONSULTARTRANSACCION":
                    v = ventas.LastOrDefault(x => x.proveedor == "Red Total" && x.usuario == usuario && x.folioCaja == folioCaja && x.telefono == D("Telefono"));
                    if (Cuenta("Red Total", usuario, contrasena) == null)
                        r = Respuesta("01", "Punto de venta o contraseña incorrectos.", null);
                    else if (v == null)
                        r = Respuesta("07", "No existe una transacción del " + D("Telefono") + " con folio de caja " + folioCaja + ".", null);
                    else
                        r = Respuesta(v.confirmacion, (v.reversada ? "Reversada. " : "") + v.descripcion + " Fecha de venta " + v.fechaVenta + ".", v.folio);
                    break;

                default:
                    r = Respuesta("99", "Comando desconocido: " + c.Name.LocalName + ".", null);
                    break;
            }

            XNamespace ns = "http://tempuri.org/";
            ResponderSoap(ctx, new XElement(ns + "wsTransactionResponse", new XElement(ns + "wsTransactionResult", r.ToString(SaveOptions.DisableFormatting))));
        }

        // LeerXml toma el texto de Confirmacion ("00" es éxito), Descripcion y Folio.
        static XElement Respuesta(string confirmacion, string descripcion, string folio)
        {
            return new XElement("RESPUESTA", new XElement("Confirmacion", confirmacion), new XElement("Descripcion", descripcion), folio == null ? null : new XElement("Folio", folio));
        }

        /// <summary>
        /// POST /machine.asmx: HazRecarga y GetBalance (espacio http://draterel.org/); los demás métodos no tienen llamador.
        /// </summary>
        public static void Sitae(HttpListenerContext ctx)
        {
            XElement c = LeerCuerpo(ctx);
            string D(string nombre) => (string)c.Elements().FirstOrDefault(e => e.Name.LocalName == nombre) ?? "";
            XNamespace ns = "http://draterel.org/";

            switch (c.Name.LocalName)
            {
                case "HazRecarga":
                    // El producto es la operadora (carrier) con ese monto.
                    decimal.TryParse(D("monto"), NumberStyles.Integer, CultureInfo.InvariantCulture, out decimal monto);
                    Venta v = Vender(new Venta { proveedor = "Sitae", usuario = D("usuario"), telefono = D("celular"), monto = monto }, D("password"),
                        Monto(p => p[1] == D("carrier") && p[3] != "0" && decimal.Parse(p[3], CultureInfo.InvariantCulture) == monto) != null, "recarga " + D("carrier") + " al " + D("celular"));
                    // RecargaResponse: exito, autorizacion, mensaje, folio, en ese orden.
                    ResponderSoap(ctx, new XElement(ns + "HazRecargaResponse", new XElement(ns + "HazRecargaResult",
                        new XElement(ns + "exito", v.confirmacion == "00" ? "true" : "false"),
                        v.folio == null ? null : new XElement(ns + "autorizacion", azar.Next(100000, 1000000).ToString()),
                        new XElement(ns + "mensaje", v.descripcion),
                        v.folio == null ? null : new XElement(ns + "folio", v.folio))));
                    break;

                case "GetBalance":
                    // Obtener_SaldoSitae quita <root> y <global> y lee el resto como número.
                    decimal? saldo = Cuenta("Sitae", D("user"), D("password"));
                    XNamespace resultado = "http://recargas-service.example/";
                    ResponderSoap(ctx, new XElement(ns + "GetBalanceResponse", new XElement(resultado + "GetBalanceResult",
                        saldo == null ? "Usuario o contraseña incorrectos." : "<root><global>" + saldo.Value.ToString("0.00", CultureInfo.InvariantCulture) + "</global></root>")));
                    break;

                default:
                    Program.Responder(ctx, 500, "text/plain; charset=utf-8", "Método sin servicio: " + c.Name.LocalName);
                    break;
            }
        }
    }
}
