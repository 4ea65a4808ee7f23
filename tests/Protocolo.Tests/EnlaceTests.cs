/*
 * Exercises the framed link protocol end to end through Linea, which joins a centre side and a
 * terminal side. Centro.Protocolo sends requests, Vaciar moves pending frames across until none
 * remain, and Terminal.Responder builds each answer. Each side records the frames it sends in
 * Tramas, and its Alterar function decides what actually reaches the other side: a corrupted copy,
 * or null to drop the frame. Through these the tests cover byte escaping, CRC NACKs and the retry
 * limit, timeout resends, duplicate requests, unknown commands, session control and header
 * generation.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Protocolo.Tests
{
    public class EnlaceTests
    {
        /// <summary>
        /// These are the frame start, end and escape bytes, repeated here so the tests can place
        /// them inside payloads and check how they are escaped.
        /// </summary>
        const byte START = 0xE0, FIN = 0xE7, ESCAPE = 0xD0;

        static ushort ComandoDe(byte[] trama)
        {
            // The command code is read little-endian from bytes 3 and 4 of a raw frame. For a NACK
            // this gives 0xFFFF.
            return (ushort)(trama[3] | (trama[4] << 8));
        }

        /// <summary>A copy of the frame with its CRC byte, the one before FIN, changed.</summary>
        static byte[] ConCrcErroneo(byte[] trama)
        {
            // The frame is cloned so the copy recorded in Tramas stays intact. The byte before FIN
            // then has its lowest bit flipped.
            byte[] mal = (byte[])trama.Clone();
            mal[mal.Length - 2] ^= 1;
            return mal;
        }

        class PeticionPrueba : Peticion
        {
            /// <summary>
            /// 0xFE matches no request code, so the receiver has no class for it and must fall back
            /// to PeticionDesconocida.
            /// </summary>
            public PeticionPrueba() : base(0xFE) { }
        }

        [Fact]
        public void PeticionEnviadaLlegaYVuelveRespondida()
        {
            Linea l = new Linea();
            l.Terminal.Responder = p => new RespuestaNumPruebas(7);

            l.Centro.Protocolo.EnviarPeticion(new PeticionNumPruebas());
            l.Vaciar();

            Assert.IsType<PeticionNumPruebas>(Assert.Single(l.Terminal.Peticiones));
            Assert.Equal(7, Assert.IsType<RespuestaNumPruebas>(Assert.Single(l.Centro.Respuestas)).NumPruebas);
            // The terminal counts one completed exchange.
            Assert.Equal(1, l.Terminal.Finalizadas);
        }

        [Fact]
        public void ListasDeLaPeticionYDeLaRespuestaLleganDecodificadas()
        {
            Linea l = new Linea();
            // The responder echoes each requested parameter with Valor set to its code times ten.
            // The expected 10000 and 40 therefore follow from UCR_X and MODO_ONLINE being 1000 and
            // 4.
            l.Terminal.Responder = p => new RespuestaLeerTeleprog(((PeticionLeerTeleprog)p).Parametros
                .Select(x => new LeerTeleprog { Parametro = x, Valor = (uint)x * 10, Resultado = ResultadoTeleprogramacionVal.TELEPROG_CORRECTA }).ToList());

            l.Centro.Protocolo.EnviarPeticion(new PeticionLeerTeleprog(new List<ParametroTeleprog> { ParametroTeleprog.UCR_X, ParametroTeleprog.MODO_ONLINE }));
            l.Vaciar();

            Assert.Equal(new[] { ParametroTeleprog.UCR_X, ParametroTeleprog.MODO_ONLINE }, ((PeticionLeerTeleprog)l.Terminal.Peticiones[0]).Parametros);
            List<LeerTeleprog> leidos = ((RespuestaLeerTeleprog)l.Centro.Respuestas[0]).Parametros;
            Assert.Equal(new uint[] { 10000, 40 }, leidos.Select(x => x.Valor));
            Assert.All(leidos, x => Assert.Equal(ResultadoTeleprogramacionVal.TELEPROG_CORRECTA, x.Resultado));

            l.Terminal.Responder = p => new RespuestaLeerTeleprogExtra(new List<LeerTeleprogExtra>());
            // The extended read carries raw ushort ids, including one above 0xFF, to check that
            // both bytes of each id are kept. It is the second request, so it is found at
            // Peticiones[1].
            l.Centro.Protocolo.EnviarPeticion(new PeticionLeerTeleprogExtra(new List<ushort> { 0x1234, 7 }));
            l.Vaciar();
            Assert.Equal(new ushort[] { 0x1234, 7 }, ((PeticionLeerTeleprogExtra)l.Terminal.Peticiones[1]).Parametros);
        }

        [Fact]
        public void BytesDeControlSeEscapanYLleganIntactos()
        {
            Linea l = new Linea();
            l.Terminal.Responder = p => new RespuestaTest7(((PeticionTest7)p).Datos7.Take(3).ToArray());

            l.Centro.Protocolo.EnviarPeticion(new PeticionTest7(new byte[] { START, FIN, ESCAPE }));
            l.Vaciar();

            byte[] trama = l.Centro.Tramas[0];
            // Between the first and last byte of the frame there is no START or FIN, even though
            // the payload contained both, so they were escaped on the serial path.
            Assert.DoesNotContain(trama.Skip(1).Take(trama.Length - 2), b => b == START || b == FIN);
            Assert.Equal(new byte[] { START, FIN, ESCAPE }, ((PeticionTest7)l.Terminal.Peticiones[0]).Datos7.Take(3));
            // RespuestaTest7 does not store its argument verbatim, so the response carries these
            // fixed transformed bytes rather than the echo.
            Assert.Equal(new byte[] { 0x20, 0x51, 0xB0, 0 }, ((RespuestaTest7)l.Centro.Respuestas[0]).Datos7.Take(4));
        }

        [Fact]
        public void EthernetEnviaSinEscaparYRecibePorOnEth()
        {
            // With eth set, frames skip byte escaping, so START can appear inside the terminal's
            // response frame. The value 0xE0 still arrives as NumPruebas.
            Linea l = new Linea(eth: true);
            l.Terminal.Responder = p => new RespuestaNumPruebas(START);

            l.Centro.Protocolo.EnviarPeticion(new PeticionNumPruebas());
            l.Vaciar();

            Assert.Contains(START, l.Terminal.Tramas[0].Skip(1));
            Assert.Equal(START, ((RespuestaNumPruebas)Assert.Single(l.Centro.Respuestas)).NumPruebas);
        }

        [Fact]
        public void TramaConCrcErroneoSeNackeaYElReenvioSeResponde()
        {
            Linea l = new Linea();
            l.Terminal.Responder = p => new RespuestaNumPruebas(1);
            // Alterar replaces itself after its first use, so only the first request frame is
            // corrupted.
            l.Centro.Alterar = d => { l.Centro.Alterar = x => x; return ConCrcErroneo(d); };

            l.Centro.Protocolo.EnviarPeticion(new PeticionNumPruebas());
            l.Vaciar();

            // The terminal's first frame is a NACK, with command 0xFFFF. The centre then resends,
            // so the request goes out twice but is delivered and answered once.
            Assert.Equal(0xFFFF, ComandoDe(l.Terminal.Tramas[0]));
            // The cast to byte compares the 16-bit command with request code 8.
            Assert.Equal(2, l.Centro.Tramas.Count(t => ComandoDe(t) == (byte)TipoPeticionTCP.PETICION_NUM_PRUEBAS));
            Assert.Single(l.Terminal.Peticiones);
            Assert.Single(l.Centro.Respuestas);
        }

        [Fact]
        public void MaxRepsNacksTerminanEnErrorEnvio()
        {
            Linea l = new Linea();
            // Every frame is corrupted. Four frames are sent, the first plus three resends, then
            // the centre reports one send error, and no request ever reaches the terminal.
            l.Centro.Alterar = ConCrcErroneo;

            l.Centro.Protocolo.EnviarPeticion(new PeticionNumPruebas());
            l.Vaciar();

            Assert.Equal(4, l.Centro.Tramas.Count);
            Assert.Equal(1, l.Centro.Errores);
            Assert.Empty(l.Terminal.Peticiones);
        }

        [Fact]
        public void ActualizarPeriodicoReenviaTrasElTimeoutQueModoLentoAlarga()
        {
            Linea l = new Linea();
            l.Terminal.Responder = p => new RespuestaNumPruebas(1);
            l.Centro.Protocolo.ModoLento = true;
            // The first request frame is dropped, and the only way to recover is a timeout resend.
            l.Centro.Alterar = d => { l.Centro.Alterar = x => x; return null; };

            l.Centro.Protocolo.EnviarPeticion(new PeticionNumPruebas());
            l.Vaciar();
            // After 700 ms in slow mode, ActualizarPeriodico must not resend yet. Resends come
            // from calls to ActualizarPeriodico, not from Vaciar.
            Thread.Sleep(700);
            l.Centro.Protocolo.ActualizarPeriodico();
            Assert.Single(l.Centro.Tramas);

            // By about 1200 ms the slow-mode timeout has passed, so this call resends and the
            // request is answered once.
            Thread.Sleep(500);
            l.Centro.Protocolo.ActualizarPeriodico();
            l.Vaciar();
            Assert.Equal(2, l.Centro.Tramas.Count(t => ComandoDe(t) == (byte)TipoPeticionTCP.PETICION_NUM_PRUEBAS));
            Assert.Single(l.Centro.Respuestas);
        }

        [Fact]
        public void PeticionRepetidaReenviaLaRespuestaSinAckYSeIgnoraTrasElAck()
        {
            Linea l = new Linea();
            l.Terminal.Responder = p => new RespuestaNumPruebas(1);
            l.Centro.Protocolo.EnviarPeticion(new PeticionNumPruebas());
            l.Vaciar();

            // The terminal's answer to the second request is dropped once, so the centre never
            // receives it.
            l.Terminal.Alterar = d => { l.Terminal.Alterar = x => x; return null; };
            l.Centro.Protocolo.EnviarPeticion(new PeticionNumPruebas());
            l.Vaciar();
            byte[] repetida = l.Centro.Tramas.Last();
            Assert.Single(l.Centro.Respuestas);

            // Delivering the same request frame again makes the terminal resend its stored answer
            // without running Responder again: Peticiones stays at 2 and one more frame is sent.
            l.Centro.Entregar(repetida);
            l.Vaciar();
            Assert.Equal(3, l.Terminal.Tramas.Count);
            Assert.Equal(2, l.Centro.Respuestas.Count);
            Assert.Equal(2, l.Terminal.Finalizadas);

            // Once the exchange has been completed, the same frame is ignored: no new frame and no
            // new request.
            l.Centro.Entregar(repetida);
            l.Vaciar();
            Assert.Equal(3, l.Terminal.Tramas.Count);
            Assert.Equal(2, l.Terminal.Peticiones.Count);
        }

        [Fact]
        public void ComandoDesconocidoLlegaComoPeticionDesconocida()
        {
            Linea l = new Linea();

            l.Centro.Protocolo.EnviarPeticion(new PeticionPrueba());
            l.Vaciar();

            Assert.IsType<PeticionDesconocida>(Assert.Single(l.Terminal.Peticiones));

            // No answer ever comes to the unknown request, so the centre has to leave the waiting
            // state before its next request can be sent and answered.
            l.Centro.Protocolo.SalirEsperandoRespuesta();
            l.Terminal.Responder = p => new RespuestaNumPruebas(1);
            l.Centro.Protocolo.EnviarPeticion(new PeticionNumPruebas());
            l.Vaciar();
            Assert.Single(l.Centro.Respuestas);
        }

        [Fact]
        public void SesionSeAbreYCierraConDtmfYSalirEsperandoRespuestaDescartaLaRespuesta()
        {
            Linea l = new Linea();
            // Opening and closing the session switch the terminal's FSK flag.
            l.Centro.Protocolo.IniciarTransmision();
            l.Vaciar();
            Assert.True(l.Terminal.FSK);
            l.Centro.Protocolo.FinalizarTransmision();
            l.Vaciar();
            Assert.False(l.Terminal.FSK);

            l.Terminal.Responder = p => new RespuestaNumPruebas(1);
            l.Centro.Protocolo.EnviarPeticion(new PeticionNumPruebas());
            // Leaving the wait right after sending makes the centre discard the answer. The
            // terminal still handles the request and finishes the exchange.
            l.Centro.Protocolo.SalirEsperandoRespuesta();
            l.Vaciar();
            Assert.Single(l.Terminal.Peticiones);
            Assert.Empty(l.Centro.Respuestas);
            Assert.Equal(1, l.Terminal.Finalizadas);
        }

        [Fact]
        public void CrearClasesFWEscribeUnaLineaPorPeticionYRespuesta()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            string antes = Directory.GetCurrentDirectory();
            new Linea();
            try
            {
                // CrearClasesFW writes comandos.h to the current directory. The test therefore
                // switches to a temporary directory and restores the previous one in finally, even
                // if generation throws.
                Directory.SetCurrentDirectory(dir);
                new ProtocoloTerminal().CrearClasesFW();
            }
            finally
            {
                Directory.SetCurrentDirectory(antes);
            }

            string[] h = File.ReadAllLines(Path.Combine(dir, "comandos.h"));
            // Requests are written with their bare code and responses with 0x8000 added, and MNS
            // responses follow the same rule.
            Assert.Contains("\t\tPETICIONNUMPRUEBAS = 0x0008,", h);
            Assert.Contains("\t\tRESPUESTANUMPRUEBAS = 0x8008,", h);
            Assert.Contains("\t\tRESPUESTACONSULTAACCIONTARJETA = 0x8040,", h);
            // Every concrete Mensaje subclass needs exactly one code line, named after its class
            // in uppercase. A new message class without a code, or with a repeated one, fails
            // here.
            foreach (System.Type t in typeof(Mensaje).Assembly.GetTypes().Where(x => x.IsSubclassOf(typeof(Mensaje)) && !x.IsAbstract))
            {
                Assert.Single(h, x => x.StartsWith("\t\t" + t.Name.ToUpper() + " = 0x"));
            }
            Assert.Contains("\t__packed struct Mensaje", h);
            // The header also maps each code to the size of its packed payload struct.
            Assert.Contains("\t\t{PETICIONNUMPRUEBAS,sizeof(Mensaje::_Datos::_Peticion::_PeticionNumPruebas)},", h);
        }
    }
}
