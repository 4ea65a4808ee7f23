/*
 * Defines the PETICION_EJECUTAR_ACCIONES request, a list of DestinoAccion entries, and a response
 * that carries only its type code.
 */
using System.Collections.Generic;
using static Protocolo.Mensaje;

namespace Protocolo
{
    public class PeticionEjecutarAcciones : Peticion
    {
        [CampoProtocolo()]
        public List<DestinoAccion> Acciones { get; set; }

        public PeticionEjecutarAcciones() : base((byte)TipoPeticionTCP.PETICION_EJECUTAR_ACCIONES)
        {
        }

        /// <summary>
        /// Stores the caller's list itself, so later changes to that list show up in Acciones.
        /// </summary>
        public PeticionEjecutarAcciones(List<DestinoAccion> acciones) : this()
        {
            this.Acciones = acciones;
        }        
    }

    public class RespuestaEjecutarAcciones : Respuesta
    {
        public RespuestaEjecutarAcciones() : base((ushort)TipoRespuesta.RespuestaEjecutarAcciones)
        {
        }        
    }
}
