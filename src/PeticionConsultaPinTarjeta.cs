/*
 * Defines the PETICION_PIN_TARJETA request, with node, PIN, five-byte Tag and ConsultarAccion
 * fields, and its response, with node, Conocido and a 21-byte Nombre.
 */
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionConsultaPinTarjeta : Peticion
    {
        [CampoProtocolo()]
        public byte Nodo { get; private set; }
        [CampoProtocolo()]
        public ushort PIN { get; private set; }
        [Tamaño(5)]
        [CampoProtocolo()]
        public byte[] Tag { get; private set; }
        [CampoProtocolo()]
        public byte ConsultarAccion { get; private set; }
                  
        /// <summary>
        /// Only a parameterless constructor exists and it assigns no fields, so within this class
        /// Nodo, PIN and ConsultarAccion stay 0 and Tag stays null.
        /// </summary>
        public PeticionConsultaPinTarjeta () : base((byte)TipoPeticionTCP.PETICION_PIN_TARJETA)
        {

        }
    }

    public class RespuestaConsultaPinTarjeta : Respuesta
    {
        [CampoProtocolo()]
        public byte Nodo { get; private set; }
        [CampoProtocolo()]
        public byte Conocido { get; private set; }  // Si se ha reconocido o no la tarjeta

        [Tamaño(21)]
        [CampoProtocolo()]
        public byte[] Nombre { get; private set; }
                       
        public RespuestaConsultaPinTarjeta () : base((ushort)TipoRespuesta.RespuestaConsultaPinTarjeta)
        {

        }

        /// <summary>
        /// Stores nombre as given, without checking its length against 21.
        /// </summary>
        public RespuestaConsultaPinTarjeta(byte nodo, byte conocido, byte[] nombre) : this()
        {
            Nodo = nodo;
            Conocido = conocido;
            Nombre = nombre;
        }        
    }
}
