/*
 * Defines the PETICION_ESCRIBIR_DATAFLASH request, with Pagina, Offset, FinBloque, CRC and a
 * DatosFlash byte list, and a response holding a Correcto byte. The CRC comes from the caller and
 * is not computed here.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionEscribirDataflash : Peticion
    {
        [CampoProtocolo()]
        public uint Pagina { get; set; }
        [CampoProtocolo()]
        public uint Offset { get; set; }
        [CampoProtocolo()]
        public byte FinBloque { get; set; }
        [CampoProtocolo()]
        public ushort CRC { get; set; }
        [CampoProtocolo()]
        public List<byte> DatosFlash { get; set; }

        public PeticionEscribirDataflash() : base((byte)TipoPeticionTCP.PETICION_ESCRIBIR_DATAFLASH)
        {
        }

        /// <summary>
        /// The argument order (pagina, offset, datosFlash, finBloque, crc) differs from the order
        /// in which the properties are declared, so match callers by parameter name.
        /// </summary>
        public PeticionEscribirDataflash(uint pagina, uint offset, List<byte> datosFlash, byte finBloque, ushort crc) : this()
        {
            this.Pagina = pagina;
            this.Offset = offset;
            this.DatosFlash = datosFlash;
            this.FinBloque = finBloque;
            this.CRC = crc;
        }        
    }

    public class RespuestaEscribirDataflash : Respuesta
    {
        [CampoProtocolo()]
        public byte Correcto { get; set; }

        public RespuestaEscribirDataflash() : base((ushort)TipoRespuesta.RespuestaEscribirDataflash)
        {
        }

        public RespuestaEscribirDataflash(byte correcto) : this()
        {
            this.Correcto = correcto;
        }
    }
}
