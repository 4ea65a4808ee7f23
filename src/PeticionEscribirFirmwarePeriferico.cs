/*
 * Defines the PETICION_ESCRIBIR_FIRMWARE_PERIFERICO request, an Updater byte, a uint address and a
 * DatosFlash byte list, and a response with a Correcto byte. All setters are public.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionEscribirFirmwarePeriferico : Peticion
    {
        [CampoProtocolo()]
        public byte Updater { get; set; }
        [CampoProtocolo()]
        public uint Direccion { get; set; }
        [CampoProtocolo()]
        public List<byte> DatosFlash { get; set; }

        public PeticionEscribirFirmwarePeriferico() : base((byte)TipoPeticionTCP.PETICION_ESCRIBIR_FIRMWARE_PERIFERICO)
        {
        }

        /// <summary>
        /// Stores the address unchanged: unlike PeticionEscribirFirmware and
        /// PeticionEscribirOverlay, no version-dependent offset of 0x00100000 is added here, and
        /// the data list is kept by reference.
        /// </summary>
        public PeticionEscribirFirmwarePeriferico(byte updater, uint direccion, List<byte> datosFlash) : this()
        {
            this.Updater = updater;
            this.Direccion = direccion;
            this.DatosFlash = datosFlash;
        }        
    }

    public class RespuestaEscribirFirmwarePeriferico : Respuesta
    {
        [CampoProtocolo()]
        public byte Correcto { get; set; }

        public RespuestaEscribirFirmwarePeriferico() : base((ushort)TipoRespuesta.RespuestaEscribirFirmwarePeriferico)
        {
        }

        public RespuestaEscribirFirmwarePeriferico(byte correcto) : this()
        {
            this.Correcto = correcto;
        }        
    }
}
