/*
 * Defines the PETICION_TELEPROGRAMAR_TEXTO request, a list of TeleprogramacionTexto entries, and
 * its response, a list of ResultadoTeleprogramacion entries.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionTeleprogramarTexto : Peticion
    {
        [CampoProtocolo()]
        public List<TeleprogramacionTexto> Teleprogramaciones { get; set; }

        public PeticionTeleprogramarTexto() : base((byte)TipoPeticionTCP.PETICION_TELEPROGRAMAR_TEXTO)
        {
        }

        public PeticionTeleprogramarTexto(List<TeleprogramacionTexto> teleprogramaciones) : this()
        {
            this.Teleprogramaciones = teleprogramaciones;
        }        
    }

    public class RespuestaTeleprogramarTexto : Respuesta
    {
        [CampoProtocolo()]
        public List<ResultadoTeleprogramacion> Resultado { get; set; }

        /// <summary>
        /// Only a parameterless constructor exists, so Resultado stays null until it is assigned
        /// through its public setter.
        /// </summary>
        public RespuestaTeleprogramarTexto() : base((ushort)TipoRespuesta.RespuestenaTeleprogramarTexto)
        {
        }        
    }
}
