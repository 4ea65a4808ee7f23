/*
 * Defines the PETICION_DESCARGA_PRUEBAS request, a starting event byte and an event count byte,
 * and its response, which holds a list of Evento values.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionDescargaPruebas : Peticion
    {
        [CampoProtocolo()]
        public byte EventoInicial { get; private set; }
        [CampoProtocolo()]
        public byte NumEventos { get; private set; }

        public PeticionDescargaPruebas() : base((byte)TipoPeticionTCP.PETICION_DESCARGA_PRUEBAS)
        {
        }

        /// <summary>
        /// Both arguments are bytes, so NumEventos can ask for at most 255.
        /// </summary>
        public PeticionDescargaPruebas(byte evInicial, byte numEventos) : this()
        {
            this.EventoInicial = evInicial;
            this.NumEventos = numEventos;
        }        
    }

    public class RespuestaDescargaPruebas : Respuesta
    {
        [CampoProtocolo()]
        public List<Evento> Pruebas { get; private set; }

        public RespuestaDescargaPruebas() : base((ushort)TipoRespuesta.RespuestaDescargaPruebas)
        {
        }

        /// <summary>
        /// Keeps the given list reference; the parameterless constructor leaves Pruebas null.
        /// </summary>
        public RespuestaDescargaPruebas(List<Evento> pruebas) : this()
        {
            this.Pruebas = pruebas;
        }        
    }
}
