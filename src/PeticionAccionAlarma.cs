/*
 * Defines the PETICION_ACCION_ALARMA request, whose only protocol field is an OperacionAlarma
 * value, and a response that carries nothing beyond its RespuestaAccionAlarma type code.
 */
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionAccionAlarma : Peticion
    {
        [CampoProtocolo()]
        public OperacionAlarma Operacion { get; private set; }

        public PeticionAccionAlarma() : base((byte)TipoPeticionTCP.PETICION_ACCION_ALARMA)
        {
        }

        /// <summary>
        /// Chaining to this() sets the type code first.
        /// </summary>
        public PeticionAccionAlarma(OperacionAlarma operacion) : this()
        {
            this.Operacion = operacion;
        }        
    }

    public class RespuestaAccionAlarma : Respuesta
    {
        public RespuestaAccionAlarma() : base((ushort)TipoRespuesta.RespuestaAccionAlarma)
        {
        }
    }
}
