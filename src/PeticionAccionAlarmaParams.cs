/*
 * Defines the PETICION_ACCION_ALARMA_PARAMS request, an OperacionAlarma followed by four uint
 * parameters, and a response that carries only its type code. Every setter is private, so the
 * request's values are fixed at construction.
 */
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionAccionAlarmaParams : Peticion
    {
        [CampoProtocolo()]
        public OperacionAlarma Operacion { get; private set; }
        [CampoProtocolo()]
        public uint Param1 { get; private set; }
        [CampoProtocolo()]
        public uint Param2 { get; private set; }
        [CampoProtocolo()]
        public uint Param3 { get; private set; }
        [CampoProtocolo()]
        public uint Param4 { get; private set; }

        public PeticionAccionAlarmaParams() : base((byte)TipoPeticionTCP.PETICION_ACCION_ALARMA_PARAMS)
        {
        }

        /// <summary>
        /// Copies the five arguments unchanged; no parameter is checked, so unused ones are stored
        /// as whatever value the caller passes, such as 0.
        /// </summary>
        public PeticionAccionAlarmaParams(OperacionAlarma operacion, uint param1, uint param2, uint param3, uint param4) : this()
        {
            this.Operacion = operacion;
            this.Param1 = param1;
            this.Param2 = param2;
            this.Param3 = param3;
            this.Param4 = param4;
        }        
    }

    public class RespuestaAccionAlarmaParams : Respuesta
    {
        public RespuestaAccionAlarmaParams() : base((ushort)TipoRespuesta.RespuestaAccionAlarmaParams)
        {
        }
    }
}
