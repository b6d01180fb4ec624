/*
 * Reads a whole file in binary mode through the Visual Basic file functions, always using file
 * number 1. It returns the contents as a string, or an empty string after logging when anything
 * fails.
 */
using System;
using Microsoft.VisualBasic;
using Telnevo.Globales;

namespace Telnevo.Utilerias
{
    public class clsLeerArchivosVB
    {
        public String extraerValoresArchivoVB(String archivoYRuta)
        {
            try
            {
                FileSystem.FileOpen(1, archivoYRuta, OpenMode.Binary, OpenAccess.Read, OpenShare.Shared, -1);
                // The buffer is sized to the file length from LOF, so FileGet fills it with
                // exactly the file's contents.
                String strData = Strings.Space(Convert.ToInt32(FileSystem.LOF(1)));
                FileSystem.FileGet(1, ref strData, -1, false);
                FileSystem.FileClose(1);
                //Campo data en string

                return strData;
            }
            catch
            {
                clsGlobalesApp.Bitacora("Al intentar extraer valores de archivo VB " + archivoYRuta, false);
            }
            return "";
        }
    }
}
