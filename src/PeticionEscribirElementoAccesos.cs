/*
 * Defines the PETICION_ESCRIBIR_ELEMENTO_TABLA_ACCESOS request, a list of ElementoAccesos, and its
 * response, which holds a list of result bytes. Both lists are stored by reference and stay null
 * under the parameterless constructors.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionEscribirElementoAccesos : Peticion
    {
        [CampoProtocolo()]
        public List<ElementoAccesos> Elementos { get; private set; }

        public PeticionEscribirElementoAccesos() : base((byte)TipoPeticionTCP.PETICION_ESCRIBIR_ELEMENTO_TABLA_ACCESOS)
        {
        }

        public PeticionEscribirElementoAccesos(List<ElementoAccesos> elementos) : this()
        {
            Elementos = elementos;
        }        
    }

    public class RespuestaEscribirElementoAccesos : Respuesta
    {
        /// <summary>
        /// This is a plain byte list; nothing here ties its length to the number of Elementos in
        /// the request.
        /// </summary>
        [CampoProtocolo()]
        public List<byte> Resultado { get; private set; }

        public RespuestaEscribirElementoAccesos() : base((ushort)TipoRespuesta.RespuestaEscrbirElementoTablaAccesos)
        {
        }

        public RespuestaEscribirElementoAccesos(List<byte> resultado) : this()
        {
            this.Resultado = resultado;
        }
    }
}
