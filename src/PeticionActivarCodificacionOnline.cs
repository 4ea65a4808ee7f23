/*
 * Defines the PETICION_CODIFICACION_ONLINE request, which carries one TiempoEspera byte, and a
 * response with only the RespuestaCodificacionOnline type code.
 */
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionActivarCodificacionOnline : Peticion
    {
        /// <summary>
        /// This is one byte, so only 0 to 255 fits; the constructor stores it with no range check.
        /// </summary>
        [CampoProtocolo()]
        public byte TiempoEspera { get; private set; }

        public PeticionActivarCodificacionOnline() : base((byte)TipoPeticionTCP.PETICION_CODIFICACION_ONLINE)
        {
        }

        public PeticionActivarCodificacionOnline(byte tiempoEspera) : this()
        {
            this.TiempoEspera = tiempoEspera;
        }        
    }

    public class RespuestaActivarCodificacionOnline : Respuesta
    {
        public RespuestaActivarCodificacionOnline() : base((ushort)TipoRespuesta.RespuestaCodificacionOnline)
        {
        }
    }
}
