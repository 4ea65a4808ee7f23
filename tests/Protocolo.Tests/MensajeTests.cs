/*
 * Checks the byte layout of message payloads, where reading Datos builds the bytes and setting
 * Datos parses them back. The tests also cover the helper classes that derive values from raw
 * bytes. Multi-byte fields are expected little-endian, fixed-size fields come back padded with
 * zeros, and GetVersionFW finds a version only after its marker.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Protocolo.Tests
{
    public class MensajeTests
    {
        [Fact]
        public void DatosEscribeLosCamposEnLittleEndianYLosLeeDeVuelta()
        {
            Evento evento = new Evento { Fecha = new DateTime(1970, 1, 1, 0, 1, 0), Origen = Origen.GAS, Flags = FlagsEvento.LLAMADA, DatosEvento = new byte[] { 0xAA } };
            RespuestaCausa causa = new RespuestaCausa(0x01020304, FlagsRespuesta.AUDIO | FlagsRespuesta.ATENCION_VACIO, new DateTime(1970, 1, 2), new List<Evento> { evento });

            // Datos is computed from the constructor arguments. Setting it on an empty
            // RespuestaCausa below must give back the same fields.
            byte[] datos = causa.Datos;

            // The first four bytes are 0x01020304 written low byte first.
            Assert.Equal(new byte[] {
                0x04, 0x03, 0x02, 0x01, 0, 0, 0, 0, 0, 0, 0, 0, 0x01, 0x40, 0x80, 0x51, 0x01, 0x00,
                1, 0x3C, 0, 0, 0, 9, 4, 0xAA, 0, 0, 0, 0, 0, 0, 0 }, datos);
            RespuestaCausa leida = new RespuestaCausa { Datos = datos };
            Assert.Equal(causa.Flags, leida.Flags);
            Assert.Equal(causa.FechaTerminal, leida.FechaTerminal);
            Evento e = Assert.Single(leida.Eventos);
            Assert.Equal(new object[] { evento.Fecha, Origen.GAS, FlagsEvento.LLAMADA }, new object[] { e.Fecha, e.Origen, e.Flags });
            // The event data was one byte long but reads back as eight, padded with zeros.
            Assert.Equal(new byte[] { 0xAA, 0, 0, 0, 0, 0, 0, 0 }, e.DatosEvento);
            // With version argument 0x0300, the address gains 0x00100000, as the overlay cases
            // below show. 0x2000 is therefore written as 00 20 10 00, followed by the byte count 2
            // and the data.
            Assert.Equal(new byte[] { 0x00, 0x20, 0x10, 0x00, 2, 7, 8 }, new PeticionEscribirFirmware(0x2000, new List<byte> { 7, 8 }, 0x0300).Datos);

            // The text value is exactly 40 bytes; the test only checks that a list of one entry
            // survives build and parse with its result intact.
            LeerTeleprogTexto texto = new LeerTeleprogTexto { Valor = new byte[40], Resultado = ResultadoTeleprogramacionVal.TELEPROG_CORRECTA };
            RespuestaLeerTeleprogTexto textos = new RespuestaLeerTeleprogTexto { Datos = new RespuestaLeerTeleprogTexto(new List<LeerTeleprogTexto> { texto }).Datos };
            Assert.Equal(ResultadoTeleprogramacionVal.TELEPROG_CORRECTA, Assert.Single(textos.Parametros).Resultado);
        }

        [Fact]
        public void AyudasDeLosMensajes()
        {
            // The 0x00100000 offset is added at version 0x0300 but not at 0x02FF.
            Assert.Equal(0x0400u, new PeticionEscribirOverlay(0x0400, new List<byte>(), 0x02FF).Direccion);
            Assert.Equal(0x00100400u, new PeticionEscribirOverlay(0x0400, new List<byte>(), 0x0300).Direccion);

            PeticionPonerEnHora hora = new PeticionPonerEnHora(new DateTime(2024, 3, 10, 8, 5, 9));
            Assert.Equal(new byte[] { 0xB5, 0x69, 0xED, 0x65, 10, 0x73, 0xE8, 0x07, 8, 5, 9 }, hora.Datos);

            // The code is taken little-endian from the first four bytes, and the flags come from a
            // later byte.
            OrigenUCR ucr = new OrigenUCR(new byte[] { 0x78, 0x56, 0x34, 0x45, 5, 1, 2, 3 });
            Assert.Equal(0x45345678u, ucr.Codigo);
            Assert.True(ucr.EsSensorCama);
            Assert.Equal(FlagsUCR.BATERIABAJA, ucr.Flags);
            // BytesCodigo is the inverse, writing the code low byte first.
            Assert.Equal(new byte[] { 0x78, 0x56, 0x34, 0x12 }, new OrigenUCR(0x12345678, 0, 0).BytesCodigo);
            // Card codes are read big-endian from five bytes, so 01 02 03 04 05 gives
            // 0x0102030405.
            Assert.Equal(0x0102030405ul, new OrigenTarjeta(new byte[] { 1, 2, 3, 4, 5 }).Codigo);
            OrigenActividad actividad = new OrigenActividad(new byte[] { 0, 0, 0, 1, 9, 2 });
            // The activity code is the first five bytes read big-endian, 0x0000000109, and the
            // sixth byte, 2, selects SALIDA.
            Assert.Equal(0x109ul, actividad.Codigo);
            Assert.Equal(TipoActividad.SALIDA, actividad.Actividad);

            byte[] eco = new RespuestaTest7(new byte[] { 0x30, 0x40 }).Datos7;
            // The echo array is always 253 bytes long, whatever length of input it is given.
            Assert.Equal(253, eco.Length);
            Assert.Equal(new byte[] { 0x50, 0xC0, 0 }, eco[..3]);
        }

        [Fact]
        public void GetVersionFWLeeLaVersionTrasLaMarcaYDaCeroSinElla()
        {
            byte[] firmware = new byte[0x1000];
            firmware[256] = 0x00;
            firmware[257] = 0x0E;
            "NEX2"u8.ToArray().CopyTo(firmware, 0x200);
            firmware[0x204] = 0x34;
            firmware[0x205] = 0x12;
            Peticion peticion = new PeticionNumPruebas();

            Assert.Equal(0x1234, peticion.GetVersionFW(firmware));
            // Changing one marker byte makes the lookup give 0, even though the version bytes are
            // still there.
            firmware[0x203] = (byte)'X';
            Assert.Equal(0, peticion.GetVersionFW(firmware));
        }
    }
}
