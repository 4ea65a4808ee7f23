/*
 * Defines the PETICION_TABLA_ACCESOS request, an OperacionTablaAccesos with a TablaAccesos value,
 * and its response, which carries a Resultado byte and a ushort ChecksumActual. All setters are
 * private.
 */
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionTablaAccesos : Peticion
    {
        [CampoProtocolo()]
        public OperacionTablaAccesos Operacion { get; private set; }
        [CampoProtocolo()]
        public TablaAccesos Tabla { get; private set; }
        
        public PeticionTablaAccesos() : base((byte)TipoPeticionTCP.PETICION_TABLA_ACCESOS)
        {
        }

        public PeticionTablaAccesos(OperacionTablaAccesos operacion, TablaAccesos tabla) : this()
        {
            this.Operacion = operacion;
            this.Tabla = tabla;
        }        
    }

    public class RespuestaTablaAccesos : Respuesta
    {
        [CampoProtocolo()]
        public byte Resultado { get; private set; }
        [CampoProtocolo()]
        public ushort ChecksumActual { get; private set; }

        public RespuestaTablaAccesos() : base((ushort)TipoRespuesta.RespuestaTablaAccesos)
        {
        }

        /// <summary>
        /// The checksum argument is stored in ChecksumActual; values are stored without checks, and
        /// the parameterless constructor leaves both at 0.
        /// </summary>
        public RespuestaTablaAccesos(byte resultado, ushort checksum) : this()
        {
            this.Resultado = resultado;
            this.ChecksumActual = checksum;
        }
    }
}
