/*
 * Defines the PETICION_ESCRIBIR_OVERLAY request, an address and a DatosFlash byte list, and a
 * response with a Correcto byte. The address is adjusted in the same way as in
 * PeticionEscribirFirmware.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionEscribirOverlay : Peticion
    {
        [CampoProtocolo()]
        public uint Direccion { get; set; }
        [CampoProtocolo()]
        public List<byte> DatosFlash { get; set; }

        public PeticionEscribirOverlay() : base((byte)TipoPeticionTCP.PETICION_ESCRIBIR_OVERLAY)
        {
        }

        public PeticionEscribirOverlay(uint direccion, List<byte> datosFlash, ushort versionFW) : this()
        {
            Direccion = direccion;
            DatosFlash = datosFlash;
            // At versionFW 0x0300 or higher the address gains 0x00100000, so 0x4000 becomes
            // 0x00104000; below 0x0300 it is kept, and versionFW is not stored.
            if (versionFW >= 0x0300)
            {
                this.Direccion += 0x00100000;
            }
        }        
    }

    public class RespuestaEscribirOverlay : Respuesta
    {
        [CampoProtocolo()]
        public byte Correcto { get; set; }
       
        public RespuestaEscribirOverlay() : base((ushort)TipoRespuesta.RespuestaEscribirOverlay)
        {
        }

        public RespuestaEscribirOverlay(byte correcto) : this()
        {
            Correcto = correcto;
        }
    }
}
