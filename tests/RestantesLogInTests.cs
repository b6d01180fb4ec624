/*
 * Drives frmEdInspeccion's done button for an activity inserted into the test database, then
 * answers the frmAuLogIn that it opens. A wrong password shows the error text and leaves the
 * activity undone; the right one closes the log-in and marks the activity done by user 1. Finally
 * it checks that clsUsuario.validarUsuario accepts a user name containing @ and a password
 * containing "end".
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telnevo.Conexiones;
using Telnevo.Forms;
using Telnevo.Globales;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// frmAuLogIn authorising an action of frmEdInspeccion (kept out of the build with frmEdInspeccion).
    /// </summary>
    public class RestantesLogInTests : BaseDatosPrueba
    {
        /// <summary>
        /// Joins realizado and urealiza of the first activity row, each followed by a semicolon,
        /// giving strings such as "False;0;".
        /// </summary>
        static string Realizado()
        {
            return clsConexion.GetData("select realizado, urealiza from tblActividadesInspeccion").Rows[0].ItemArray.Aggregate("", (a, v) => a + v + ";");
        }

        [Fact]
        public void ElLogInRechazaUnaContrasenaMalaYAutorizaConLaBuena()
        {
            Ejecutar("insert into tblInspecciones(Id, serie, codigoArt) values(?,?,?)", 7, "S1", "A1");
            Ejecutar("insert into tblEtapasInspeccion(idInspeccion, idetapa, etapa) values(?,?,?)", 7, 1, "Armado");
            Ejecutar("insert into tblActividadesInspeccion(idEtapa, Actividad) values(?,?)", 1, "Tornillos");
            clsGlobales.Argumentos = new[] { "nsEnviar", "INSPECCION", "", "", "1" };

            using (frmEdInspeccion inspeccion = new frmEdInspeccion())
            {
                inspeccion.Show();
                inspeccion.CargarInspeccion("7");
                // The done button of the activity: the one with no text.
                inspeccion.Controls.Find("tlpDetalle", true)[0].Controls.OfType<Button>().Single(b => b.Text == "").PerformClick();
                // The click returns with the log-in still open, so the test finds it among
                // Application.OpenForms; Single fails if there is none or more than one.
                frmAuLogIn login = Application.OpenForms.OfType<frmAuLogIn>().Single();
                login.Controls.Find("txtUsuario", true)[0].Text = "ADMIN";
                login.Controls.Find("txtContrasena", true)[0].Text = "otra";
                ((Button)login.Controls.Find("btnAceptar", true)[0]).PerformClick();
                Assert.Equal("No hay registro de usuario ó contraseña es incorrecta.", login.Controls.Find("lblBitacora", true)[0].Text);
                // After the bad password the activity is still undone and has no user (0).
                Assert.Equal("False;0;", Realizado());

                login.Controls.Find("txtContrasena", true)[0].Text = "admin";
                ((Button)login.Controls.Find("btnAceptar", true)[0]).PerformClick();
                // A correct log-in disposes the form and records the activity as done by user 1.
                Assert.True(login.IsDisposed);
                Assert.Equal("True;1;", Realizado());
            }
            // An e-mail address as the user name and a word such as "end" in the password are ordinary input.
            Ejecutar("update empleados set usuario = 'ana@empresa.mx', clave = 'weekend' where id = 1");
            // The update has just stored the new user name and password on employee 1, so
            // validation must return id 1.
            Assert.Equal(1, new Telnevo.Usuario.clsUsuario().validarUsuario("ana@empresa.mx", "weekend").idUsuario);
        }
    }
}
