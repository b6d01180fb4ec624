-- bd\MelneMex.accdb: the top-up point of sale's own database (MelneMex/src/MelneMex/ClaseBD.cs,
-- FrmPricipal.cs, FrmPricipal.Catalogos.cs). Load with: sqlite3 bd/MelneMex.accdb < bd/MelneMex.sql

CREATE TABLE tblbitacora (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    FAlta DATETIME,
    ualta INTEGER,
    folio INTEGER,
    telefono TEXT COLLATE NOCASE,
    monto DECIMAL,
    operadora TEXT COLLATE NOCASE,
    proveedor TEXT COLLATE NOCASE,
    tipoTransaccion TEXT COLLATE NOCASE,
    referenciaServicio TEXT COLLATE NOCASE,
    ftransaccion DATETIME,
    rexito BIT DEFAULT 0,
    Rmensaje TEXT COLLATE NOCASE,
    Rfolio TEXT COLLATE NOCASE,
    Rautorizacion TEXT COLLATE NOCASE,
    Rusuario TEXT COLLATE NOCASE
);

CREATE TABLE tblgenerales (
    licencia TEXT COLLATE NOCASE,
    tienda TEXT COLLATE NOCASE,
    empleado TEXT COLLATE NOCASE,
    proveedor TEXT COLLATE NOCASE,
    usuario TEXT COLLATE NOCASE,
    contrasena TEXT COLLATE NOCASE,
    proveedorTelcel TEXT COLLATE NOCASE,
    usuarioTelcel TEXT COLLATE NOCASE,
    contrasenaTelcel TEXT COLLATE NOCASE,
    proveedorServicios TEXT COLLATE NOCASE,
    usuarioServicios TEXT COLLATE NOCASE,
    contrasenaServicios TEXT COLLATE NOCASE,
    impresora TEXT COLLATE NOCASE,
    codigoCajon TEXT COLLATE NOCASE,
    dividirTelcel BIT DEFAULT 0,
    abrirCajon BIT DEFAULT 0,
    credencial BIT DEFAULT 0,
    cerrarRecargar BIT DEFAULT 0
);

CREATE TABLE tblOperadora (
    nombre TEXT COLLATE NOCASE,
    mensaje TEXT COLLATE NOCASE,
    imagen IMAGE
);

CREATE TABLE tblProductos (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    codigo TEXT COLLATE NOCASE,
    operadora TEXT COLLATE NOCASE,
    concepto TEXT COLLATE NOCASE,
    monto DECIMAL
);

INSERT INTO tblgenerales (licencia) VALUES ('');
