/*
 * Defines the payload records of a binary protocol and a reflection-based serializer that turns
 * them into bytes and back. Each type marks the properties that go on the wire with
 * CampoProtocolo. Serializar walks an object's public properties and appends each marked one as
 * little-endian bytes. Deserializar walks the same list, reads the same widths from a buffer and
 * returns the position after the last byte it read. Byte arrays take their fixed length from
 * Tamaño, enums take one or two bytes depending on EnumEnUnByte, and lists carry a one-byte count
 * followed by their items, with class items handled by recursion.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;

namespace Protocolo
{
    [Mensaje.TipoProtocoloAttribute]
    public class Evento
    {
        /// <summary>
        /// Sent as a 4-byte little-endian count of whole seconds since the Unix epoch.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
		public DateTime Fecha { get; set; }
        [Mensaje.CampoProtocoloAttribute]
		public Origen Origen { get; set; }
        [Mensaje.CampoProtocoloAttribute]
		public FlagsEvento Flags { get; set; }
        /// <summary>
        /// Always 8 bytes on the wire; shorter arrays are zero-padded on write, longer ones are
        /// cut to 8.
        /// </summary>
        [Mensaje.TamañoAttribute(8)]
        [Mensaje.CampoProtocoloAttribute]
        public byte[] DatosEvento { get; set; }
    }

    /// <summary>
    /// On the wire the four code bytes come first, then RSSI, Flags, Posicion and Extra, each at
    /// its own type's width. Codigo and EsSensorCama carry no CampoProtocolo, so the serializer
    /// skips them.
    /// </summary>
    [Mensaje.TipoProtocoloAttribute]
    public class OrigenUCR
    {

        [Mensaje.TamañoAttribute(4)]
        [Mensaje.CampoProtocoloAttribute]
        public byte[] BytesCodigo { get; set; }

        [Mensaje.CampoProtocoloAttribute]
        public byte RSSI { get; set; }

        [Mensaje.CampoProtocoloAttribute]
        public FlagsUCR Flags { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public byte Posicion{ get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public byte Extra { get; set; }
        
        /// <summary>
        /// Reads BytesCodigo as a little-endian number. For example, bytes 56 34 12 45 give
        /// 0x45123456. The getter throws if BytesCodigo is null or holds fewer than 4 bytes.
        /// </summary>
        public uint Codigo
        {
            get
            {
                uint tdato = 0;
                for (int k = 0; k < 4; k++)
                {
                    tdato |= (uint)BytesCodigo[k] << (8 * k);
                }
                return tdato;
            }
            set
            {
                // The setter always replaces the array with a new 4-byte one, so any array passed
                // in earlier is not changed.
                BytesCodigo = new byte[4];
                BytesCodigo[0] = (byte)(value & 0xff);
                BytesCodigo[1] = (byte)((value >> 8) & 0xff);
                BytesCodigo[2] = (byte)((value >> 16) & 0xff);
                BytesCodigo[3] = (byte)((value >> 24) & 0xff);
            }
        }

        public bool EsSensorCama
        {
            get
            {
                // Tests only the top byte of Codigo, which is BytesCodigo[3]. For example,
                // 0x45123456 gives true and 0x44123456 gives false.
                return (Codigo & 0xff000000) == 0x45000000;
            }
        }
        /// <summary>
        /// Fills every marked field from the start of datos, so datos must hold at least as many
        /// bytes as those fields take.
        /// </summary>
        public OrigenUCR(byte[] datos)
        {
            Mensaje.Deserializar(this, datos, 0);
        }
        /// <summary>
        /// Posicion and Extra keep their default of 0.
        /// </summary>
        public OrigenUCR(uint codigo, byte rssi, FlagsUCR flags)
        {
            Codigo = codigo;
            RSSI = rssi;
            Flags = flags;
        }
    }

    [Mensaje.TipoProtocoloAttribute]
    public class OrigenTarjeta
    {
        [Mensaje.TamañoAttribute(5)]
        [Mensaje.CampoProtocoloAttribute]
        public byte[] BytesCodigo { get; set; }

        /// <summary>
        /// Unlike OrigenUCR, this code is big-endian over 5 bytes (40 bits). For example,
        /// 0x0102030405 becomes bytes 01 02 03 04 05. The setter drops any bits above bit 39.
        /// </summary>
        public ulong Codigo
        {
            get
            {
                ulong tdato = 0;
                for (int k = 0; k < 5; k++)
                {
                    tdato <<= 8;
                    tdato |= BytesCodigo[k];
                }
                return tdato;
            }
            set
            {
                BytesCodigo = new byte[5];
                BytesCodigo[0] = (byte)((value >> 32) & 0xff);
                BytesCodigo[1] = (byte)((value >> 24) & 0xff);
                BytesCodigo[2] = (byte)((value >> 16) & 0xff);
                BytesCodigo[3] = (byte)((value >> 8) & 0xff);
                BytesCodigo[4] = (byte)(value & 0xff);
            }
        }

        /// <summary>
        /// Reads only the five code bytes, starting at offset 0 of datos.
        /// </summary>
        public OrigenTarjeta(byte[] datos)
        {
            Mensaje.Deserializar(this, datos, 0);
        }
        public OrigenTarjeta(ulong codigo)
        {
            Codigo = codigo;
        }
    }

    [Mensaje.TipoProtocoloAttribute]
    public class OrigenActividad
    {
        /// <summary>
        /// The order of the two attributes does not matter, because the serializer looks up each
        /// attribute by its type.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        [Mensaje.TamañoAttribute(5)]
        public byte[] BytesCodigo { get; set; }

        [Mensaje.CampoProtocoloAttribute]
        public TipoActividad Actividad { get; set; }

        /// <summary>
        /// Same big-endian 5-byte layout as OrigenTarjeta.Codigo.
        /// </summary>
        public ulong Codigo
        {
            get
            {
                ulong tdato = 0;
                for (int k = 0; k < 5; k++)
                {
                    tdato <<= 8;
                    tdato |= BytesCodigo[k];
                }
                return tdato;
            }
            set
            {
                BytesCodigo = new byte[5];
                BytesCodigo[0] = (byte)((value >> 32) & 0xff);
                BytesCodigo[1] = (byte)((value >> 24) & 0xff);
                BytesCodigo[2] = (byte)((value >> 16) & 0xff);
                BytesCodigo[3] = (byte)((value >> 8) & 0xff);
                BytesCodigo[4] = (byte)(value & 0xff);
            }
        }

        public OrigenActividad(byte[] datos)
        {
            Mensaje.Deserializar(this, datos, 0);
        }
        /// <summary>
        /// Codigo goes first on the wire, then the Actividad enum at one or two bytes.
        /// </summary>
        public OrigenActividad(ulong codigo, TipoActividad actividad)
        {
            Codigo = codigo;
            Actividad = actividad;
        }
    }

    [Mensaje.TipoProtocoloAttribute]
    public class Teleprogramacion
    {
        [Mensaje.CampoProtocoloAttribute]
        public ParametroTeleprog Parametro { get; set; }
        /// <summary>
        /// Sent as 4 bytes, low byte first, right after Parametro.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        public uint Valor { get; set; }
    }

    [Mensaje.TipoProtocoloAttribute]
    public class TeleprogramacionAndOr
    {
        [Mensaje.CampoProtocoloAttribute]
        public ParametroTeleprog Parametro { get; set; }
        /// <summary>
        /// ValorAnd and ValorOr each take 4 little-endian bytes, in that order.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        public uint ValorAnd { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public uint ValorOr { get; set; }
    }

    [Mensaje.TipoProtocoloAttribute]
    public class TeleprogramacionTexto
    {
        [Mensaje.CampoProtocoloAttribute]
        public ParametroTeleprogTexto Parametro { get; set; }
        /// <summary>
        /// Always 33 bytes on the wire: shorter text is zero-padded and longer text is cut. Reading
        /// requires exactly 33 bytes.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        [Mensaje.TamañoAttribute(33)]
        public byte[] Valor { get; set; }
    }

    [Mensaje.TipoProtocoloAttribute]
    public class LeerTeleprog
    {
        [Mensaje.CampoProtocoloAttribute]
        public ParametroTeleprog Parametro { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public uint Valor { get; set; }
        /// <summary>
        /// Resultado follows Parametro and Valor, at the width of its enum.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        public ResultadoTeleprogramacionVal Resultado { get; set; }
    }

    [Mensaje.TipoProtocoloAttribute]
    public class LeerTeleprogTexto
    {
        [Mensaje.CampoProtocoloAttribute]
        public ParametroTeleprogTexto Parametro { get; set; }
        [Mensaje.TamañoAttribute(33)]
        [Mensaje.CampoProtocoloAttribute]
        public byte[] Valor { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public ResultadoTeleprogramacionVal Resultado { get; set; }
    }

    [Mensaje.TipoProtocoloAttribute]
    public class ResultadoTeleprogramacion
    {
        [Mensaje.CampoProtocoloAttribute]
        public ResultadoTeleprogramacionVal Resultado { get; set; }
    }

    /*Parámetros extra*/
    [Mensaje.TipoProtocoloAttribute]
    public class TeleprogramacionParamExtra
    {
        /// <summary>
        /// Here the parameter is a plain 2-byte number rather than an enum, so its width does not
        /// depend on EnumEnUnByte.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        public ushort Parametro { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public uint Valor { get; set; }
    }

    [Mensaje.TipoProtocoloAttribute]
    public class TeleprogramacionTextoExtra
    {
        [Mensaje.CampoProtocoloAttribute]
        public ushort Parametro { get; set; }
        /// <summary>
        /// Fixed at 33 bytes, padded or cut as for TeleprogramacionTexto.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        [Mensaje.TamañoAttribute(33)]
        public byte[] Valor { get; set; }
    }

    [Mensaje.TipoProtocoloAttribute]
    public class LeerTeleprogExtra
    {
        /// <summary>
        /// Read and written as 2 bytes, low byte first.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        public ushort Parametro { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public uint Valor { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public ResultadoTeleprogramacionVal Resultado { get; set; }
    }

    [Mensaje.TipoProtocoloAttribute]
    public class LeerTeleprogTextoExtra
    {
        [Mensaje.CampoProtocoloAttribute]
        public ushort Parametro { get; set; }
        /// <summary>
        /// Exactly 33 bytes are read back, padding included.
        /// </summary>
        [Mensaje.TamañoAttribute(33)]
        [Mensaje.CampoProtocoloAttribute]
        public byte[] Valor { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public ResultadoTeleprogramacionVal Resultado { get; set; }
    }

    [Mensaje.TipoProtocoloAttribute]
    public class TipoPeriferico
    {
        /// <summary>
        /// The layout is Tipo (1 byte), NumSerie (4), Version (2) and Estado (1): 8 bytes in all.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        public byte Tipo { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public uint NumSerie { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public ushort Version { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public byte Estado{ get; set; }
    }

    /// <summary>
    /// Same first 8 bytes as TipoPeriferico, followed by VBat as 2 more little-endian bytes.
    /// </summary>
    [Mensaje.TipoProtocoloAttribute]
    public class TipoUCR
    {
        [Mensaje.CampoProtocoloAttribute]
        public byte Tipo { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public uint NumSerie { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public ushort Version { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public byte Estado { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public ushort VBat { get; set; }
    }

    [Mensaje.TipoProtocoloAttribute]
    public class ElementoAccesos
    {
        /// <summary>
        /// A 2-byte position followed by 16 fixed data bytes: 18 bytes per element.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        public ushort Posicion { get; set; }
        [Mensaje.TamañoAttribute(16)]
        [Mensaje.CampoProtocoloAttribute]
        public byte[] Datos { get; set; }
    }
    [Mensaje.TipoProtocoloAttribute]
    public class DestinoAccion
    {
        /// <summary>
        /// 2 bytes of Destino, then 4 of Accion, both low byte first.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        public ushort Destino { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public uint Accion { get; set; }
    }

    [Mensaje.TipoProtocoloAttribute]
    public class CodigoCodificacion
    {
        [Mensaje.CampoProtocoloAttribute]
        public byte Codigo { get; set; }
        /// <summary>
        /// Nombre is fixed at 20 bytes, so an element is 21 bytes long.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        [Mensaje.TamañoAttribute(20)]
        public byte[] Nombre { get; set; }
    }
    [Mensaje.TipoProtocoloAttribute]
    public class CodificacionPendiente
    {
        /// <summary>
        /// The layout is ID (4 bytes), Tipo (1) and an 18-byte Nombre: 23 bytes.
        /// </summary>
        [Mensaje.CampoProtocoloAttribute]
        public uint ID { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        public byte Tipo { get; set; }
        [Mensaje.CampoProtocoloAttribute]
        [Mensaje.TamañoAttribute(18)]
        public byte[] Nombre { get; set; }
    }

    #region Serializador
    /// <summary>
    /// Base of every message. Comando and SecuenciaMensaje carry no CampoProtocolo, so they are
    /// never part of the payload that Datos produces or consumes.
    /// </summary>
    public abstract class Mensaje
    {
        /// <summary>
        /// Serializar and Deserializar never read this attribute; they select fields by
        /// CampoProtocolo alone.
        /// </summary>
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum, Inherited = false, AllowMultiple = false)]
        internal sealed class TipoProtocoloAttribute : Attribute { }

        [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
        internal sealed class CampoProtocoloAttribute : Attribute { }

        /// <summary>
        /// Put on an enum type to send its values in one byte instead of two.
        /// </summary>
        [AttributeUsage(AttributeTargets.Enum, Inherited = false, AllowMultiple = false)]
        internal sealed class EnumEnUnByteAttribute : Attribute { }

        /// <summary>
        /// Fixed byte length of a byte[] field. Reading requires it; writing pads or cuts to it.
        /// </summary>
        [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple=false)]
        internal sealed class TamañoAttribute : Attribute
        {
            /// <summary>
            /// The number of bytes the field takes on the wire.
            /// </summary>
            internal int Tamaño { get; private set; }
            public TamañoAttribute(int tamaño)
            {
                Tamaño = tamaño;
            }
        }
        public const UInt16 ACK = 0;
        public const UInt16 NACK = 0xffff;

        /// <summary>
        /// Each subclass supplies its command number through its base constructor.
        /// </summary>
        public abstract ushort Comando { get; }
        public byte SecuenciaMensaje { get; set; }

        /// <summary>
        /// Assigning Datos fills this message's marked fields from offset 0. Reading it builds a
        /// fresh byte array from their current values.
        /// </summary>
        public virtual byte[] Datos
        {
            set
            {
                Deserializar(this, value, 0);
            }
            get
            {
                return Serializar(this);
            }
        }
        public static byte[] Serializar(Object elemento)
        {
            // Every Add puts a byte in the list, including the elements taken from byte[] fields,
            // which is what the final ToArray(typeof(byte)) requires.
            ArrayList buffer = new ArrayList();
            foreach (PropertyInfo pi in elemento.GetType().GetProperties())
            {
                // Unmarked properties, including computed ones such as Codigo, are skipped. Fields
                // are written in the order GetProperties returns them, and Deserializar reads them
                // back in that same order.
                if (pi.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(CampoProtocoloAttribute)) != null)
                {
                    if (pi.PropertyType == typeof(byte))
                    {
                        byte tdato = (byte)pi.GetValue(elemento, null);
                        buffer.Add((byte)(tdato & 0xff));
                    }
                    else if (pi.PropertyType == typeof(uint))
                    {
                        // Low byte first. For example, 0x12345678 is written as 78 56 34 12.
                        uint tdato = (uint)pi.GetValue(elemento, null);
                        buffer.Add((byte)(tdato & 0xff));
                        buffer.Add((byte)((tdato >> 8) & 0xff));
                        buffer.Add((byte)((tdato >> 16) & 0xff));
                        buffer.Add((byte)((tdato >> 24) & 0xff));
                    }
                    else if (pi.PropertyType == typeof(ushort))
                    {
                        ushort tdato = (ushort)pi.GetValue(elemento, null);
                        buffer.Add((byte)(tdato & 0xff)); 
                        buffer.Add((byte)((tdato >> 8) & 0xff));
                    }
                    else if (pi.PropertyType == typeof(DateTime))
                    {
                        // Fractional seconds are dropped by the cast. The difference is taken
                        // without regard to the value's DateTimeKind.
                        Int32 tiempo = (Int32)((DateTime)pi.GetValue(elemento, null) - new DateTime(1970, 1, 1)).TotalSeconds;
                        buffer.Add((byte)(tiempo & 0xff));
                        buffer.Add((byte)((tiempo >> 8) & 0xff));
                        buffer.Add((byte)((tiempo >> 16) & 0xff));
                        buffer.Add((byte)((tiempo >> 24) & 0xff));
                    }
                    else if (pi.PropertyType == typeof(string))
                    {
                        string tdato = (string)pi.GetValue(elemento, null);
                        // A one-byte length prefix, then one ASCII byte per character.
                        buffer.Add((byte)tdato.Length);
                        buffer.AddRange(Encoding.ASCII.GetBytes(tdato));
                    }
                    else if (pi.PropertyType.IsEnum)
                    {
                        // Without EnumEnUnByte the value takes two bytes, low byte first. With it,
                        // only the low byte is written.
                        if (pi.PropertyType.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(EnumEnUnByteAttribute)) == null)
                        {
                            int tdato = (int)pi.GetValue(elemento, null);
                            buffer.Add((byte)(tdato & 0xff));
                            buffer.Add((byte)((tdato >> 8) & 0xff));
                        }
                        else
                        {
                            int tdato = (int)pi.GetValue(elemento, null);
                            buffer.Add((byte)(tdato & 0xff));
                        }
                    }
                    else if (pi.PropertyType == typeof(byte[]))
                    {
                        // conta stays -1 with no size attribute, so the array is written with no
                        // padding. Otherwise it is cut or padded to Tamaño. A null array writes
                        // only padding.
                        int ponusado = 0, conta = -1;
                        Array tdato = (Array)pi.GetValue(elemento, null);
                        Object atributo = pi.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(TamañoAttribute));
                        if (atributo != null)
                        {
                            conta = (atributo as TamañoAttribute).Tamaño;
                        }
                        if(tdato!=null){
                            // The loop stops at Tamaño when conta holds it. When conta is -1 the
                            // test ponusado != conta never fails, so the whole array is written.
                            for (ponusado = 0; ponusado < tdato.Length && ponusado != conta; ponusado++)
                            {
                                buffer.Add(tdato.GetValue(ponusado));
                            }
                        }
                        // For example, with Tamaño 8, a 3-byte array is followed by 5 zero bytes,
                        // and a 10-byte array gives only its first 8 bytes.
                        if (conta != -1)
                        {
                            for (; ponusado < conta; ponusado++)
                            {
                                buffer.Add((byte)0);
                            }
                        }
                    }
                    else if (pi.PropertyType.IsGenericType && pi.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        // The list must be non-null, because its Count is read. The count is
                        // written as one byte before the items.
                        IList tlista = pi.GetValue(elemento, null) as IList;
                        buffer.Add((byte)tlista.Count);
                        foreach (Object dato in tlista)
                        {
                            // Each item is written by its runtime type: byte, 2-byte ushort,
                            // 4-byte uint or int, enum by the EnumEnUnByte rule, or a class by
                            // recursive Serializar. An item of any other type adds nothing.
                            if (dato.GetType() == typeof(byte))
                            {
                                buffer.Add((byte)dato);
                            }
                            else if (dato.GetType() == typeof(uint))
                            {
                                uint tdato = (uint)dato;
                                buffer.Add((byte)(tdato & 0xff));
                                buffer.Add((byte)((tdato >> 8) & 0xff));
                                buffer.Add((byte)((tdato >> 16) & 0xff));
                                buffer.Add((byte)((tdato >> 24) & 0xff));
                            }
                            else if (dato.GetType() == typeof(ushort))
                            {
                                ushort tdato = (ushort)dato;
                                buffer.Add((byte)(tdato & 0xff));
                                buffer.Add((byte)((tdato >> 8) & 0xff));
                            }
                            else if (dato.GetType() == typeof(int))
                            {
                                int tdato = (int)dato;
                                buffer.Add((byte)(tdato & 0xff));
                                buffer.Add((byte)((tdato >> 8) & 0xff));
                                buffer.Add((byte)((tdato >> 16) & 0xff));
                                buffer.Add((byte)((tdato >> 24) & 0xff));
                            }
                            else if (dato.GetType().IsEnum)
                            {
                                if (dato.GetType().GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(EnumEnUnByteAttribute)) == null)
                                {
                                    int tdato = (int)dato;
                                    buffer.Add((byte)(tdato & 0xff));
                                    buffer.Add((byte)((tdato >> 8) & 0xff));
                                }
                                else
                                {
                                    int tdato = (int)dato;
                                    buffer.Add((byte)(tdato & 0xff));
                                }
                            }
                            else if (dato.GetType().IsClass)
                            {
                                // A nested object writes its marked fields with no length prefix,
                                // so the reader must know each item's width from its type.
                                byte[] tdato = Serializar(dato);
                                buffer.AddRange(tdato);
                            }
                        }
                    }
                }
            }
            return (byte[])buffer.ToArray(typeof(byte));
        }

        /// <summary>
        /// Reads fields starting at offset and returns the index just past the last byte read. This
        /// lets list items and callers continue from there. An index past the end of datos throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static int Deserializar(Object elemento, byte[] datos, int offset)
        {
            int ponleido = offset;
            foreach (PropertyInfo pi in elemento.GetType().GetProperties())
            {
                if (pi.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(CampoProtocoloAttribute)) != null)
                {
                    if (pi.PropertyType == typeof(byte))
                    {
                        byte tdato = datos[ponleido++];
                        pi.SetValue(elemento, tdato, null);
                    }
                    else if (pi.PropertyType == typeof(ushort))
                    {
                        // Two bytes, low byte first. For example, 34 12 gives 0x1234.
                        ushort tdato = datos[ponleido++];
                        tdato |= (ushort)(datos[ponleido++] << 8);
                        pi.SetValue(elemento, tdato, null);
                    }
                    else if (pi.PropertyType == typeof(uint))
                    {
                        uint tdato = datos[ponleido++];
                        tdato |= (uint)(datos[ponleido++] << 8);
                        tdato |= (uint)(datos[ponleido++] << 16);
                        tdato |= (uint)(datos[ponleido++] << 24);
                        pi.SetValue(elemento, tdato, null);
                    }
                    else if (pi.PropertyType == typeof(string))
                    {
                        int tlong = datos[ponleido++];
                        // Length-prefixed ASCII. The offset then moves past the text.
                        pi.SetValue(elemento, Encoding.ASCII.GetString(datos, ponleido, tlong), null);
                        ponleido += tlong;
                    }
                    else if (pi.PropertyType == typeof(DateTime))
                    {
                        // The seconds are read as unsigned and added to the Unix epoch, which
                        // mirrors what Serializar writes.
                        uint tseg = datos[ponleido++];
                        tseg |= (uint)(datos[ponleido++] << 8);
                        tseg |= (uint)(datos[ponleido++] << 16);
                        tseg |= (uint)(datos[ponleido++] << 24);
                        DateTime tfecha = new DateTime(1970, 1, 1,0,0,0).AddSeconds(tseg);                        
                        pi.SetValue(elemento, tfecha, null);
                    }
                    else if (pi.PropertyType.IsEnum)
                    {
                        // Reads two bytes unless the enum type carries EnumEnUnByte, in which case
                        // it reads one, matching the widths Serializar uses.
                        if (pi.PropertyType.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(EnumEnUnByteAttribute)) == null)
                        {
                            ushort tdato = datos[ponleido++];
                            tdato |= (ushort)(datos[ponleido++] << 8);
                            pi.SetValue(elemento, tdato, null);
                        }
                        else
                        {
                            byte tdato = datos[ponleido++];
                            pi.SetValue(elemento, tdato, null);
                        }
                    }
                    else if (pi.PropertyType == typeof(byte[]))
                    {
                        Object atributo = pi.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(TamañoAttribute));
                        // Unlike Serializar, which writes an unsized array whole, reading needs
                        // Tamaño to know how many bytes to take.
                        if (atributo == null)
                        {
                            throw new Exception("es necesario definir el tamaño de campos tipo array");
                        }
                        int tlong = (atributo as TamañoAttribute).Tamaño;
                        byte[] tdato = new byte[tlong];
                        for (int k = 0; k < tlong; k++)
                        {
                            tdato[k] = datos[ponleido++];
                        }
                        pi.SetValue(elemento, tdato, null);
                    }
                    else if (pi.PropertyType.IsGenericType && pi.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        // A new list of the property's own type replaces any list already in the
                        // property. Its length comes from the one-byte count that Serializar
                        // writes first.
                        Object lista = Activator.CreateInstance(pi.PropertyType);
                        IList tlista = lista as IList;
                        int tlong = datos[ponleido++];
                        for (int k = 0; k < tlong; k++)
                        {
                            // Activator.CreateInstance needs the item type to have a parameterless
                            // constructor. Evento has one, because it declares no constructor.
                            Object leido = Activator.CreateInstance(pi.PropertyType.GetGenericArguments()[0]);
                            if (leido.GetType().IsClass)
                            {
                                // Class items read their own marked fields, and the offset they
                                // return is where the next item starts.
                                ponleido = Deserializar(leido, datos, ponleido);
                            }
                            else
                            {
                                // Value items are read as Serializar writes them: byte, ushort,
                                // uint and int, and enums in one byte with EnumEnUnByte, else two.
                                if (leido.GetType() == typeof(byte))
                                {
                                    byte tdato = datos[ponleido++];
                                    leido = tdato;
                                }
                                else if (leido.GetType() == typeof(ushort))
                                {
                                    ushort tdato = datos[ponleido++];
                                    tdato |= (ushort)(datos[ponleido++] << 8);
                                    leido = tdato;
                                }
                                else if (leido.GetType() == typeof(uint) || leido.GetType() == typeof(int))
                                {
                                    uint tdato = datos[ponleido++];
                                    tdato |= (uint)(datos[ponleido++] << 8);
                                    tdato |= (uint)(datos[ponleido++] << 16);
                                    tdato |= (uint)(datos[ponleido++] << 24);
                                    // An int item reuses the 4-byte read; its bits are kept as
                                    // they are when cast from uint.
                                    leido = leido is int ? (object)(int)tdato : tdato;
                                }
                                else if (leido.GetType().IsEnum)
                                {
                                    int tdato = datos[ponleido++];
                                    if (leido.GetType().GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(EnumEnUnByteAttribute)) == null)
                                    {
                                        tdato |= datos[ponleido++] << 8;
                                    }
                                    // Enum.ToObject turns the raw number back into a value of the
                                    // list's enum type.
                                    leido = Enum.ToObject(leido.GetType(), tdato);
                                }
                            }
                            tlista.Add(leido);
                        }
                        pi.SetValue(elemento, lista, null);
                    }
                }
            }
            // Callers that read one message directly can ignore this value. List parsing relies on
            // it.
            return ponleido;
        }
    }

    #endregion
}
