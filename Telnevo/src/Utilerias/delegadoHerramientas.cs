/*
 * Declares a callback taking a message and an integer avance value, the same signature as
 * Telnevo.Articulos.AddItemDelegEnviar.
 */
namespace Telnevo.Utilerias {
    using System;
    using System.Windows.Forms;
    using System.Data.SQLite;
    using Telnevo.Conexiones;
    using System.IO.Compression;
    using Globales;
    using Generales;
    using ClosedXML.Excel;
    using Telnevo.Usuario;
    using Facturas;
    using Licencia;



    public delegate void AddItemDeleg(String msg, int avance);
}
