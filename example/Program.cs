using System;
using System.Collections.Generic;
using System.Linq;
using Protocolo;

namespace Ejemplo
{
    /// <summary>
    /// One end of an in-memory line, in the part of the program that drives the modem. What it
    /// transmits is queued and handed to the other end once the call returns; then its own
    /// OnFinBuffer is called, as when a transmit buffer drains.
    /// </summary>
    class Extremo : IFSK
    {
        public readonly Protocolo.ProtocoloTerminal Enlace = new Protocolo.ProtocoloTerminal();
        public Extremo Otro;
        public Queue<Action> Cola;

        public void ActivarFSK(bool activar) { }
        public void TransmitirSilencio(int duracion) { }
        public void TransmitirDTMF(char tono, int duracion)
        {
            Cola.Enqueue(() => Otro.Enlace.OnDtmf(tono, duracion));
        }
        public void TransmitirFSK(byte[] datos)
        {
            Cola.Enqueue(() =>
            {
                foreach (byte b in datos)
                {
                    Otro.Enlace.OnFSK(b);
                }
                Enlace.OnFinBuffer();
            });
        }
        public void OnTxFinalizada() { }
        public void OnErrorEnvio() { Console.WriteLine("Error de envío"); }

        // The terminal answers from what the request carried.
        public Respuesta OnComandoRecibido(Peticion peticion)
        {
            if (peticion is PeticionLeerTeleprog leer)
            {
                return new RespuestaLeerTeleprog(leer.Parametros.Select(p => new LeerTeleprog
                {
                    Parametro = p,
                    Valor = p == ParametroTeleprog.CIU ? 1234u : 1u,
                    Resultado = ResultadoTeleprogramacionVal.TELEPROG_CORRECTA
                }).ToList());
            }
            return new RespuestaNumPruebas(3);
        }

        // The centre prints what it receives.
        public void OnRespuestaRecibida(Respuesta respuesta)
        {
            if (respuesta is RespuestaLeerTeleprog leida)
            {
                foreach (LeerTeleprog p in leida.Parametros)
                {
                    Console.WriteLine("=> {0} = {1} ({2})", p.Parametro, p.Valor, p.Resultado);
                }
            }
            else if (respuesta is RespuestaNumPruebas num)
            {
                Console.WriteLine("=> Pruebas en el terminal: {0}", num.NumPruebas);
            }
        }
    }

    class Program
    {
        static void Main()
        {
            Queue<Action> cola = new Queue<Action>();
            Extremo centro = new Extremo { Cola = cola };
            Extremo terminal = new Extremo { Cola = cola, Otro = centro };
            centro.Otro = terminal;
            foreach (Extremo e in new[] { centro, terminal })
            {
                e.Enlace.Iniciar(e);
                e.Enlace.Reset();
            }

            centro.Enlace.EnviarPeticion(new PeticionNumPruebas());
            while (cola.Count > 0) cola.Dequeue()();

            centro.Enlace.EnviarPeticion(new PeticionLeerTeleprog(new List<ParametroTeleprog> { ParametroTeleprog.CIU, ParametroTeleprog.MODO_ONLINE }));
            while (cola.Count > 0) cola.Dequeue()();
        }
    }
}
