-- bd\generales.mdb: the companies the program can open (Conexiones/clsConexionMultiempresas.cs,
-- nsEnviar/src/clsGeneral.cs). Load with: sqlite3 bd/generales.mdb < bd/generales.sql
-- The one company uses controlador "MS Access"; its bd is the file path put after "Data Source="
-- (Conexiones/clsConexion.cs, crearCadenaConexionEmpresa), relative to the working directory.

CREATE TABLE tblempresas (
    empresa TEXT COLLATE NOCASE,
    controlador TEXT COLLATE NOCASE,
    servidor TEXT COLLATE NOCASE,
    instancia TEXT COLLATE NOCASE,
    puerto TEXT COLLATE NOCASE,
    bd TEXT COLLATE NOCASE,
    usuario TEXT COLLATE NOCASE,
    contraseña TEXT COLLATE NOCASE,
    autenticacion INTEGER,
    ruta TEXT COLLATE NOCASE,
    enLinea BIT,
    idEL TEXT COLLATE NOCASE,
    contrasenaEL TEXT COLLATE NOCASE,
    requiereLicencia BIT
);

CREATE TABLE tblopciones (
    principal TEXT COLLATE NOCASE
);

INSERT INTO tblempresas (empresa, controlador, servidor, instancia, puerto, bd, usuario, contraseña, autenticacion, ruta, enLinea, idEL, contrasenaEL, requiereLicencia)
VALUES ('EMPRESA DEMO', 'MS Access', '', '', '0', 'bd/empresa.mdb', '', '', 0, 'archivos', 0, '', '', 1);

INSERT INTO tblopciones (principal) VALUES ('EMPRESA DEMO');
