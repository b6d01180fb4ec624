/*
 * Three mail-sending choices: Si, No and Preguntar, numbered 0 to 2.
 */
namespace Telnevo.Ventas
{
    public enum enumEnviarCorreo
        {

        Si,

        No,

        Preguntar,

    }


}
