/*
 * Defines the request and response messages built on Mensaje. Each concrete class fixes its
 * command number through its base constructor and marks its payload properties for the serializer.
 * Peticion reports its number as Comando unchanged, while Respuesta sets the top bit, so a request
 * and its reply share the low 15 bits. Messages with no marked properties produce an empty
 * payload. Peticion also provides GetVersionFW, which finds a version number inside a firmware
 * image.
 */
using System;
using System.Collections.Generic;

namespace Protocolo
{
    #region Peticiones y respuestas

    public abstract class Peticion : Mensaje
    {
        /// <summary>
        /// Holds the number passed to the constructor; Comando returns it unchanged.
        /// </summary>
        private UInt16 IDPeticion;

        public override ushort Comando
        {
            get 
            {
                return IDPeticion;
            }
        }
        public Peticion(UInt16 comando)
        {
            IDPeticion = comando;
        }

        /// <summary>
        /// Returns 0 when the image does not contain the expected mark. The image must hold at
        /// least 260 bytes, because bytes 256 to 259 are always read.
        /// </summary>
        public UInt16 GetVersionFW(Byte[] firmware)
        {
            // Bytes 256 to 259 form a little-endian 32-bit value. For example, 00 10 00 00 gives
            // 0x1000.
            uint offset = firmware[259];
            offset <<= 8;
            offset |= firmware[258];
            offset <<= 8;
            offset |= firmware[257];
            offset <<= 8;
            offset |= firmware[256];
            // Subtracting 0x0C00 gives the index of the mark, so 0x1000 becomes 0x400. A value
            // below 0x0C00 wraps around to a huge uint, the range check then fails and the method
            // returns 0.
            offset -= 0x0C00;
            // The mark and the version, six bytes in all, must lie inside the image.
            if (offset < firmware.Length - 5 && firmware[offset] == 'N' && firmware[offset + 1] == 'E' && firmware[offset + 2] == 'X')
            {
                // The fourth mark byte may be any one of four accepted characters.
                if (firmware[offset + 3] == 'Z' || firmware[offset + 3] == '2' || firmware[offset + 3] == '3' || firmware[offset + 3] == '7')
                {
                    // The version is stored low byte first in the two bytes after the mark. For
                    // example, 05 02 gives 0x0205.
                    return (UInt16)((firmware[offset + 5] << 8) | (firmware[offset + 4]));
                }
            }
            return 0;
        }
    }

    public abstract class Respuesta : Mensaje
    {
        private UInt16 IDRespuesta;

        public override ushort Comando
        {
            get 
            {
                return IDRespuesta; 
            }
        }
        /// <summary>
        /// Setting bit 15 marks the message as a response. For example, RespuestaCausa passes 1 and
        /// gets Comando 0x8001.
        /// </summary>
        public Respuesta(UInt16 comando)
        {
            IDRespuesta = ((UInt16)(comando | 0x8000));
        }
    }
    // Peticiones y respuestas desconocidas
    public class PeticionDesconocida : Peticion
    {
        /// <summary>
        /// Uses command 0, so its reply, RespuestaDesconocida, reports 0x8000.
        /// </summary>
        public PeticionDesconocida()
            : base(0)
        { }
    }
    public class RespuestaDesconocida : Respuesta
    {
        public RespuestaDesconocida()
            : base(0)
        { }
    }

    // Finalización de la causa, con descarga de eventos
    public class PeticionCausa : Peticion
    {
        public PeticionCausa()
            : base(1)
        { }
    }

    /// <summary>
    /// The wire order is IDTerminal (4 bytes), VersionTerminal (2), ModeloTerminal (2), NumSerie
    /// (4), Flags at its enum width, FechaTerminal (4), then a one-byte event count followed by
    /// each Evento.
    /// </summary>
    public class RespuestaCausa : Respuesta
    {
        [Mensaje.CampoProtocoloAttribute]
        public uint IDTerminal { get; private set; }
        [Mensaje.CampoProtocoloAttribute]
        public UInt16 VersionTerminal { get; private set; }
        [Mensaje.CampoProtocoloAttribute]
        public UInt16 ModeloTerminal { get; private set; }
        [Mensaje.CampoProtocoloAttribute]
        public uint NumSerie { get; private set; }
        [Mensaje.CampoProtocoloAttribute]
        public FlagsRespuesta Flags { get; private set; }
        [Mensaje.CampoProtocoloAttribute]
        public DateTime FechaTerminal { get; private set; }
        [Mensaje.CampoProtocoloAttribute]        
        public List<Evento> Eventos { get; private set; }
        /// <summary>
        /// Leaves Eventos null until Datos is assigned. Serializing in that state would fail when
        /// Count is read.
        /// </summary>
        public RespuestaCausa()
            : base(1)
        { }
        /// <summary>
        /// VersionTerminal, ModeloTerminal and NumSerie stay 0 with this constructor.
        /// </summary>
        public RespuestaCausa(uint idTerminal, FlagsRespuesta flags, DateTime fechaTerminal, List<Evento> eventos)
            : this()
        {
            IDTerminal = idTerminal;
            Flags = flags;
            FechaTerminal = fechaTerminal;
            Eventos = eventos;
        }
    }

    // Paquete de notificación de evento
    public class NotificacionEvento : Peticion
    {
        [Mensaje.CampoProtocoloAttribute]
		public Origen Origen { get; private set; }
        /// <summary>
        /// Always written as 8 bytes, so the datos passed to the constructor is padded or cut to
        /// that length.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        [Mensaje.TamañoAttribute(8)]
        public byte[] DatosEvento { get; private set; }
        public NotificacionEvento()
            : base(2)
        { }

        public NotificacionEvento(Origen origen, byte[] datos) : this()
        {
            Origen = origen;
            DatosEvento = datos;
        }
    }

    public class RespuestaNotificacion : Respuesta
    {
        public RespuestaNotificacion()
            : base(2)
        { }
    }
    
    // Peticion de datos de terminal
    public class PeticionDatosTerminal : Peticion
    {
        public PeticionDatosTerminal()
            : base(3)
        { }
    }

    /// <summary>
    /// Every field has a fixed width, so the payload is always 38 bytes: 4+2+2+4, plus five uint
    /// fields of 4 bytes each, plus three ushort fields of 2 bytes each.
    /// </summary>
    public class RespuestaDatosTerminal : Respuesta
    {
        [Mensaje.CampoProtocoloAttribute]
        public uint IDTerminal { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public UInt16 Version { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public UInt16 Modelo { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public uint NumSerie { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public uint TamanoFlash { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public uint TamanoPrograma { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public uint ProgramEntry { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public uint LimitePrograma { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public uint DirOverlay { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public UInt16 DFPaginas { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public UInt16 DFPageSize { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public UInt16 DFEraseSize { get; set; }

        public RespuestaDatosTerminal()
            : base(3)
        { }
    }

    // Paquete con el número de eventos disponibles
    public class PeticionNumEventos : Peticion
    {
        public PeticionNumEventos()
            : base(4)
        { }
    }

    public class RespuestaNumEventos : Respuesta
    {
        /// <summary>
        /// A single byte, so the count ranges from 0 to 255.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        public byte NumEventos { get; private set; }
        public RespuestaNumEventos()
            : base(4)
        { }
        public RespuestaNumEventos(byte numEventos)
            : this()
        {
            NumEventos = numEventos;
        }
    }

    // Paquetes de eventos
    public class PeticionDescargaEventos : Peticion
    {
        /// <summary>
        /// The first event index and the count take one byte each, in that order.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        public byte EventoInicial { get; private set; }
        [Mensaje.CampoProtocoloAttribute]
        public byte NumEventos { get; private set; }

        public PeticionDescargaEventos()
            : base(5)
        { }
        public PeticionDescargaEventos(byte evInicial, byte numEventos)
            : this()
        {
            EventoInicial = evInicial;
            NumEventos = numEventos;
        }
    }

    public class RespuestaDescargaEventos : Respuesta
    {
        /// <summary>
        /// The payload is a one-byte count followed by each Evento's fields.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        public List<Evento> Eventos { get; private set; }
        public RespuestaDescargaEventos()
            : base(5)
        { }
        public RespuestaDescargaEventos(List<Evento> eventos)
            : this()
        {
            Eventos = eventos;
        }
    }

    // Paquetes de borrado de eventos
    public class PeticionBorrarEventos : Peticion
    {
        /// <summary>
        /// A single byte, so at most 255 events per request.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        public byte NumEventos { get; private set; }

        public PeticionBorrarEventos()
            : base(6)
        { }

        public PeticionBorrarEventos(byte numEventos) : this()
        {
            NumEventos = numEventos;
        }

    }
    public class RespuestaBorrarEventos : Respuesta
    {
        public RespuestaBorrarEventos()
            : base(6)
        { }
    }

    //// Peticilon y respuesta para control de audio ////
    public class PeticionControlAudio : Peticion
    {
        [Mensaje.CampoProtocoloAttribute]
        public ControlAudio Audio { get; private set; }
        [Mensaje.CampoProtocoloAttribute]
        public byte Aceptar { get; private set; }

        /// <summary>
        /// The audio value goes first on the wire, then one byte for Aceptar.
        /// </summary>
        public PeticionControlAudio()
            : base(7)
        { }

        /// <summary>
        /// Aceptar defaults to 0 with this constructor.
        /// </summary>
        public PeticionControlAudio(ControlAudio audio) : this()
        {
            Audio = audio;
            Aceptar = 0;
        }
        public PeticionControlAudio(ControlAudio audio, byte aceptar) : this()
        {
            Audio = audio;
            Aceptar = aceptar;
        }

    }
    public class RespuestaControlAudio : Respuesta
    {
        /// <summary>
        /// Carries no payload; the reply is identified by Comando 0x8007 alone.
        /// </summary>
        public RespuestaControlAudio()
            : base(7)
        { }
    }
    #endregion
}
