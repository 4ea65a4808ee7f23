/*
 * Defines the PETICION_LEER_TELEPROGRAMACION_EXTRA request, whose parameters are plain ushort
 * values, and its response, a list of LeerTeleprogExtra entries. Both lists are public and stored
 * by reference.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionLeerTeleprogExtra : Peticion
    {
        [CampoProtocolo()]
        public List<ushort> Parametros { get; set; }

        public PeticionLeerTeleprogExtra() : base((byte)TipoPeticionTCP.PETICION_LEER_TELEPROGRAMACION_EXTRA)
        {
        }

        /// <summary>
        /// A null or empty list is stored as given; the parameterless constructor leaves Parametros
        /// null.
        /// </summary>
        public PeticionLeerTeleprogExtra(List<ushort> parametros) : this()
        {
            this.Parametros = parametros;
        }
    }

    public class RespuestaLeerTeleprogExtra : Respuesta
    {
        [CampoProtocolo()]
        public List<LeerTeleprogExtra> Parametros { get; set; }

        public RespuestaLeerTeleprogExtra() : base((ushort)TipoRespuesta.RespuestaLeerTeleprogramacionExtra)
        {
        }

        public RespuestaLeerTeleprogExtra(List<LeerTeleprogExtra> parametros) : this()
        {
            this.Parametros = parametros;
        }
    }
}
