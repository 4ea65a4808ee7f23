/*
 * Defines the PETICION_RESET request, which has no fields, and its response, which carries only
 * its type code.
 */
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionReset : Peticion
    {
        public PeticionReset() : base((byte)TipoPeticionTCP.PETICION_RESET)
        {
        }        
    }

    public class RespuestaReset : Respuesta
    {
        public RespuestaReset() : base((ushort)TipoRespuesta.RespuestaReset)
        {
        }             
    }
}
