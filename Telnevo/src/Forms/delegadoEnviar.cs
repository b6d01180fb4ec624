/*
 * Declares callback types, each fixing the signature a handler needs to receive one result: a
 * payment, a purchase payment, an article or a list of articles, a series with its reference,
 * input-box text, an imported table, a printer option, a movement id, an arqueo total, a supplier,
 * a client or a user. AddItemDelegateTimbrado and AddItemDelegateEnviar carry nothing. Nothing
 * here runs; it is all signatures.
 */
namespace Telnevo.Forms {
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing.Printing;
    using Pagos;
    using Articulos;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using Clientes;
    using Generales;
    using Configuraciones;
    using Reportes;
    using Facturas;
    using Licencia;
    using Compras;
    using Conexiones;
    using Ventas;
    using Usuario;


    public delegate void AddItemDelegate(mdlPago item);
    public delegate void delegadoPagoCompra(mdlPagoCompra item);

    public delegate void AddItemDelegateTimbrado();

    public delegate void AddItemDelegateArticulo(mdlArticulo item);

    public delegate void AddItemDelegateArticulos(List<mdlArticulo> items);

    public delegate void AddItemDelegateSerie(string serie, string referencia);

    public delegate void AddItemDelegateInputBox(string respuesta);

    /// <summary>
    /// Delivers the origin, the series and the document id together with the imported rows as a
    /// DataTable.
    /// </summary>
    public delegate void AddItemDelegateImportar(string origen, string serie, string idDocto, DataTable dt);


    public delegate void AddItemDelegateImpresora(mdlOpnImpresora item);

    public delegate void AddItemDelegateMovimiento(string idMov);

    /// <summary>
    /// Despite the similar name, this delegate takes no arguments, while
    /// Telnevo.Articulos.AddItemDelegEnviar takes a message and a progress value.
    /// </summary>
    public delegate void AddItemDelegateEnviar();

    /// <summary>
    /// The arqueo total arrives as a string, not a number.
    /// </summary>
    public delegate void AddItemDelegateArqueo(string total);

    public delegate void AddItemDelegateProveedor(mdlProveedor item);

    public delegate void AddItemDelegateCliente(mdlCliente item);

    public delegate void AddItemDelegateUsuario(mdlUsuario usr);
}
