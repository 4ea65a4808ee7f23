/*
 * Defines the PETICION_NUM_PRUEBAS request, which has no fields, and its response, which carries a
 * NumPruebas byte.
 */
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionNumPruebas : Peticion
    {
        public PeticionNumPruebas() : base((byte)TipoPeticionTCP.PETICION_NUM_PRUEBAS)
        {
        }
    }

    public class RespuestaNumPruebas : Respuesta
    {
        /// <summary>
        /// This is a single byte, so the reported count ranges from 0 to 255.
        /// </summary>
        [CampoProtocolo()]
        public byte NumPruebas { get; private set; }

        public RespuestaNumPruebas() : base((ushort)TipoRespuesta.RespuestaNumPruebas)
        {
        }

        public RespuestaNumPruebas(byte numPruebas) : this()
        {
            this.NumPruebas = numPruebas;
        }        
    }
}
