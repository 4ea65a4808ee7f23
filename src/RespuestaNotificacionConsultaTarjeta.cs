/*
 * Response with no fields, sent under the RESPUESTA_NOTIFICACION_CONSULTA_ACCION_TARJETA code.
 */
namespace Protocolo
{
    public class RespuestaNotificacionConsultaTarjeta:Respuesta
    {
        public RespuestaNotificacionConsultaTarjeta():base(MNS.RESPUESTA_NOTIFICACION_CONSULTA_ACCION_TARJETA)
        {

        }
    }
}
