/*
 * Defines the PETICION_ESCRIBIR_FIRMWARE request, an address and a byte list, and a Correcto
 * response. The request constructor offsets the address when the firmware version passed in is
 * 0x0300 or higher.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionEscribirFirmware : Peticion
    {
        [CampoProtocolo()]
        public uint Direccion { get; set; }
        [CampoProtocolo()]
        public List<byte> DatosFlash { get; set; }

        public PeticionEscribirFirmware() : base((byte)TipoPeticionTCP.PETICION_ESCRIBIR_FIRMWARE)
        {
        }

        public PeticionEscribirFirmware(uint direccion, List<byte> datosFlash, ushort versionFW) : this()
        {
            Direccion = direccion;
            DatosFlash = datosFlash;
            // For versionFW 0x0300 or above, 0x00100000 is added: address 0x2000 with version
            // 0x0301 becomes 0x00102000, while version 0x02FF leaves it at 0x2000. The version
            // itself is not stored.
            if (versionFW >= 0x0300)
            {
                this.Direccion += 0x00100000;
            }
        }        
    }

    public class RespuestaEscribirFirmware : Respuesta
    {
        [CampoProtocolo()]
        public byte Correcto { get; set; }

        public RespuestaEscribirFirmware() : base((ushort)TipoRespuesta.RespuestaEscribirFirmware)
        {
        }

        public RespuestaEscribirFirmware(byte correcto) : this()
        {
            this.Correcto = correcto;
        }        
    }
}
