/*
 * Response under the RESPUESTA_CONSULTA_ACCION_TARJETA code that carries a single node byte. The
 * one-argument constructor chains to the parameterless one before setting the node.
 */
namespace Protocolo
{
    public class RespuestaConsultaAccionTarjeta:Respuesta
    {
        [Mensaje.CampoProtocolo]
        public byte Nodo{get;private set;}
        public RespuestaConsultaAccionTarjeta():base(MNS.RESPUESTA_CONSULTA_ACCION_TARJETA)
        {

        }

        public RespuestaConsultaAccionTarjeta(byte nodo):this()
        {
            Nodo=nodo;
        }
    }
}
