/*
 * Response with no fields, identified only by the RESPUESTA_RESULTADO_CODIFICACION code.
 */
namespace Protocolo
{
    public class RespuestaResultadoCodificacion : Respuesta
    {

        public RespuestaResultadoCodificacion()
            : base(MNS.RESPUESTA_RESULTADO_CODIFICACION)
        {

        }
    }
}
