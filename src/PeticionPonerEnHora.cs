using System;
using static Protocolo.Mensaje;

namespace Protocolo
{
    /// <summary>
    /// Sets the terminal clock. The date is sent both as a DateTime and split into byte fields.
    /// </summary>
    public class PeticionPonerEnHora : Peticion
    {
        [CampoProtocolo()]
        public DateTime Hora { get; private set; }

            // Estas propiedades ya están en la fecha y están suministradas en esta clase para facilitar su envío
            [CampoProtocolo()]
            public byte Dia { get; private set; }            
            [CampoProtocolo()]
            public byte Mes { get; private set; }
            [CampoProtocolo()]
            public ushort Anyo { get; private set; }
            [CampoProtocolo()]
            public byte H { get; private set; }
            [CampoProtocolo()]
            public byte M { get; private set; }
            [CampoProtocolo()]
            public byte S { get; private set; }

        public PeticionPonerEnHora() : base((byte)TipoPeticionTCP.PETICION_PONER_EN_HORA)
        {                        
        }

        /// <summary>
        /// Splits the date into the byte fields the terminal expects, with the weekday packed into
        /// Mes.
        /// </summary>
        public PeticionPonerEnHora(DateTime hora) : this()
        {
            // Para el dia de la semana 1 es lunes y 7 es domingo. En DateTime .net el primer difa es domingo y representado como 0, el ultimo dia es sabado y es el 6
            // En el protocolo tenemos Lun = 1, Mar = 2, Mie = 3, Jue = 4, Vie = 5, Sab = 6 y Dom = 7, por eso añadimos el casting

            int day = (int)hora.DayOfWeek;
            // Sunday is 0 in .NET but 7 in the protocol; Monday to Saturday already match as 1 to
            // 6.
            if (day == 0) day = 7;

            this.Hora = hora;
            this.Dia = (byte)hora.Day;
            // The low nibble holds the month (1-12) and the high nibble the weekday. Example: a
            // Wednesday in March gives 3 | (3 << 4) = 0x33.
            this.Mes = (byte)(hora.Month | ((day) << 4));
            // The full year is kept in 16 bits, not reduced to two digits.
            this.Anyo = (ushort)hora.Year;
            this.H = (byte)hora.Hour;
            this.M = (byte)hora.Minute;
            this.S = (byte)hora.Second;
        }        
    }

    public class RespuestaPonerEnHora : Respuesta
    {
        public RespuestaPonerEnHora() : base((ushort)TipoRespuesta.RespuestaPonerEnHora)
        {
        }
    }
}
