/*
 * Defines the PETICION_VERIFICAR_OVERLAY request, a uint size and a ushort checksum, and its
 * response with a Correcto byte. Every setter is public.
 */
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionVerificarOverlay : Peticion
    {
        [CampoProtocolo()]
        public uint Tamano { get; set; }
        [CampoProtocolo()]
        public ushort Checksum { get; set; }

        public PeticionVerificarOverlay() : base((byte)TipoPeticionTCP.PETICION_VERIFICAR_OVERLAY)
        {
        }

        /// <summary>
        /// Both values come from the caller; nothing here reads overlay data or computes the
        /// checksum.
        /// </summary>
        public PeticionVerificarOverlay(uint tamano, ushort checksum) : this()
        {
            Tamano = tamano;
            Checksum = checksum;
        }        
    }

    public class RespuestaVerificarOverlay : Respuesta
    {
        [CampoProtocolo()]
        public byte Correcto { get; set; }        

        public RespuestaVerificarOverlay() : base((ushort)TipoRespuesta.RespuestaVerificarOverlay)
        {
        }

        public RespuestaVerificarOverlay(byte correcto) : this()
        {
            Correcto = correcto;
        }
    }

}
