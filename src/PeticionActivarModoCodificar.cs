/*
 * Defines a request and a response with no fields that only pass their type codes,
 * PETICION_ACTIVAR_MODO_CODIFICAR and RespuestaActivarModoCodificar, to their base constructors.
 */
namespace Protocolo
{
    public class PeticionActivarModoCodificar : Peticion
    {                  
        public PeticionActivarModoCodificar () : base((byte)TipoPeticionTCP.PETICION_ACTIVAR_MODO_CODIFICAR)
        {
        }
    }

    public class RespuestaActivarModoCodificar : Respuesta
    {        
        public RespuestaActivarModoCodificar () : base((ushort)TipoRespuesta.RespuestaActivarModoCodificar)
        {
        }        
    }
}
