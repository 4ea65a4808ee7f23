/*
 * Defines the PETICION_LEER_TELEPROGRAMACION request, a list of ParametroTeleprog entries, and its
 * response, a list of LeerTeleprog entries. Both lists have public setters and are kept by
 * reference.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionLeerTeleprog : Peticion
    {
        [CampoProtocolo()]
        public List<ParametroTeleprog> Parametros { get; set; }
      
        public PeticionLeerTeleprog() : base((byte)TipoPeticionTCP.PETICION_LEER_TELEPROGRAMACION)
        {
        }

        public PeticionLeerTeleprog(List<ParametroTeleprog> parametros) : this()
        {
            this.Parametros = parametros;
        }        
    }

    public class RespuestaLeerTeleprog : Respuesta
    {
        [CampoProtocolo()]
        public List<LeerTeleprog> Parametros { get; set; }

        public RespuestaLeerTeleprog() : base((ushort)TipoRespuesta.RespuestaLeerTeleprogramacion)
        {
        }

        /// <summary>
        /// Nothing here checks that the answer list matches the requested list in length or order.
        /// </summary>
        public RespuestaLeerTeleprog(List<LeerTeleprog> parametros) : this()
        {
            this.Parametros = parametros;
        }        
    }
}
