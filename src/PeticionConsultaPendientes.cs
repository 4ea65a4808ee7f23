/*
 * Request under the PETICION_CONSULTA_PENDIENTES code with node, PIN, Tag and DeHabitacion
 * protocol fields. Tag carries Mensaje.Tamaño(5). The fields have private setters, and the
 * constructor shown leaves them unset.
 */
using System;

namespace Protocolo
{
    public class PeticionConsultaPendientes:Peticion
    {
        [Mensaje.CampoProtocolo]
        public byte Nodo { get; private set; }
        [Mensaje.CampoProtocolo]
        public UInt16 PIN{get;private set;}
        [Mensaje.Tamaño(5), Mensaje.CampoProtocolo]
        public byte[] Tag { get; private set; }
        [Mensaje.CampoProtocolo]
        public byte DeHabitacion { get; private set; }

        public PeticionConsultaPendientes()
            : base(MNS.PETICION_CONSULTA_PENDIENTES)
        {

        }
    }
}
