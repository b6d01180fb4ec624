namespace Telnevo.Ventas
{
}
