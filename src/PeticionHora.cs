/*
 * Defines the PETICION_HORA request, which has no fields, and a response carrying a DateTime.
 */
using System;
using static Protocolo.Mensaje;


namespace Protocolo
{
    public class PeticionHora : Peticion
    {
        public PeticionHora() : base((byte)TipoPeticionTCP.PETICION_HORA)
        {
        }
    }

    public class RespuestaHora : Respuesta
    {
        [CampoProtocolo()]
        public DateTime Hora { get; private set; }

        public RespuestaHora() : base((ushort)TipoRespuesta.RespuestaHora)
        {
            // Filled from the local clock when the object is built.
            this.Hora = DateTime.Now;
        }        
    }

}
