/*
 * Response with no fields of its own, under the RESPUESTA_NOTIFICACION_PENDIENTES code.
 */
namespace Protocolo
{
    public class RespuestaNotificacionPendientes:Respuesta
    {

        public RespuestaNotificacionPendientes()
            : base(MNS.RESPUESTA_NOTIFICACION_PENDIENTES)
        {

        }
    }
}
