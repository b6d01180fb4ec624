/*
 * Wraps WordPress REST calls for uploading and deleting media and for adding posts, authenticating
 * against a JWT token endpoint built from the site address. The constructor stores the site, user
 * and password and builds the one RestAPI/WPObject pair that all the media methods share. The
 * upload methods return null on failure and leave the outcome text in msgRespuesta. The delete
 * methods report their outcome as a bool instead.
 */
using WooCommerce.NET.WordPress.v2;
using WooCommerceNET;
using System;
using System.Threading.Tasks;
using WooCommerceNET.Base;
using System.Collections.Generic;

namespace Telnevo.Integraciones
{
    internal class clsWordPress
    {
        string wordPressSite = "http://wordpress.example";//consultamos app.ServidorWordpress
        string wpUser = "wpuser";//consultamos app.UsuarioWordpress
        string wpPass = "<wp-password>";// consultamos app.PasswordWordpress
        RestAPI restt;
        WPObject wp;

        //desplegar la respuesta del api
        public string msgRespuesta;

        //constructor
        public clsWordPress(string wpSite_, string wpUser_, string wpPass_)
        {
            wordPressSite = wpSite_;
            wpUser = wpUser_;
            wpPass = wpPass_;

            // The site value is joined directly to "/wp-json/jwt-auth/v1/token", so a site passed
            // with a trailing slash gives a double slash in the token path.
            restt = new RestAPI(wordPressSite + "/wp-json/jwt-auth/v1/token", wpUser, wpPass, true);
            wp = new WPObject(restt);
        }

        public async Task<Media> agregarArchivoWP(string nombreImagen, string rutaYNombreOrigen)
        {
            try
            {
                // The success text is written before the await; if the upload throws, the catch
                // overwrites it, so after the call msgRespuesta holds the last outcome.
                msgRespuesta = "Operación satisfactoria.";
                return await wp.Media.Add(nombreImagen, rutaYNombreOrigen);

            }
            catch (Exception ex)
            {
                // A null result signals failure, and callers read msgRespuesta for the reason.
                msgRespuesta = ex.Message;
                return null;
            }
        }

        public async Task<Media> agregarArchivoWP(Media imagen)
        {
            try
            {
                Dictionary<string, string> parametros = new Dictionary<string, string>();
                parametros.Add("", "");
                msgRespuesta= "Operación satisfactoria.";
                return await wp.Media.Add(imagen);

            }
            catch (Exception ex)
            {
                msgRespuesta = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Lists all media and stops at the first item whose source_url exactly equals source,
        /// deleting it by id with false as the second argument, unlike eliminarArchivoWP. It
        /// returns false when nothing matches or the id can't be converted. Exceptions from GetAll
        /// or Delete are not caught here and reach the caller.
        /// </summary>
        public async Task<bool> eliminarImagenWP(string source)
        {
            //buscamos la imagen para localizar el id
            foreach (var imagen in await wp.Media.GetAll())
            {
                if (imagen.source_url == source)
                {
                    //localizamos el id de la imagen
                    ulong idImagen;

                    try
                    {
                        //conviertmos el id de la imagen en ulong
                        idImagen = Convert.ToUInt64(imagen.id);
                    }
                    catch
                    {
                        return false;
                    }

                    //eliminamos la imagen de wordpress al vincularla con su id.
                    await wp.Media.Delete(idImagen, false);

                    return true;

                }


            }
            return false;
        }

        /// <summary>
        /// Any exception from the delete is swallowed and reported as false, without a reason being
        /// kept.
        /// </summary>
        public async Task<bool> eliminarArchivoWP(ulong idImagen)
        {

            try
            {
                //eliminamos la imagen de wordpress al vincularla con su id.
                await wp.Media.Delete(idImagen, true);
                return true;

            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Builds a fresh RestAPI and WPObject from the stored credentials instead of reusing wp.
        /// Errors propagate to the caller, and msgRespuesta is not updated.
        /// </summary>
        public async Task<Posts> agregarPostWP(Posts pt)
        {

            return await new WPObject(new RestAPI(wordPressSite + "/wp-json/jwt-auth/v1/token", wpUser, wpPass, true)).Post.Add(pt);


        }



    }
}
