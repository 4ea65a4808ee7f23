/*
 * Defines the PETICION_BORRAR_PRUEBAS request and its response; neither carries protocol fields,
 * only the type code each passes to its base constructor.
 */
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionBorrarPruebas : Peticion
    {
        public PeticionBorrarPruebas() : base((byte)TipoPeticionTCP.PETICION_BORRAR_PRUEBAS)
        {
        }
    }

    public class RespuestaBorrarPruebas : Respuesta
    {
        public RespuestaBorrarPruebas() : base((ushort)TipoRespuesta.RespuestaBorrarPruebas)
        {
        }
    }
}
