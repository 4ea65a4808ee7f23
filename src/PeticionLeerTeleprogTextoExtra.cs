/*
 * Defines the PETICION_LEER_TELEPROGRAMACION_TEXTO_EXTRA request, which lists parameters as plain
 * ushort values, and its response, a list of LeerTeleprogTextoExtra entries.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionLeerTeleprogTextoExtra : Peticion
    {
        [CampoProtocolo()]
        public List<ushort> Parametros { get; set; }

        public PeticionLeerTeleprogTextoExtra() : base((byte)TipoPeticionTCP.PETICION_LEER_TELEPROGRAMACION_TEXTO_EXTRA)
        {
        }

        /// <summary>
        /// Each ushort allows values 0 to 65535; the list is stored by reference and left null by
        /// the parameterless constructor.
        /// </summary>
        public PeticionLeerTeleprogTextoExtra(List<ushort> parametros) : this()
        {
            this.Parametros = parametros;
        }
    }

    public class RespuestaLeerTeleprogTextoExtra : Respuesta
    {
        [CampoProtocolo()]
        public List<LeerTeleprogTextoExtra> Parametros { get; set; }

        public RespuestaLeerTeleprogTextoExtra() : base((ushort)TipoRespuesta.RespuestaLeerTeleprogramacionTextoExtra)
        {
        }

        public RespuestaLeerTeleprogTextoExtra(List<LeerTeleprogTextoExtra> parametros) : this()
        {
            this.Parametros = parametros;
        }
    }
}
