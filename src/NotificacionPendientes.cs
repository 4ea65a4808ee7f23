/*
 * Notification message that carries a node byte and a list of CodificacionPendiente, both marked
 * as protocol fields. The two-argument constructor chains to the parameterless one, which sets the
 * NOTIFICACION_PENDIENTES code.
 */
using System.Collections.Generic;

namespace Protocolo
{
    public class NotificacionPendientes:Peticion
    {
        [Mensaje.CampoProtocolo]
        public byte Nodo{get;private set;}
        [Mensaje.CampoProtocolo]
        public List<CodificacionPendiente> Pendientes{get;private set;}
        public NotificacionPendientes():base(MNS.NOTIFICACION_PENDIENTES)
        {

        }

        public NotificacionPendientes(byte nodo,List<CodificacionPendiente> pendientes)
        : this()
        {
            Nodo = nodo;
            Pendientes = pendientes;
        }
    }
}
