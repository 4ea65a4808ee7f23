/*
 * Defines the NOTIFICACION_FIN_TELEPROG_PERIFERICO request, which carries a Periferico byte and a
 * Resultado byte, and a response with no fields. Each parameterless constructor hands its type
 * code to the base class, and the two-argument constructor chains to it before filling the fields.
 */
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class NotificacionFinTeleprogPeriferico : Peticion
    {
        [CampoProtocolo()]
        public byte Periferico {get; private set;}
        [CampoProtocolo()]
        public byte Resultado {get; private set;}

        public NotificacionFinTeleprogPeriferico() : base((byte)TipoPeticionTCP.NOTIFICACION_FIN_TELEPROG_PERIFERICO)
        {
        }

        public NotificacionFinTeleprogPeriferico(byte periferico, byte resultado) : this()
        {
             Periferico = periferico;
             Resultado = resultado;
        }        
    }

    public class RespuestaFinTeleprogPeriferico : Respuesta
    {
        public RespuestaFinTeleprogPeriferico() : base((ushort)TipoRespuesta.RespuestaFinTeleprogPeriferico)
        {
        }
    }
}
