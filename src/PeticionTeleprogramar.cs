/*
 * Defines the PETICION_TELEPROGRAMAR request, a list of Teleprogramacion entries, and its
 * response, a list of ResultadoTeleprogramacion entries.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionTeleprogramar : Peticion
    {
        [CampoProtocolo()]
        public List<Teleprogramacion> Teleprogramaciones { get; set; }

        public PeticionTeleprogramar() : base((byte)TipoPeticionTCP.PETICION_TELEPROGRAMAR)
        {
        }

        public PeticionTeleprogramar(List<Teleprogramacion> teleprogramaciones) : this()
        {
            this.Teleprogramaciones = teleprogramaciones;
        }        
    }

    /// <summary>
    /// The response has only a parameterless constructor, so Resultado starts null and can be
    /// filled through its public setter.
    /// </summary>
    public class RespuestaTeleprogramar : Respuesta
    {
        [CampoProtocolo()]
        public List<ResultadoTeleprogramacion> Resultado { get; set; }

        public RespuestaTeleprogramar() : base((ushort)TipoRespuesta.RespuestenaTeleprogramar)
        {
        }        
    }
}
