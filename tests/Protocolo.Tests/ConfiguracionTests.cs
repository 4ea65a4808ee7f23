/*
 * Checks the reflection-based configuration serializer. Serializar turns a configuration's
 * properties into ParConfig pairs, each an integer IDParametro with a string Valor, and
 * Deserializar writes such pairs back into an existing object. The round-trip tests share
 * IdaYVuelta, which serializes, reads the pairs into a fresh object and compares by re-serializing
 * it. Other tests pin the exact wire values: list slots and their padding, signed fixed-point
 * floats, range errors, name and id lookups, and the count and content of the embedded resource
 * texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;
using static Protocolo.Configuracion;

namespace Protocolo.Tests
{
    public class ConfiguracionTests
    {
        /// <summary>
        /// Serializes cfg, reads the pairs into vacia and checks that every pair comes back.
        /// </summary>
        static T IdaYVuelta<T>(T cfg, T vacia) where T : Configuracion
        {
            // ToDictionary throws on a repeated IDParametro, so every round trip also fails if two
            // properties of a configuration share an id.
            List<ParConfig> lista = Serializar(cfg);
            Dictionary<int, string> pares = lista.ToDictionary(p => p.IDParametro, p => p.Valor);
            // Deserializar fills vacia in place, and a second Serializar of vacia gives the values
            // actually stored. If an original id is missing after reading, leidos[p.Key] throws.
            // The comparison only runs from the original pairs to the read ones, so extra pairs
            // produced on reading go unchecked.
            Deserializar(lista, vacia);
            Dictionary<int, string> leidos = Serializar(vacia).ToDictionary(p => p.IDParametro, p => p.Valor);
            Assert.All(pares, p => Assert.Equal(p.Value, leidos[p.Key]));
            return vacia;
        }

        [Fact]
        public void FenbeniaSobreviveSerializarYDeserializarConSusPerifericos()
        {
            ConfiguracionFenbenia cfg = new ConfiguracionFenbenia
            {
                ModoOnline = false, VolumenMicrofono = 40, TelefonoVoz = "0034912345678", UmbralDeteccionTP = 500,
                PolaridadE2 = ConfiguracionFenbenia.ConfigEntrada.CAMBIO, TemperaturaMaxima = 30.5f,
                UCRs = new List<uint> { 0x45000001, 7 },
                DispAcciones = new List<ConfiguracionFenbenia.AccionEntrada> { ConfiguracionFenbenia.AccionEntrada.MEDICO },
            };
            // The two peripherals use different configuration classes, so reading must rebuild the
            // right subclass for each slot, not just copy its fields.
            ConfiguracionFenbenia.Periferico.ConfiguracionRFID rfid = new ConfiguracionFenbenia.Periferico.ConfiguracionRFID { ControlPresencia = true, ControlAccesos = false };
            ConfiguracionFenbenia.Periferico.Configuracion4Entradas2Salidas entradas = new ConfiguracionFenbenia.Periferico.Configuracion4Entradas2Salidas();
            // These changes are made inside nested per-input objects, which checks that elements
            // of the peripheral's own lists survive the trip as well.
            entradas.Entradas[1].Accion = ConfiguracionFenbenia.AccionEntrada.SALIDA;
            entradas.Entradas[3].TiempoFiltrado = 9;
            cfg.Perifericos.Add(new ConfiguracionFenbenia.Periferico { NumSerie = 0x01000010, Configuracion = rfid });
            cfg.Perifericos.Add(new ConfiguracionFenbenia.Periferico { NumSerie = 0x02000020, Configuracion = entradas });

            ConfiguracionFenbenia leida = IdaYVuelta(cfg, new ConfiguracionFenbenia());

            Assert.False(leida.ModoOnline);
            Assert.Equal(30.5f, leida.TemperaturaMaxima);
            // Only the first two UCRs are compared because the read list can be longer than the
            // one written. The Sentel test shows lists coming back padded with zeros.
            Assert.Equal(cfg.UCRs, leida.UCRs.Take(2));
            // Two peripherals were added, but the configuration reads back with 16 entries; the
            // test fixes that count. Only the first two slots hold the configurations checked
            // below.
            Assert.Equal(16, leida.Perifericos.Count);
            Assert.True(Assert.IsType<ConfiguracionFenbenia.Periferico.ConfiguracionRFID>(leida.Perifericos[0].Configuracion).ControlPresencia);
            ConfiguracionFenbenia.Periferico.Configuracion4Entradas2Salidas e = Assert.IsType<ConfiguracionFenbenia.Periferico.Configuracion4Entradas2Salidas>(leida.Perifericos[1].Configuracion);
            Assert.Equal(ConfiguracionFenbenia.AccionEntrada.SALIDA, e.Entradas[1].Accion);
            Assert.Equal(9, e.Entradas[3].TiempoFiltrado);
        }

        [Fact]
        public void PorteroSobreviveSerializarYDeserializarConSusPerifericos()
        {
            ConfiguracionPortero cfg = new ConfiguracionPortero
            {
                TelefonoDia = "600111222", CodigoLuz = "5", Comandos1Digito = true, TiempoApertura = 8,
                ModoCamara = ConfiguracionPortero.ModoCam.SIEMPRE, VolumenAltavoz = ConfiguracionPortero.Volumen.NIVEL_6,
            };
            // ModuloLuz is set to 254 and Salidas[2] is changed, so bytes near the top of their
            // range and an element of a nested list both have to round-trip.
            ConfiguracionPortero.Periferico.ConfiguracionPortero placa = new ConfiguracionPortero.Periferico.ConfiguracionPortero { ModuloApertura = 3, SalidaApertura = 2, ModuloLuz = 254 };
            placa.Salidas[2].TiempoActivo = 7;
            ConfiguracionPortero.Periferico.ConfiguracionTecladoNX9450 teclado = new ConfiguracionPortero.Periferico.ConfiguracionTecladoNX9450 { ModuloLector = 4, AccesoPin = true, ModuloApertura = 1, SalidaApertura = 3 };
            cfg.Perifericos.Add(new ConfiguracionPortero.Periferico { NumSerie = 0x12000001, Configuracion = placa });
            cfg.Perifericos.Add(new ConfiguracionPortero.Periferico { NumSerie = 0x0C000002, Configuracion = teclado });
            cfg.Perifericos.Add(new ConfiguracionPortero.Periferico { NumSerie = 0x01000003, Configuracion = new ConfiguracionPortero.Periferico.ConfiguracionRFID { ControlAccesos = false } });
            cfg.Perifericos.Add(new ConfiguracionPortero.Periferico { NumSerie = 0x04000004, Configuracion = new ConfiguracionPortero.Periferico.ConfiguracionRFIDIO { ControlAccesos = false } });

            ConfiguracionPortero leida = IdaYVuelta(cfg, new ConfiguracionPortero());

            Assert.Equal("5", leida.CodigoLuz);
            Assert.Equal(ConfiguracionPortero.ModoCam.SIEMPRE, leida.ModoCamara);
            ConfiguracionPortero.Periferico.ConfiguracionPortero p = Assert.IsType<ConfiguracionPortero.Periferico.ConfiguracionPortero>(leida.Perifericos[0].Configuracion);
            // Expected values are cast to byte because the comparison is on boxed objects, and a
            // boxed int 3 does not equal a boxed byte 3. Without the casts this assert would fail
            // even with correct data.
            Assert.Equal(new object[] { (byte)3, (byte)2, (byte)254, (byte)7 }, new object[] { p.ModuloApertura, p.SalidaApertura, p.ModuloLuz, p.Salidas[2].TiempoActivo });
            ConfiguracionPortero.Periferico.ConfiguracionTecladoNX9450 t = Assert.IsType<ConfiguracionPortero.Periferico.ConfiguracionTecladoNX9450>(leida.Perifericos[1].Configuracion);
            Assert.Equal(new object[] { (byte)4, true, (byte)1, (byte)3 }, new object[] { t.ModuloLector, t.AccesoPin, t.ModuloApertura, t.SalidaApertura });
        }

        [Fact]
        public void SentelSobreviveSerializarYDeserializarYSusListasEmpiezanEnIdMasUnoRellenasANumElementos()
        {
            ConfiguracionSentel cfg = new ConfiguracionSentel { CIU = 77, TelefonoVoz = "112", TeleprogManual = "A1", UCRs = new List<uint> { 5, 6 } };

            // The pairs are kept so the test can check their exact ids and strings, not only that
            // they round-trip.
            List<ParConfig> pares = Serializar(cfg);
            ConfiguracionSentel leida = IdaYVuelta(cfg, new ConfiguracionSentel());

            // Ids 2 to 9 hold the eight UCR slots: the two values given, then six "0" pads. The
            // list is therefore always written at its full length, starting one id after the
            // list's own.
            Assert.Equal(new[] { "5", "6", "0", "0", "0", "0", "0", "0" }, Enumerable.Range(2, 8).Select(id => pares.Single(p => p.IDParametro == id).Valor));
            // The list property itself produces no pair; only its elements do.
            Assert.DoesNotContain(pares, p => p.IDParametro == 1);
            // TelefonoVoz lands at id 10, right after the eight list slots.
            Assert.Equal("112", pares.Single(p => p.IDParametro == 10).Valor);
            // The padding survives reading: the list comes back with all eight entries, zeros
            // included.
            Assert.Equal(new uint[] { 5, 6, 0, 0, 0, 0, 0, 0 }, leida.UCRs);

            // This overload appends to a caller-supplied list and accepts a plain class that does
            // not derive from Configuracion. Its nested class-typed property is walked so that id
            // 41 is serialized inside id 40.
            List<ParConfig> anidados = new List<ParConfig>();
            // The initializer Dentro = { Valor = 9 } sets Valor on the Anidada instance the
            // property already holds. That only works because Dentro is created by default; a null
            // Dentro would throw here.
            Serializar(new ConAnidada { Dentro = { Valor = 9 } }, ref anidados);
            ConAnidada anidada = new ConAnidada();
            Deserializar(anidados, anidada);
            Assert.Equal(9u, anidada.Dentro.Valor);
        }

        public class Anidada { [IDParametro(41)] public uint Valor { get; set; } }
        public class ConAnidada { [IDParametro(40)] public Anidada Dentro { get; set; } = new Anidada(); }

        [Fact]
        public void FlotanteViajaEnComaFijaConSigno()
        {
            // Floats are sent as signed fixed point with eight fractional bits. For example, 2.25
            // × 256 = 576. For -1.5, the value -384 is written as its unsigned 32-bit form:
            // 4294967296 − 384 = 4294966912.
            ConfiguracionFenbenia cfg = new ConfiguracionFenbenia { Calibracion = -1.5f, TemperaturaMinima = 2.25f };

            List<ParConfig> pares = Serializar(cfg);
            ConfiguracionFenbenia leida = new ConfiguracionFenbenia();
            Deserializar(pares, leida);

            Assert.Equal("4294966912", pares.Single(p => p.IDParametro == 72).Valor);
            Assert.Equal("576", pares.Single(p => p.IDParametro == 70).Valor);
            Assert.Equal(-1.5f, leida.Calibracion);
            Assert.Equal(2.25f, leida.TemperaturaMinima);
        }

        [Fact]
        public void ValorPorEncimaDeSuMaximoLanza()
        {
            // 101 is above this property's allowed maximum. The check happens when Serializar
            // runs, not when the property is set, and ParamName carries the property's name.
            ConfiguracionFenbenia cfg = new ConfiguracionFenbenia { LuzLedAlarma_Dia = 101 };

            ArgumentOutOfRangeException e = Assert.Throws<ArgumentOutOfRangeException>(() => Serializar(cfg));
            Assert.Equal("LuzLedAlarma_Dia", e.ParamName);
        }

        [Fact]
        public void NombresYNumerosDeParametro()
        {
            // NombrePorParametro returns null for an unknown id, and ParametroPorNombre returns -1
            // for an unknown name. It also returns -1 for Perifericos, a property that exists but
            // has no parameter id.
            ConfiguracionPortero cfg = new ConfiguracionPortero();

            Assert.Equal("TelefonoDatos", NombrePorParametro(cfg, 27));
            Assert.Null(NombrePorParametro(cfg, 999));
            Assert.Equal(27, ParametroPorNombre(cfg, "TelefonoDatos"));
            Assert.Equal(-1, ParametroPorNombre(cfg, "NoExiste"));
            Assert.Equal(-1, ParametroPorNombre(cfg, "Perifericos"));
        }

        [Fact]
        public void CadaTextoDeRecursosGestorClaseSeLeeDelRecursoIncrustado()
        {
            // Collects every public static string property of RecursosGestorClase via reflection.
            // Each getter is expected to read its text from the embedded resource.
            PropertyInfo[] textos = typeof(global::ProtocoloTerminal.RecursosGestorClase).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string)).ToArray();

            // The count is fixed at 346, so adding or removing a text means updating this number.
            Assert.Equal(346, textos.Length);
            // Passing p.Name as the message means a failure names the blank text.
            Assert.All(textos, p => Assert.False(string.IsNullOrWhiteSpace((string)p.GetValue(null)), p.Name));
            // The two sample values check content, not just presence: an accented letter and a
            // comma decimal separator must come through unchanged.
            Assert.Equal("Telefonía", global::ProtocoloTerminal.RecursosGestorClase.Categoria_40Telefonia);
            Assert.Equal("22,5 V", global::ProtocoloTerminal.RecursosGestorClase.TipoUmbralLinea__22_5V);
        }
    }
}
