/*
 * Request under the PETICION_EJECUTAR_CODIFICACION code that carries eight protocol fields: node,
 * UsarPin, Pin, Cama, Codigo, a Tag marked Mensaje.Tamaño(5), a 32-bit ID and Tipo. All setters
 * are private, and the only constructor sets just the message code.
 */
using System;

namespace Protocolo
{
    public class PeticionEjecutarCodificacion : Peticion
    {
        [Mensaje.CampoProtocolo]
        public byte Nodo { get; private set; }
        [Mensaje.CampoProtocolo]
        public byte UsarPin { get; private set; }
        [Mensaje.CampoProtocolo]
        public UInt16 Pin { get; private set; }
        [Mensaje.CampoProtocolo]
        public byte Cama { get; private set; }
        [Mensaje.CampoProtocolo]
        public byte Codigo { get; private set; }
        [Mensaje.Tamaño(5),Mensaje.CampoProtocolo]
        public byte[] Tag { get; private set; }
        [Mensaje.CampoProtocolo]
        public UInt32 ID { get; private set; }
        [Mensaje.CampoProtocolo]
        public byte Tipo { get; private set; }
        

        public PeticionEjecutarCodificacion()
            : base(MNS.PETICION_EJECUTAR_CODIFICACION)
        {

        }
    }
}
