/*
 * Defines the PETICION_TELEPROGRAMAR_TEXTO_EXTRA request, a list of TeleprogramacionTextoExtra
 * entries, and its response, a list of ResultadoTeleprogramacion entries with a public setter.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionTeleprogramarTextoExtra : Peticion
    {
        [CampoProtocolo()]
        public List<TeleprogramacionTextoExtra> Teleprogramaciones { get; set; }

        public PeticionTeleprogramarTextoExtra() : base((byte)TipoPeticionTCP.PETICION_TELEPROGRAMAR_TEXTO_EXTRA)
        {
        }

        /// <summary>
        /// Stores the list reference unchanged; a null or empty list is accepted as given.
        /// </summary>
        public PeticionTeleprogramarTextoExtra(List<TeleprogramacionTextoExtra> teleprogramaciones) : this()
        {
            this.Teleprogramaciones = teleprogramaciones;
        }
    }

    public class RespuestaTeleprogramarTextoExtra : Respuesta
    {
        [CampoProtocolo()]
        public List<ResultadoTeleprogramacion> Resultado { get; set; }

        public RespuestaTeleprogramarTextoExtra() : base((ushort)TipoRespuesta.RespuestaTeleprogramarTextoExtra)
        {
        }
    }
}
