/*
 * Request under the PETICION_CONSULTA_ACCION_TARJETA code with node, PIN and Tag fields. Tag
 * carries Mensaje.Tamaño(5). The only constructor sets no fields.
 */
using System;

namespace Protocolo
{
    public class PeticionConsultaAccionTarjeta:Peticion
    {
        [Mensaje.CampoProtocolo]
        public byte Nodo { get; private set; }
        [Mensaje.CampoProtocolo]
        public UInt16 PIN { get; private set; }
        [Mensaje.CampoProtocolo,Mensaje.Tamaño(5)]
        public byte[] Tag { get; private set; }

        public PeticionConsultaAccionTarjeta()
            : base(MNS.PETICION_CONSULTA_ACCION_TARJETA)
        {

        }
    }
}
