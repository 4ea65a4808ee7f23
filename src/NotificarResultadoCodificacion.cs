/*
 * Request message that reports a node and a result byte under the NOTIFICAR_RESULTADO_CODIFICACION
 * code. The two-argument constructor sets the code through the parameterless one before assigning
 * the fields.
 */
namespace Protocolo
{
    public class NotificarResultadoCodificacion : Peticion
    {
        [Mensaje.CampoProtocolo]
        public byte Nodo { get; private set; }
        [Mensaje.CampoProtocolo]
        public byte Resultado { get; private set; }
        public NotificarResultadoCodificacion()
            : base(MNS.NOTIFICAR_RESULTADO_CODIFICACION)
        {
        }

        public NotificarResultadoCodificacion(byte nodo, byte resultado)
            : this()
        {
            Nodo = nodo;
            Resultado = resultado;
        }

    }
}
