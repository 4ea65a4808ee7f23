/*
 * Notification message that carries a node byte and an action byte. The parameterless constructor
 * sets the NOTIFICACION_CONSULTA_ACCION_TARJETA code, and the other constructor chains to it
 * before filling both fields.
 */
namespace Protocolo
{
    public class NotificacionConsultaAccionTarjeta:Peticion
    {
        [Mensaje.CampoProtocolo]
        public byte Nodo{get;private set;}
        [Mensaje.CampoProtocolo]
        public byte Accion{get;private set;}
        public NotificacionConsultaAccionTarjeta():base(MNS.NOTIFICACION_CONSULTA_ACCION_TARJETA)
        {

        }

        public NotificacionConsultaAccionTarjeta(byte nodo,byte accion):this()
        {
            Nodo=nodo;
            Accion=accion;
        }
    }
}
