/*
 * Defines the PETICION_ESTADO_UCRS request, which has no fields, and its response, which lists
 * TipoUCR entries.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionEstadoUCRs : Peticion
    {        
        public PeticionEstadoUCRs() : base((byte)TipoPeticionTCP.PETICION_ESTADO_UCRS)
        {
        }        
    }

    public class RespuestaEstadoUCRs : Respuesta
    {
        [CampoProtocolo()]
        public List<TipoUCR> UCRs { get; private set; }

        public RespuestaEstadoUCRs() : base((ushort)TipoRespuesta.RespuestaEstadoUCRs)
        {
        }

        /// <summary>
        /// Keeps the given list reference; UCRs stays null under the parameterless constructor.
        /// </summary>
        public RespuestaEstadoUCRs(List<TipoUCR> ucrs) : this()
        {
            this.UCRs = ucrs;
        }        
    }
}
