/*
 * Defines the PETICION_FIN_TRANSMISION request and its response; neither has protocol fields
 * beyond the type code sent to the base constructor.
 */
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionFinTransmision : Peticion
    {
        public PeticionFinTransmision() : base((byte)TipoPeticionTCP.PETICION_FIN_TRANSMISION)
        {
        }
    }

    public class RespuestaFinTransmision : Respuesta
    {
        public RespuestaFinTransmision() : base((ushort)TipoRespuesta.RespuestaFinTransmision)
        {
        }
    }
}
