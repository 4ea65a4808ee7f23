/*
 * Defines the PETICION_CONSULTA_CODIGOS_CODIFICACION request, made of the three bytes Nodo,
 * PrimerDigito and Tipo, and its response, which carries a Nodo byte and a list of
 * CodigoCodificacion entries. All setters are private, so values come only through the
 * constructors.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionConsultaCodigosCodificacion : Peticion
    {
        /// <summary>
        /// Each field is a single byte, which limits values to 0 to 255.
        /// </summary>
        [CampoProtocolo()]
        public byte Nodo { get; private set; }
        [CampoProtocolo()]
        public byte PrimerDigito { get; private set; }
        [CampoProtocolo()]
        public byte Tipo { get; private set; }    

        public PeticionConsultaCodigosCodificacion() : base((byte)TipoPeticionTCP.PETICION_CONSULTA_CODIGOS_CODIFICACION)
        {

        }

        public PeticionConsultaCodigosCodificacion(byte nodo, byte primerDigito, byte tipo) : this()
        {
            Nodo = nodo;
            PrimerDigito = primerDigito;
            Tipo = tipo;
        }        
    }

    public class RespuestaConsultaCodigosCodificacion : Respuesta
    {
        [CampoProtocolo()]
        public byte Nodo { get; private set; }
        [CampoProtocolo()]
        public List<CodigoCodificacion> Codigos {get ; private set;}

        public RespuestaConsultaCodigosCodificacion() : base((ushort)TipoRespuesta.RespuestaConsultaCodigosCodificacion)
        {
        }

        /// <summary>
        /// Keeps the caller's list reference rather than a copy; the parameterless constructor
        /// leaves Codigos null.
        /// </summary>
        public RespuestaConsultaCodigosCodificacion(byte nodo, List<CodigoCodificacion> codigos) : this()
        {
            Nodo = nodo;
            Codigos = codigos;
        }        
    }
}
