using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionTest7 : Peticion
    {
        /// <summary>
        /// The field is fixed at 253 bytes on the wire.
        /// </summary>
        [Tamaño(253)]
        [CampoProtocolo()]
        public byte[] Datos7 { get; private set; }

        public PeticionTest7() : base((byte)TipoPeticionTCP.PETICION_TEST_7)
        {
        }

        public PeticionTest7(byte[] datos) : this()
        {
            this.Datos7 = datos;
        }
    }

    public class RespuestaTest7 : Respuesta
    {
        [CampoProtocolo()]
        [Tamaño(253)]
        public byte[] Datos7 { get; private set; }

        public RespuestaTest7() : base((ushort)TipoRespuesta.RespuestaTest7)
        {
        }

        /// <summary>
        /// Builds the expected echo: each request byte multiplied by 7 and kept to its low 8 bits,
        /// e.g. 0x30 becomes 0x50. The rest is zero-padded to 253 bytes.
        /// </summary>
        public RespuestaTest7(byte[] datosPeticion) : this()
        {
            // Creamos la estructura que van a tener los datos de la respuesta (del TEST) al-gunos van a tener informacion y otros no
            Datos7 = new byte[253];

            int i = 0;
            // A request longer than 253 bytes would overrun Datos7 here and throw.
            for (; i < datosPeticion.Length; i++)
            {
                Datos7[i] = (byte)((datosPeticion[i] * 7) & 0xFF);
            }

            // Continues from where the copy stopped, so only the tail past the request data is
            // zeroed.
            for (; i < Datos7.Length; i++)
            {
                Datos7[i] = 0;
            }
        }
    }
}
