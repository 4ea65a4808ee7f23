/*
 * Defines the PETICION_LEER_TELEPROGRAMACION_TEXTO request, a list of ParametroTeleprogTexto
 * entries, and its response, a list of LeerTeleprogTexto entries. Both properties have public
 * setters.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionLeerTeleprogTexto : Peticion
    {
        [CampoProtocolo()]
        public List<ParametroTeleprogTexto> Parametros { get; set; }

        public PeticionLeerTeleprogTexto() : base((byte)TipoPeticionTCP.PETICION_LEER_TELEPROGRAMACION_TEXTO)
        {
        }

        public PeticionLeerTeleprogTexto(List<ParametroTeleprogTexto> parametros) : this()
        {
            this.Parametros = parametros;
        }        
    }

    public class RespuestaLeerTeleprogTexto : Respuesta
    {
        [CampoProtocolo()]
        public List<LeerTeleprogTexto> Parametros { get; set; }

        public RespuestaLeerTeleprogTexto() : base((ushort)TipoRespuesta.RespuestaLeerTeleprogramacionTexto)
        {
        }

        /// <summary>
        /// Stores the caller's list reference; nothing here pairs response entries with request
        /// entries or checks their count.
        /// </summary>
        public RespuestaLeerTeleprogTexto(List<LeerTeleprogTexto> parametros) : this()
        {
            this.Parametros = parametros;
        }
    }
}
