/*
 * Defines the PETICION_FINALIZAR_LLAMADA request, which carries one MotivoFinalizacion value, and
 * a response with only its type code.
 */
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionFinalizarLlamada : Peticion
    {            
        [CampoProtocolo()]
        public MotivoFinalizacion Motivo { get; private set; }
      
        public PeticionFinalizarLlamada() : base((byte)TipoPeticionTCP.PETICION_FINALIZAR_LLAMADA)
        {
        }

        /// <summary>
        /// Chains to this() so the type code is set before Motivo is stored.
        /// </summary>
        public PeticionFinalizarLlamada(MotivoFinalizacion motivo) : this()
        {
            this.Motivo = motivo;
        }        
    }

    public class RespuestaFinalizarLlamada : Respuesta
    {
        public RespuestaFinalizarLlamada() : base((ushort)TipoRespuesta.RespuestaFinalizarLlamada)
        {
        }
    }
}
