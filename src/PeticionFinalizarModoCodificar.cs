/*
 * Defines a request and a response with no fields that only pass their type codes,
 * PETICION_FINALIZAR_MODO_CODIFICAR and RespuestaFinalizarModoCodificar, to their base
 * constructors.
 */
namespace Protocolo
{
    public class PeticionFinalizarModoCodificar : Peticion
    {                  
        public PeticionFinalizarModoCodificar () : base((byte)TipoPeticionTCP.PETICION_FINALIZAR_MODO_CODIFICAR)
        {
        }
    }

    public class RespuestaFinalizarModoCodificar : Respuesta
    {        
        public RespuestaFinalizarModoCodificar () : base((ushort)TipoRespuesta.RespuestaFinalizarModoCodificar)
        {
        }        
    }
}
