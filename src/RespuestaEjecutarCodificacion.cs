/*
 * Response under the RESPUESTA_EJECUTAR_CODIFICACION code that carries node and result bytes. The
 * two-argument constructor chains to the parameterless one, which sets the code.
 */
namespace Protocolo
{
    public class RespuestaEjecutarCodificacion : Respuesta
    {
        [Mensaje.CampoProtocolo]
        public byte Nodo { get; private set; }
        [Mensaje.CampoProtocolo]
        public byte Resultado { get; private set; }

        public RespuestaEjecutarCodificacion()
            : base(MNS.RESPUESTA_EJECUTAR_CODIFICACION)
        {
        }

        public RespuestaEjecutarCodificacion(byte nodo, byte resultado)
            : this()
        {
            Nodo = nodo;
            Resultado = resultado;
        }
    }
}
