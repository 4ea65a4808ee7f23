/*
 * Defines the PETICION_TELEPROGRAMAR_ANDOR request, a list of TeleprogramacionAndOr entries, and
 * its response, a list of ResultadoTeleprogramacion entries, the same result type the other
 * teleprogramming responses here use.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionTeleprogramarAndOr : Peticion
    {
        [CampoProtocolo()]
        public List<TeleprogramacionAndOr> Teleprogramaciones { get; set; }

        public PeticionTeleprogramarAndOr() : base((byte)TipoPeticionTCP.PETICION_TELEPROGRAMAR_ANDOR)
        {
        }

        public PeticionTeleprogramarAndOr(List<TeleprogramacionAndOr> teleprogramaciones) : this()
        {
            this.Teleprogramaciones = teleprogramaciones;
        }
    }

    /// <summary>
    /// Resultado starts null, and only its public setter can fill it.
    /// </summary>
    public class RespuestaTeleprogramarAndOr : Respuesta
    {
        [CampoProtocolo()]
        public List<ResultadoTeleprogramacion> Resultado { get; set; }

        public RespuestaTeleprogramarAndOr() : base((ushort)TipoRespuesta.RespuestenaTeleprogramarAndOr)
        {
        }
    }
}
