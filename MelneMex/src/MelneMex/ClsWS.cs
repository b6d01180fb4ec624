/*
 * Holds the data of a request and a response as plain string properties: solicitud is filled from
 * a dynamic object by cargarSolicitud, and respuesta carries a code, message, version, token and a
 * list of objeto items. Both types have a reset method that sets every string to empty, so a
 * reused instance does not keep values from an earlier call.
 */
using System.Collections.Generic;

namespace MelneMex
{
    class clsWS
    {
    }

    public class solicitud
    {

        public string usuario { get; set; }
        public string contrasena { get; set; }
        public string versionTelnevo { get; set; }
        public string sistOp { get; set; }
        public string token { get; set; }
        public string empresa { get; set; }
        public string razonSocial { get; set; }
        public string direccion { get; set; }
        public string telefono { get; set; }
        public string direccionIP { get; set; }
        public string idDispositivo { get; set; }



        public void limpiarSolicitud()
        {
            usuario = "";
            contrasena = "";
            versionTelnevo = "";
            sistOp = "";
            token = "";
            empresa = "";
            razonSocial = "";
            direccion = "";
            telefono = "";
            direccionIP = "";
            idDispositivo = "";
        }

        /// <summary>
        /// Calls limpiarSolicitud first, so any field not reached holds the empty string rather
        /// than an old value. If reading or converting a member throws, the catch returns false,
        /// and fields assigned before the failure keep their new values while the rest stay empty.
        /// </summary>
        public bool cargarSolicitud(dynamic json) 
        {
            limpiarSolicitud();
            try 
            {
                usuario = json.usuario;
                contrasena = json.contrasena;
                versionTelnevo = json.versionTelnevo;
                sistOp = json.sistOp;
                token = json.token;
                empresa = json.empresa;
                razonSocial = json.razonSocial;
                direccion = json.direccion;
                telefono = json.telefono;
                direccionIP = json.direccionIP;
                idDispositivo = json.idDispositivo;

                return true;
            }catch
            {
                return false;
            }

        }
    }

    public class respuesta
    {
        public string codigo { get; set; }
        public string mensaje { get; set; }
        public string versionActualTelnevo { get; set; }
        public string token { get; set; }
        public List<objeto> lista { get; set; }


        public void limpiarSolicitud()
        {
            codigo = "";
            mensaje = "";
            versionActualTelnevo = "";
            token = "";
            // Empties an existing list but never creates one, so lista stays null if it was never
            // set.
            if (lista != null)
                lista.Clear();
        }

        public class objeto 
        {
            public string valor1 { get; set; }
            public string valor2 { get; set; }
            public byte [] valor3 { get; set; }
            public string valor4 { get; set; }
            public string valor5 { get; set; }
        }
    }




}
