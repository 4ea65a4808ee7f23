/*
 * Defines the PETICION_OPERACION_FIRMWARE request, an OperacionFirmware value and a uint firmware
 * size, and its response with a Correcto byte. All setters are public.
 */
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionOperacionFirmware : Peticion
    {
        [CampoProtocolo()]
        public OperacionFirmware Operacion { get; set; }
        [CampoProtocolo()]
        public uint TamanoFirmware { get; set; }

        public PeticionOperacionFirmware() : base((byte)TipoPeticionTCP.PETICION_OPERACION_FIRMWARE)
        {
        }

        /// <summary>
        /// Stores both arguments unchanged; the size is not checked here against any firmware data.
        /// </summary>
        public PeticionOperacionFirmware(OperacionFirmware operacion, uint tamanoFirmware) : this()
        {
            Operacion = operacion;
            TamanoFirmware = tamanoFirmware;
        }        
    }

    public class RespuestaOperacionFirmware : Respuesta
    {
        [CampoProtocolo()]
        public byte Correcto { get; set; }

        public RespuestaOperacionFirmware() : base((ushort)TipoRespuesta.RespuestaOperacionFirmware)
        {
        }

        public RespuestaOperacionFirmware(byte correcto) : this()
        {
            this.Correcto = correcto;
        }        
    }
}
