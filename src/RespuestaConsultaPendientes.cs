/*
 * Response under the RESPUESTA_CONSULTA_PENDIENTES code with node and result bytes. The
 * two-argument constructor sets the message code through the parameterless one before filling both
 * fields.
 */
namespace Protocolo
{
    public class RespuestaConsultaPendientes:Respuesta
    {
        [Mensaje.CampoProtocolo]
        public byte Nodo { get; private set; }
        [Mensaje.CampoProtocolo]
        public byte Resultado { get; private set; }
        public RespuestaConsultaPendientes():base(MNS.RESPUESTA_CONSULTA_PENDIENTES)
        {

        }

        public RespuestaConsultaPendientes(byte nodo, byte resultado)
            : this()
        {
            Nodo = nodo;
            Resultado = resultado;
        }
    }
}
