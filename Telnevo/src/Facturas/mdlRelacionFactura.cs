/*
 * Plain holder for one invoice relation: UUID, invoice series and id, creating user and date as
 * text, and a response message.
 */
namespace Telnevo.Facturas
{
    class mdlRelacionFactura
    {
        public string uuid
        {
            get;
            set;
        }
        public string serieFactura
        {
            get;
            set;
        }
        public string idFactura
        {
            get;
            set;
        }
        public string uAlta
        {
            get;
            set;
        }
        public string fAlta
        {
            get;
            set;
        }
        public string respuesta
        {
            get;
            set;
        }
    }
}
