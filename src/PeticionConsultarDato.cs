/*
 * Defines the PETICION_CONSULTAR_DATO request, which carries a ConsultaDato value, and its
 * response, which carries a Correcto byte, a ConsultaDato value and a uint Resultado.
 */
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionConsultarDato : Peticion
    {
        /// <summary>
        /// Unlike most messages here, the setters are public, so the fields can also be changed
        /// after construction.
        /// </summary>
        [CampoProtocolo()]
        public ConsultaDato Consulta { get; set; }

        public PeticionConsultarDato() : base((byte)TipoPeticionTCP.PETICION_CONSULTAR_DATO)
        {
        }

        public PeticionConsultarDato(ConsultaDato consulta) : this()
        {
            this.Consulta = consulta;
        }        
    }

    public class RespuestaConsultarDato : Respuesta
    {
        [CampoProtocolo()]
        public byte Correcto { get; set; }
        [CampoProtocolo()]
        public ConsultaDato Consulta { get; set; }
        [CampoProtocolo()]
        public uint Resultado { get; set; }

        public RespuestaConsultarDato() : base((ushort)TipoRespuesta.RespuestaConsultarDato)
        {
        }

        /// <summary>
        /// Arguments are stored in declaration order without checks.
        /// </summary>
        public RespuestaConsultarDato(byte correcto, ConsultaDato consulta, uint resultado) : this()
        {
            this.Correcto = correcto;
            this.Consulta = consulta;
            this.Resultado = resultado;
        }        
    }    
}
