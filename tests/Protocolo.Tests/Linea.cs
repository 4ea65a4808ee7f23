using System;
using System.Collections.Generic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Protocolo.Tests
{
    /// <summary>
    /// One end of an in-memory line, playing the modem program's part: it implements IFSK for its
    /// ProtocoloTerminal and hands what it transmits to the other end.
    /// </summary>
    public class Extremo : IFSK
    {
        public readonly ProtocoloTerminal Protocolo = new ProtocoloTerminal();
        public Extremo Otro;
        public Queue<Action> Cola;
        public bool Eth;
        public Func<Peticion, Respuesta> Responder = p => null;
        /// <summary>Changes a frame on its way out; null drops it.</summary>
        public Func<byte[], byte[]> Alterar = d => d;
        public List<byte[]> Tramas = new List<byte[]>();
        public List<Peticion> Peticiones = new List<Peticion>();
        public List<Respuesta> Respuestas = new List<Respuesta>();
        public int Errores, Finalizadas;
        public bool FSK;

        public void ActivarFSK(bool activar) { FSK = activar; }
        public void TransmitirSilencio(int duracion) { }

        /// <summary>
        /// Delivers the bytes after the caller's call returns, then tells this end that its buffer
        /// has drained.
        /// </summary>
        public void TransmitirFSK(byte[] datos)
        {
            Tramas.Add(datos);
            Entregar(Alterar(datos));
        }

        /// <summary>Puts bytes on the line towards the other end, as if this end sent them.</summary>
        public void Entregar(byte[] linea)
        {
            Cola.Enqueue(() =>
            {
                for (int i = 0; linea != null && i < linea.Length; i++)
                {
                    if (Eth)
                        Otro.Protocolo.OnEth(linea[i], i, i == linea.Length - 1);
                    else
                        Otro.Protocolo.OnFSK(linea[i]);
                }
                Protocolo.OnFinBuffer();
            });
        }

        public void TransmitirDTMF(char tono, int duracion)
        {
            Cola.Enqueue(() => Otro.Protocolo.OnDtmf(tono, duracion));
        }

        public void OnTxFinalizada() { Finalizadas++; }
        public void OnErrorEnvio() { Errores++; }
        public Respuesta OnComandoRecibido(Peticion peticion)
        {
            Peticiones.Add(peticion);
            return Responder(peticion);
        }
        public void OnRespuestaRecibida(Respuesta respuesta) { Respuestas.Add(respuesta); }
    }

    /// <summary>A centre and a terminal joined by the line.</summary>
    public class Linea
    {
        public readonly Extremo Centro = new Extremo();
        public readonly Extremo Terminal = new Extremo();

        public Linea(bool eth = false)
        {
            Queue<Action> cola = new Queue<Action>();
            foreach (Extremo e in new[] { Centro, Terminal })
            {
                e.Cola = cola;
                e.Eth = eth;
                e.Otro = e == Centro ? Terminal : Centro;
                e.Protocolo.Iniciar(e);
                e.Protocolo.Reset();
                e.Protocolo.EscaparMensaje = !eth;
            }
        }

        /// <summary>Runs the line until nothing is left to deliver.</summary>
        public void Vaciar()
        {
            while (Centro.Cola.Count > 0)
            {
                Centro.Cola.Dequeue()();
            }
        }
    }
}
