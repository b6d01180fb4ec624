/*
 * Static helpers shared across the program: null-tolerant conversions, string cleanup and word
 * wrapping, file and image byte conversions, and numeric formatting driven by masks read from
 * clsGlobales.Current. The class keeps no state of its own. Many methods report failure through a
 * default value, false, "" or null instead of throwing, so callers must check results. The
 * formatting methods read the mask on every call, so a mask change takes effect immediately.
 */
using Telnevo.Globales;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Xml.Serialization;

namespace Telnevo.Utilerias
{
    public class clsUtilerias
    {
        /// <summary>
        /// Works for negatives too: -3 % 2 is -1 in C#, which is non-zero, so -3 counts as odd; 0
        /// counts as even.
        /// </summary>
        public static bool esNon(int value)
        {
            return (value % 2) != 0;
        }

        /// <summary>
        /// Text that is empty gets the default, but whitespace such as " " comes back unchanged.
        /// DBNull.Value turns into "" and so also gets the default.
        /// </summary>
        public static string esNulo(object Valor, string Predeterminado)
        {
            if (Valor == null)
                return Predeterminado;
            if (Valor.ToString() == "")
                return Predeterminado;

            return Valor.ToString();
        }

        /// <summary>
        /// Anything Convert.ToDecimal rejects, including DBNull.Value and non-numeric text, yields
        /// the default. Strings are parsed with the current culture.
        /// </summary>
        public static decimal esNulo(object Valor, decimal predeterminado)
        {
            if (Valor == null)
                return predeterminado;

            try
            {
                return Convert.ToDecimal(Valor);
            }
            catch
            {
                return predeterminado;
            }
        }

        /// <summary>
        /// Parses with invariant culture and NumberStyles.Any, so thousands separators, surrounding
        /// whitespace and exponents are allowed: " 1,234.5e2 " is numeric. A null becomes "" and
        /// returns false.
        /// </summary>
        public static bool esNumerico(object Expression)
        {
            try
            {
                double retNum;
                bool isNum = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
                return isNum;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// correo must not be null, because Trim runs outside the try. Only FormatException is
        /// caught. Display-name forms with angle brackets pass, since MailAddress parses them.
        /// </summary>
        public static bool esCorreoValido(string correo)
        {
            if (correo.Trim() == "")
                return false;

            try
            {
                MailAddress m = new MailAddress(correo);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }
        /// <summary>
        /// Checks only that the text parses as an absolute or relative URI; no request is made.
        /// Null returns false.
        /// </summary>
        public static bool existeURL(string url) {
            Uri ValidUri;
            if (Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out ValidUri))
            {
                return true;                
            }

            return false;            
        }
        
        /// <summary>
        /// Sends a HEAD request, so no body is downloaded. Only status 200 counts as true.
        /// WebExceptions from error statuses, timeouts or bad URLs all become false.
        /// </summary>
        public static bool urlFileExists(string url)
        {
            try
            {
                System.Net.HttpWebRequest solicitud = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                solicitud.Method = "HEAD";
                using (System.Net.HttpWebResponse respuesta = (System.Net.HttpWebResponse)solicitud.GetResponse())
                {
                    return respuesta.StatusCode == System.Net.HttpStatusCode.OK;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true both when the folder already existed and when it was created.
        /// CreateDirectory also creates any missing parent folders.
        /// </summary>
        public static bool crearDirectorio(string ruta)
        {
            if (existeDirectorio(ruta))
                return true;

            try
            {
                Directory.CreateDirectory(ruta);
                return true;
            }
            catch {
                
            }

            return false;
        }

        /// <summary>
        /// Any exception, such as one from a malformed path, is reported as not existing.
        /// </summary>
        public static bool existeDirectorio(string ruta)
        {
            try
            {
                if (Directory.Exists(ruta))
                    return true;                
            }
            catch
            {

            }

            return false;
        }

        public static bool existeArchivo(string archivoRuta)
        {
            try
            {
                if (File.Exists(archivoRuta))
                    return true;
            }
            catch
            {

            }

            return false;
        }


        /// <summary>
        /// Saves in the image's RawFormat, so a JPEG loaded from disk comes back as JPEG bytes. Any
        /// failure returns null.
        /// </summary>
        public static byte[] imageToByteArray(Image imageIn)
        {
            try
            {
                using (var ms = new MemoryStream())
                {
                    imageIn.Save(ms, imageIn.RawFormat);
                    return ms.ToArray();
                }
            }
            catch
            {

            }

            return null;
        }

        /// <summary>
        /// The stream is never disposed, which Image.FromStream needs for as long as the returned
        /// image lives. The true argument enables embedded color management.
        /// </summary>
        public static Image bytetoImage(byte[] bitt)
        {

            MemoryStream ms = new MemoryStream(bitt, 0, bitt.Length);

            ms.Write(bitt, 0, bitt.Length);
            ms.Position = 0;

            return Image.FromStream(ms, true);
        }


        /// <summary>
        /// FileMode.Create overwrites an existing file. Errors are printed to the console and
        /// return false.
        /// </summary>
        public static bool ByteArrayToFile(string fileName, byte[] byteArray)
        {
            try
            {
                using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(byteArray, 0, byteArray.Length);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception caught in process: {0}", ex);
                return false;
            }
        }

        /// <summary>
        /// Measures the text on a throwaway 1x1 bitmap first, because a Graphics object is needed
        /// before the final size is known. It then draws onto a bitmap of that size. Sizes are
        /// truncated, so 120.7 wide becomes 120, and text measuring under 1 pixel in either
        /// dimension makes the Bitmap constructor throw. The caller owns the result and must
        /// dispose it.
        /// </summary>
        public static Image textoImagen(string text, Font font, Color textColor, Color backColor)
        {
            //first, create a dummy bitmap just to get a graphics object
            Image img = new Bitmap(1, 1);
            Graphics drawing = Graphics.FromImage(img);

            //measure the string to see how big the image needs to be
            SizeF textSize = drawing.MeasureString(text, font);

            //free up the dummy image and old graphics object
            img.Dispose();
            drawing.Dispose();

            //create a new image of the right size
            img = new Bitmap((int)textSize.Width, (int)textSize.Height);

            drawing = Graphics.FromImage(img);

            //paint the background
            drawing.Clear(backColor);

            //create a brush for the text
            Brush textBrush = new SolidBrush(textColor);

            drawing.DrawString(text, font, textBrush, 0, 0);

            drawing.Save();

            textBrush.Dispose();
            drawing.Dispose();

            return img;

        }

        /// <summary>
        /// Keeps only ASCII letters and digits plus . _ space # and -. Accented letters are
        /// dropped, so "Año 5!" becomes "Ao 5".
        /// </summary>
        public static string RemoverCaracteresEspeciales(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '.' || c == '_' || c == ' ' || c == '#' || c == '-')
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Removes CRLF, CR, LF and the Unicode line and paragraph separators without inserting
        /// spaces, so "a\nb" becomes "ab". Null and "" are returned as given.
        /// </summary>
        public static string removerCarriles(string value ) {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            string lineSeparator = ((char)0x2028).ToString();
            string paragraphSeparator = ((char)0x2029).ToString();

            return value.Replace("\r\n", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty).Replace(lineSeparator, string.Empty).
                Replace(paragraphSeparator, string.Empty);
        }
        /// <summary>
        /// Reads every byte first so the Image does not keep the file open. The backing
        /// MemoryStream stays alive with the image.
        /// </summary>
        public static Image LoadImageNoLock(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);
            return Image.FromStream(new MemoryStream(bytes));
        }

        /// <summary>
        /// Shuffles the characters of cadenaBase by sorting them on random keys, then keeps the
        /// first limite. A character appears no more often than it does in the base, so ("ABC", 5)
        /// returns all three in some order. A negative limite makes Substring throw.
        /// </summary>
        public static string obtenerRandom(string cadenaBase, int limite)
        {
            Random rnd = new Random();
            string st = new string(cadenaBase.ToCharArray().OrderBy(s => rnd.Next()).ToArray());

            return st.Substring(0, Math.Min(limite, st.Length));
        }

        /// <summary>
        /// After Write, the stream's Position sits at the end, so callers must seek to 0 before
        /// reading. Failures return null.
        /// </summary>
        public static MemoryStream FileToMemory(string Filename)
        {
            try
            {
                FileStream fs = new FileStream(Filename, FileMode.Open);
                MemoryStream ms = new MemoryStream();
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, (int)fs.Length);
                fs.Close();
                ms.Write(bytes, 0, (int)bytes.Length);

                return ms;
            }
            catch
            {

            }

            return null;

        }

        /// <summary>
        /// A length beyond int range fails in Convert.ToInt32 and returns null, like any other
        /// failure.
        /// </summary>
        public static byte[] fileToBytes(string strArchivo)
        {

            try
            {
                FileStream fs = new FileStream(strArchivo, FileMode.Open, FileAccess.Read);
                int iSize = Convert.ToInt32(fs.Length);
                byte[] bytes = new byte[iSize];
                iSize = fs.Read(bytes, 0, iSize);
                fs.Close();
                return bytes;
            }
            catch
            {
                
            }

            return null;
        }

        /// <summary>
        /// Copies from the input's current position to its end, not from its start.
        /// </summary>
        public static byte[] streamToByteArray(Stream input)
        {
            MemoryStream ms = new MemoryStream();
            input.CopyTo(ms);
            return ms.ToArray();
        }



        public static string FormatearMultilinea(string Cadena, int tamanoPermitido)
        {
            return FormatearMultilinea(Cadena, tamanoPermitido, false);
        }
        /// <summary>
        /// Word-wraps text into lines of at most tamanoPermitido characters joined by CRLF, after
        /// turning existing line breaks into spaces. Words are added while they fit. A word that
        /// doesn't fit goes after a space and is broken one character at a time, flushing a line
        /// whenever it reaches the limit. Trace ("hola mundo", 6): "mundo" overflows, so "hola m"
        /// is emitted and "undo" remains, giving "hola m\r\nundo". A size of 0 returns the text
        /// unchanged.
        /// </summary>
        public static string FormatearMultilinea(string Cadena, int tamanoPermitido, bool agregarRaya)
        {
            if (Cadena.Length == 0)
                return Cadena;

            if (tamanoPermitido == 0)
                return Cadena;

            string LineasFormateada = "";
            string lineasTemporal = "";
            String[] splitArray = new string[] { " " };

            Cadena = Cadena.Replace('\n', ' ');
            Cadena = Cadena.Replace('\r', ' ');

            String[] Palabras = Cadena.Split(splitArray, StringSplitOptions.RemoveEmptyEntries);

            //using Word array
            for (int i = 0; i <= Palabras.Length - 1; i++)
            {

                if (lineasTemporal.Length + 1 + Palabras[i].Length > tamanoPermitido)
                {
                    // the word is too big, we will have to split
                    // in this unless we need a new line
                    int j = 0;

                    if (lineasTemporal != "")
                    {
                        lineasTemporal += " ";
                    }

                    while (j <= Palabras[i].Length - 1)
                    {

                        lineasTemporal += Palabras[i].Substring(j, 1);


                        if (lineasTemporal.Length + 1 > tamanoPermitido)
                        {
                            // With agregarRaya, a hyphen marks a word cut mid-way, making that
                            // line one character longer. ("abcdefgh", 4, true) gives
                            // "abcd-\r\nefgh\r\n"; the final piece of a word never gets a hyphen.
                            if (j + 1 < Palabras[i].Length && agregarRaya)
                            {
                                LineasFormateada = LineasFormateada + lineasTemporal + "-\r\n";
                            }
                            else
                            {
                                LineasFormateada = LineasFormateada + lineasTemporal + "\r\n";
                            }

                            lineasTemporal = "";
                        }

                        j++;
                    }
                }


                else if (lineasTemporal.Length + 1 + Palabras[i].Length == tamanoPermitido)
                {
                    // word fits perfect
                    if (lineasTemporal == "")
                    {

                        LineasFormateada = LineasFormateada + Palabras[i].ToString() + "\r\n";
                    }
                    else
                    {
                        LineasFormateada = LineasFormateada + lineasTemporal + " " + Palabras[i].ToString() + "\r\n";
                        lineasTemporal = "";
                    }
                }

                else
                {
                    // only enough room to add the word
                    if (lineasTemporal == "")
                    {
                        lineasTemporal += Palabras[i].ToString();
                    }
                    else
                    {
                        lineasTemporal = lineasTemporal + " " + Palabras[i].ToString();
                    }
                }
            }

            //'finally if linestemp length is non zero then add this to the formatted lines
            if (lineasTemporal != "")
            {
                LineasFormateada = LineasFormateada + lineasTemporal;
            }

            return LineasFormateada;
        }

        /// <summary>
        /// Encodes space, CR and LF as 1, 2 and 3 underscores, so a CRLF becomes 5 underscores.
        /// </summary>
        public static string reemplazarEspacios(string txt)
        {
            return txt.Replace(" ", "_").Replace("\r", "__").Replace("\n", "___");
        }

        public static string recuperarEspacios(string txt)
        {
            // Longer runs are replaced first, so 5 underscores become CRLF before the 3- and
            // 2-underscore rules can split them.
            return txt.Replace("_____", "\r\n").Replace("___", "\n").Replace("__", "\r").Replace("_", " ");
        }

        /// <summary>
        /// Turns a lone CR or LF into CRLF and keeps existing pairs. Looking past either end
        /// throws, and the catch treats that as lone. Trace "a\nb\r": the LF follows 'a', so it
        /// becomes CRLF; the last CR has no next character, so it also becomes CRLF, giving
        /// "a\r\nb\r\n".
        /// </summary>
        public static string reemplazarRN(string Cadena)
        {
            if (Cadena.Length == 0)
                return Cadena;


            string cadenaFinal = "", caracter;

            for (int i = 0; i <= Cadena.Length - 1; i++)
            {
                caracter = Cadena.Substring(i, 1);

                if (caracter == "\r")
                {
                    try
                    {
                        if (Cadena.Substring(i + 1, 1) != "\n")
                        {
                            cadenaFinal += "\r\n";
                        }
                        else
                        {
                            cadenaFinal += caracter;
                        }
                    }
                    catch
                    {
                        cadenaFinal += "\r\n";
                    }
                }
                else if (caracter == "\n")
                {
                    try
                    {
                        if (Cadena.Substring(i - 1, 1) != "\r")
                        {
                            cadenaFinal += "\r\n";
                        }
                        else
                        {
                            cadenaFinal += caracter;
                        }
                    }
                    catch
                    {
                        cadenaFinal += "\r\n";
                    }
                }
                else
                {
                    cadenaFinal += caracter;
                }

            }



            return cadenaFinal;
        }


        /// <summary>
        /// Wraps the current amount mask in "{0:...}". A value that cannot convert to decimal, such
        /// as DBNull or text, is formatted as the default instead.
        /// </summary>
        public static string fCantidad(object elValor, decimal predeterminado = 0 )
        {
            try
            {
                return String.Format("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", Convert.ToDecimal(elValor));
            }
            catch
            {

            }

            return String.Format("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", predeterminado);
        }

        public static string fCantidad(decimal elValor)
        {
            return String.Format("{0:" + clsGlobales.Current.s_MascaraCantidad + "}", elValor);
        }

        /// <summary>
        /// Formats with the currency mask and parses the text back with NumberStyles.Currency in
        /// the current culture, so the result carries the mask's rounding. The mask output must be
        /// parseable in that culture, or Parse throws.
        /// </summary>
        public static decimal fMonedaD(decimal elValor)
        {
            return decimal.Parse(String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", elValor), System.Globalization.NumberStyles.Currency);            
        }

        public static string fMoneda(object elValor)
        {
            return String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", Convert.ToDecimal(elValor));
        }
        
        
        /// <summary>
        /// Same format-then-parse round trip as fMonedaD, using the totals mask.
        /// </summary>
        public static decimal fTotalesD(decimal elValor)
        {
            return decimal.Parse(String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", elValor), System.Globalization.NumberStyles.Currency);                        
        }
        public static string fTotales(decimal elValor)
        {
            return String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", elValor);
        }

        public static string fTotales(object elValor, decimal predeterminado = 0)
        {
            decimal decimaValor;

            try
            {
                decimaValor = Convert.ToDecimal(elValor);
            }
            catch
            {
                decimaValor = predeterminado;
            }

            return String.Format("{0:" + clsGlobales.Current.s_MascaraTotales + "}", decimaValor);
        }

        public static string fMoneda(decimal elValor)
        {
            return String.Format("{0:" + clsGlobales.Current.s_MascaraMoneda + "}", elValor);
        }

        /// <summary>
        /// Truncates toward zero rather than rounding: 2.349 becomes 2.34 and -2.349 becomes -2.34.
        /// </summary>
        public static decimal f2digitos(decimal elValor)
        {
            return Math.Truncate(elValor * 100) / 100;
        }

        public static bool ConvertirABool(string elValor)
        {
            return ConvertirABool(elValor, false);
        }

        /// <summary>
        /// Only "true" in any letter case, "1" and "-1" give true; any other text, including "yes",
        /// gives false. Predeterminado is returned only when elValor is null, because ToUpper then
        /// throws.
        /// </summary>
        public static bool ConvertirABool(string elValor, bool Predeterminado)
        {
            bool regreso = Predeterminado;
            
            try
            {
                if (elValor.ToUpper() == "TRUE" || elValor == "1" || elValor == "-1")
                {
                    regreso = true;
                }
                else
                {
                    regreso = false;
                }
            }
            catch
            {

            }

            return regreso;
        }

        /// <summary>
        /// Keeps ASCII digits only: "A1-b2.3" gives "123".
        /// </summary>
        public static string soloDigitos(string s)
        {
            if (string.IsNullOrEmpty(s))
                return s;

            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
                if (s[i] >= '0' && s[i] <= '9')
                    sb.Append(s[i]);
            return sb.ToString();
        }
        /// <summary>
        /// Also keeps every dot, so "A1-b2.3" gives "12.3" and "1.2.3" is kept as is.
        /// </summary>
        public static string soloNumeros(string s)
        {
            if (string.IsNullOrEmpty(s))
                return s;

            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++) {
                if(s[i] == '.') {
                    sb.Append(s[i]);
                } else if (s[i] >= '0' && s[i] <= '9') {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }


        /// <summary>
        /// Flags input that contains any listed pattern as a case-insensitive substring, so
        /// ordinary words can match. "Calendario" contains "end" and returns true, as does any text
        /// with "@" or ";". Null input throws.
        /// </summary>
        public static bool tieneInyeccionSQL(string userInput)
        {
            bool isSQLi = false;

            string[] sqliPatternsArray = {

            "--",
            ";--",
            ";",
            "/*",
            "*/",
            "@@",
            "@",
            "char",
            "nchar",
            "varchar",
            "nvarchar",
            "alter",
            "begin",
            "cast",
            "create",
            "cursor",
            "declare",
            "delete",
            "drop",
            "end",
            "exec",
            "execute",
            "fetch",
            "insert",
            "kill",
            "select",
            "sys",
            "sysobjects",
            "syscolumns",
            "table",
            "update"
        };


            string evaluarUserInput = userInput.Replace("'", "''");


            for (int i = 0; i <= sqliPatternsArray.Length - 1; i++)
            {
                if (evaluarUserInput.IndexOf(sqliPatternsArray[i], StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    isSQLi = true;
                }
            }

            return isSQLi;
        }

        /// <summary>
        /// Accepts only the exact yyyy-MM-dd form and returns the full day name in the current
        /// culture. Anything else returns "".
        /// </summary>
        public static string obtenerNombreDia(string fecha)
        {
            try
            {
                DateTime dt = DateTime.ParseExact(fecha, "yyyy-MM-dd", null);
                return dt.ToString("dddd");                
            }
            catch
            {
                
            }

            return "";
        }


    }
}
