/*
 * Defines the PETICION_OPERACION_FIRMWARE_PERIFERICO request and its response. The request carries
 * an OperacionFirmwarePeriferico value, a uint size, a uint base, a ushort checksum and two bytes
 * naming the peripheral and its type. The response returns a Correcto byte and a list of
 * TipoPeriferico entries, and all setters are public.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionOperacionFirmwarePeriferico : Peticion
    {
        [CampoProtocolo()]
        public OperacionFirmwarePeriferico Operacion { get; set; }
        [CampoProtocolo()]
        public uint TamanoFirmware { get; set; }
        [CampoProtocolo()]
        public uint BaseFirmware { get; set; }
        [CampoProtocolo()]
        public ushort ChecksumFirmware { get; set; }
        [CampoProtocolo()]
        public byte PerifericoAUpdatear { get; set; }
        [CampoProtocolo()]
        public byte TipoPerifericoUpdate { get; set; }

        public PeticionOperacionFirmwarePeriferico() : base((byte)TipoPeticionTCP.PETICION_OPERACION_FIRMWARE_PERIFERICO)
        {
        }

        /// <summary>
        /// Copies the six arguments in declaration order; the checksum is supplied by the caller,
        /// and nothing here computes it or relates it to TamanoFirmware or BaseFirmware.
        /// </summary>
        public PeticionOperacionFirmwarePeriferico(OperacionFirmwarePeriferico operacion, uint tamanoFirmware, uint baseFirmware, ushort checksumFirmware, byte perifericoAUpdatear, byte tipoPerifericoUpdate) : this()
        {
            this.Operacion = operacion;
            this.TamanoFirmware = tamanoFirmware;
            this.BaseFirmware = baseFirmware;
            this.ChecksumFirmware = checksumFirmware;
            this.PerifericoAUpdatear = perifericoAUpdatear;
            this.TipoPerifericoUpdate = tipoPerifericoUpdate;
        }        
    }

    public class RespuestaOperacionFirmwarePeriferico : Respuesta
    {
        [CampoProtocolo()]
        public byte Correcto { get; set; }
        [CampoProtocolo()]
        public List<TipoPeriferico> TiposPerifericos { get; set; }

        public RespuestaOperacionFirmwarePeriferico() : base((ushort)TipoRespuesta.RespuestaOperacionFirmwarePeriferico)
        {
        }

        /// <summary>
        /// Keeps the given list reference; TiposPerifericos stays null under the parameterless
        /// constructor.
        /// </summary>
        public RespuestaOperacionFirmwarePeriferico(byte correcto, List<TipoPeriferico> tiposPerifericos) : this()
        {
            this.Correcto = correcto;
            this.TiposPerifericos = tiposPerifericos;
        }        
    }
}
