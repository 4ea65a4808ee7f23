/*
 * Defines the PETICION_ALARMA_REMOTA request, which carries two uint fields, TipoAlarma and
 * AbrirAudio, and a response holding only its type code.
 */
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionAlarmaRemota : Peticion
    {
        [CampoProtocolo()]
        public uint TipoAlarma { get; private set; }
        [CampoProtocolo()]
        public uint AbrirAudio { get; private set; }

        public PeticionAlarmaRemota() : base((byte)TipoPeticionTCP.PETICION_ALARMA_REMOTA)
        {
        }

        /// <summary>
        /// Stores both values as given; AbrirAudio is a full uint rather than a flag type, so no
        /// value is rejected here.
        /// </summary>
        public PeticionAlarmaRemota(uint tipoAlarma, uint abrirAudio) : this()
        {
            this.TipoAlarma = tipoAlarma;
            this.AbrirAudio = abrirAudio;
        }        
    }

    public class RespuestaAlarmaRemota : Respuesta
    {
        public RespuestaAlarmaRemota() : base((ushort)TipoRespuesta.RespuestaAlarmaRemota)
        {
        }
    }
}
