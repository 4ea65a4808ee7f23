/*
 * Defines the PETICION_TELEPROGRAMAR_EXTRA request, a list of TeleprogramacionParamExtra entries,
 * and its response, a list of ResultadoTeleprogramacion entries.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionTeleprogramarExtra : Peticion
    {
        [CampoProtocolo()]
        public List<TeleprogramacionParamExtra> Teleprogramaciones { get; set; }

        public PeticionTeleprogramarExtra() : base((byte)TipoPeticionTCP.PETICION_TELEPROGRAMAR_EXTRA)
        {
        }

        /// <summary>
        /// Keeps the caller's list reference, so later edits to that list change what this request
        /// holds.
        /// </summary>
        public PeticionTeleprogramarExtra(List<TeleprogramacionParamExtra> teleprogramaciones) : this()
        {
            this.Teleprogramaciones = teleprogramaciones;
        }
    }

    public class RespuestaTeleprogramarExtra : Respuesta
    {
        [CampoProtocolo()]
        public List<ResultadoTeleprogramacion> Resultado { get; set; }

        public RespuestaTeleprogramarExtra() : base((ushort)TipoRespuesta.RespuestaTeleprogramarExtra)
        {
        }
    }
}
