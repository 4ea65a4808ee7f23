/*
 * Holds one device's settings as typed properties. Each property sits over a private field whose
 * initializer is its default value. Each is tagged with Configuracion attributes that carry a
 * parameter number, limits and version markers, plus System.ComponentModel attributes for display
 * in a property grid. The nested Periferico type turns a list of attached peripherals into
 * ParConfig pairs (parameter number, decimal string) and back. For slot pos it writes the serial
 * number at 1300+pos and packed words at 1320+pos and 1340+pos, picking a nested configuration
 * class from the serial number's top byte. Reading clears the target list and rebuilds exactly 16
 * slots, so list index i always matches slot i+1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace Protocolo
{
	/// <summary>
	/// Every property here is a plain get/set with no checks in the setter. A Max attribute records
	/// an upper bound beside the property, but assigning a larger value still stores it. The
	/// numeric prefixes on the Category names ("11General", "12Entradas", "30Alarmas",
	/// "40Telefonia", "50Dispositivos") make an alphabetical sort of categories follow those
	/// numbers.
	/// </summary>
	public class ConfiguracionFenbenia:Configuracion
	{
		/// <summary>
		/// Defaults to true. Parameter 4 sits among the low-numbered general parameters (1 to 14)
		/// that carry no Version attribute.
		/// </summary>
		private bool _ModoOnline = true;
        [System.ComponentModel.Category("30Alarmas")]
		[Configuracion.IDParametro(4)]
		public bool ModoOnline 
		{
			get { return _ModoOnline; }
			set { _ModoOnline = value; }
		}

		private bool _DetectarDialtone = true;
        /// <summary>
        /// This is the only property that carries MaxVersion rather than Version. Both use the same
        /// numeric scale as the other version markers in this class, which run from 262 to 273.
        /// </summary>
        [Configuracion.MaxVersion(264)]
        [System.ComponentModel.Category("40Telefonia")]
		[Configuracion.IDParametro(2)]
		public bool DetectarDialtone 
		{
			get { return _DetectarDialtone; }
			set { _DetectarDialtone = value; }
		}

		/// <summary>
		/// The backing field is a byte, so it could hold up to 255. Max(100) records the tighter
		/// bound of 100. The Dia/Noche pairs share a default (25 here), except VolumenSonidos,
		/// whose day default is 30 and night default is 20. Day values use low parameter numbers
		/// (6, 7, 9). Night values use 31 to 33, next to the night window's start and end hours at
		/// 34 and 35.
		/// </summary>
		private byte _LuzLedAlarma_Dia = 25;
        [System.ComponentModel.Category("11General")]
		[Configuracion.IDParametro(6), Configuracion.Max(100)]
		public byte LuzLedAlarma_Dia 
		{
			get { return _LuzLedAlarma_Dia; }
			set { _LuzLedAlarma_Dia = value; }
		}
		private byte _LuzLedAlarma_Noche = 25;
        [System.ComponentModel.Category("11General")]
		[Configuracion.IDParametro(31), Configuracion.Max(100)]
		public byte LuzLedAlarma_Noche 
		{
			get { return _LuzLedAlarma_Noche; }
			set { _LuzLedAlarma_Noche = value; }
		}
		
		/// <summary>
		/// Defaults to true, like DetectarDialtone. The two telephony flags take parameter numbers
		/// 3 and 2, just below ModoOnline's 4.
		/// </summary>
		private bool _MarcacionSilenciosa = true;
        [System.ComponentModel.Category("40Telefonia")]
		[Configuracion.IDParametro(3)]
		public bool MarcacionSilenciosa 
		{
			get { return _MarcacionSilenciosa; }
			set { _MarcacionSilenciosa = value; }
		}
		
		private byte _VolumenAltavoz_Dia = 60;
        [System.ComponentModel.Category("11General")]
		[Configuracion.IDParametro(7), Configuracion.Max(100)]
		public byte VolumenAltavoz_Dia 
		{
			get { return _VolumenAltavoz_Dia; }
			set { _VolumenAltavoz_Dia = value; }
		}
		private byte _VolumenAltavoz_Noche = 60;
        [System.ComponentModel.Category("11General")]
		[Configuracion.IDParametro(32), Configuracion.Max(100)]
		public byte VolumenAltavoz_Noche 
		{
			get { return _VolumenAltavoz_Noche; }
			set { _VolumenAltavoz_Noche = value; }
		}
		
		/// <summary>
		/// The microphone has no Dia/Noche split, unlike the LED and speaker levels. It defaults to
		/// the top of its 0 to 100 range.
		/// </summary>
		private byte _VolumenMicrofono = 100;
        [System.ComponentModel.Category("11General")]
		[Configuracion.IDParametro(8), Configuracion.Max(100)]
		public byte VolumenMicrofono 
		{
			get { return _VolumenMicrofono; }
			set { _VolumenMicrofono = value; }
		}
		
		private byte _VolumenSonidos_Dia = 30;
        [System.ComponentModel.Category("11General")]
		[Configuracion.IDParametro(9), Configuracion.Max(100)]
		public byte VolumenSonidos_Dia 
		{
			get { return _VolumenSonidos_Dia; }
			set { _VolumenSonidos_Dia = value; }
		}
		private byte _VolumenSonidos_Noche = 20;
        [System.ComponentModel.Category("11General")]
		[Configuracion.IDParametro(33), Configuracion.Max(100)]
		public byte VolumenSonidos_Noche 
		{
			get { return _VolumenSonidos_Noche; }
			set { _VolumenSonidos_Noche = value; }
		}
		
		/// <summary>
		/// A byte with no Max attribute, so any value from 0 to 255 is accepted. It defaults to 1.
		/// </summary>
		private byte _SegundosPrealarma = 1;
        [System.ComponentModel.Category("30Alarmas")]
		[Configuracion.IDParametro(5)]
		public byte SegundosPrealarma 
		{
			get { return _SegundosPrealarma; }
			set { _SegundosPrealarma = value; }
		}
		
		/// <summary>
		/// Defaults to 2 and shares the "30Alarmas" category. Compare MinutosRedisparoAceptada, a
		/// uint at parameter 53 that defaults to 10.
		/// </summary>
		private byte _MinutosRedisparo = 2;
        [System.ComponentModel.Category("30Alarmas")]
		[Configuracion.IDParametro(12)]
		public byte MinutosRedisparo 
		{
			get { return _MinutosRedisparo; }
			set { _MinutosRedisparo = value; }
		}
		
		private byte _NumReintentos = 5;
        [System.ComponentModel.Category("30Alarmas")]
		[Configuracion.IDParametro(14)]
		public byte NumReintentos 
		{
			get { return _NumReintentos; }
			set { _NumReintentos = value; }
		}
		
		/// <summary>
		/// The only telephony flag in this first block that defaults to false.
		/// </summary>
		private bool _SumarEventoLlamada = false;
        [System.ComponentModel.Category("40Telefonia")]
		[Configuracion.IDParametro(13)]
		public bool SumarEventoLlamada 
		{
			get { return _SumarEventoLlamada; }
			set { _SumarEventoLlamada = value; }
		}
		
		/// <summary>
		/// The three string-valued settings use parameter numbers 2001 to 2003, far above the
		/// numeric ones. The default texts are ordinary initializers and can be replaced through
		/// the setter with any string, including null.
		/// </summary>
		private string _TelefonoVoz="890";
        [System.ComponentModel.Category("40Telefonia")]
		[Configuracion.IDParametro(2002)]
		public string TelefonoVoz 
		{
			get { return _TelefonoVoz; }
			set { _TelefonoVoz = value; }
		}
		
		private string _TelefonoDatos="899";
        [System.ComponentModel.Category("40Telefonia")]
		[Configuracion.IDParametro(2001)]
		public string TelefonoDatos 
		{
			get { return _TelefonoDatos; }
			set { _TelefonoDatos = value; }
		}
		
		/// <summary>
		/// Marked Avanzada as well as IDParametro(2003). Several attributes can be combined in one
		/// bracket, as done here.
		/// </summary>
		private string _CallIDTeleprog = "TELEPROG";
        [System.ComponentModel.Category("40Telefonia")]
		[Configuracion.IDParametro(2003),Configuracion.Avanzada]
		public string CallIDTeleprog 
		{
			get { return _CallIDTeleprog; }
			set { _CallIDTeleprog = value; }
		}
		
		/// <summary>
		/// The log settings use parameter numbers that are not adjacent: 10 for this one, then 29
		/// and 30 for the retry interval and retry count. Their defaults are 2 minutes, 10 minutes
		/// and 2 tries.
		/// </summary>
		private byte _MinutosDescargaLog = 2;
        [System.ComponentModel.Category("30Alarmas")]
		[Configuracion.IDParametro(10)]
		public byte MinutosDescargaLog 
		{
			get { return _MinutosDescargaLog; }
			set { _MinutosDescargaLog = value; }
		}
		
		private byte _MinutosReintentoDescargaLog = 10;
        [System.ComponentModel.Category("30Alarmas")]
		[Configuracion.IDParametro(29)]
		public byte MinutosReintentoDescargaLog 
		{
			get { return _MinutosReintentoDescargaLog; }
			set { _MinutosReintentoDescargaLog = value; }
		}
		
		private byte _NumReintentosDescargaLog = 2;
        [System.ComponentModel.Category("30Alarmas")]
		[Configuracion.IDParametro(30)]
		public byte NumReintentosDescargaLog 
		{
			get { return _NumReintentosDescargaLog; }
			set { _NumReintentosDescargaLog = value; }
		}
		
		/// <summary>
		/// Defaults to 8 and has no Max attribute. Any byte value from 0 to 255 can be stored.
		/// </summary>
		private byte _HorasAutochk = 8;
        [System.ComponentModel.Category("30Alarmas")]
		[Configuracion.IDParametro(11)]
		public byte HorasAutochk 
		{
			get { return _HorasAutochk; }
			set { _HorasAutochk = value; }
		}
		
		/// <summary>
		/// Start 21:00 and end 9:00 by default, so the default night window crosses midnight: the
		/// start hour is greater than the end hour. Hours (parameters 34 and 35, Max 23) and
		/// minutes (parameters 90 and 91, Max 59) are stored as separate bytes.
		/// </summary>
		private byte _HoraInicioNoche = 21;
        [System.ComponentModel.Category("11General")]
		[Configuracion.IDParametro(34), Configuracion.Max(23)]
		public byte HoraInicioNoche 
		{
			get { return _HoraInicioNoche; }
			set { _HoraInicioNoche = value; }
		}
        /// <summary>
        /// Minute counterpart of HoraInicioNoche. It defaults to 0, giving a default start of
        /// 21:00.
        /// </summary>
        private byte _MinutoInicioNoche = 0;
        [System.ComponentModel.Category("11General")]
        [Configuracion.IDParametro(90), Configuracion.Max(59)]
        public byte MinutoInicioNoche
        {
            get { return _MinutoInicioNoche; }
            set { _MinutoInicioNoche = value; }
        }
		private byte _HoraFinNoche = 9;
        [System.ComponentModel.Category("11General")]
		[Configuracion.IDParametro(35), Configuracion.Max(23)]
		public byte HoraFinNoche 
		{
			get { return _HoraFinNoche; }
			set { _HoraFinNoche = value; }
		}
        /// <summary>
        /// Minute counterpart of HoraFinNoche. It defaults to 0, giving a default end of 9:00.
        /// </summary>
        private byte _MinutoFinNoche = 0;
        [System.ComponentModel.Category("11General")]
        [Configuracion.IDParametro(91), Configuracion.Max(59)]
        public byte MinutoFinNoche
        {
            get { return _MinutoFinNoche; }
            set { _MinutoFinNoche = value; }
        }
		
		/// <summary>
		/// The members are numbered consecutively from 0, so DURACION_700 is 7. DuracionTonos casts
		/// that member to byte to express its Max bound.
		/// </summary>
		public enum DuracionDTMF:int
		{
			DURACION_70=0,
			DURACION_100,
			DURACION_200,
			DURACION_300,
			DURACION_400,
			DURACION_500,
			DURACION_600,
			DURACION_700
		}
		/// <summary>
		/// The default DURACION_100 has numeric value 1.
		/// </summary>
		DuracionDTMF _DuracionTonos = DuracionDTMF.DURACION_100;
        [System.ComponentModel.Category("40Telefonia"), Configuracion.Max((byte)DuracionDTMF.DURACION_700), Configuracion.Avanzada]
		[Configuracion.IDParametro(28)]
		public DuracionDTMF DuracionTonos
		{
			get { return _DuracionTonos; }
			set { _DuracionTonos = value; }
		}
		
		/// <summary>
		/// The values are 0 to 3, which fit in two bits. The peripheral words store this value in
		/// the high nibble of an input byte. ConfiguracionRFIDIO reads back only those two bits.
		/// </summary>
		public enum ConfigEntrada:int
		{
			NORMAL=0,
			INVERSA,
			CAMBIO,
			DESACTIVADA
		}
		/// <summary>
		/// ALARMA through MEDICO are numbered 0 to 12 in sequence. SALIDA jumps to 15, leaving 13
		/// and 14 unnamed. Peripheral words store an action in four bits (o &amp; 0xF), and every
		/// member fits there because 15 is the largest four-bit value.
		/// </summary>
		public enum AccionEntrada:int
		{
			ALARMA=0,
			CPMOV,
			NINGUNA,
			ALARMANOCHE,
			ALARMANOAUDIO,
			ALARMANOAUDIONOCHE,
			NOTIFICAR,
			ALARMARANGO,
            ALARMANOAUDIORANGO,
            ATENDER,
            BANYO,
            MONITOR,
            MEDICO,
            SALIDA=15,
		}
		
		#region PRINCIPAL
		/// <summary>
		/// Every input defaults to INVERSA wiring and the ALARMA action. Each input has a polarity,
		/// an action and a filtering byte. For P1, P2 and E1 to E4, polarities use parameters 15 to
		/// 20 and actions use 21 to 26. Filtering uses 57 to 62 in the order E1 to E4, then P1 and
		/// P2, and all filtering properties are marked Version(262).
		/// </summary>
		ConfigEntrada _PolaridadP1 = ConfigEntrada.INVERSA;
        [System.ComponentModel.Category("12Entradas")]
		[Configuracion.IDParametro(15)]
		[Configuracion.PorTerminal]
		public ConfigEntrada PolaridadP1
		{
			get { return _PolaridadP1; }
			set { _PolaridadP1 = value; }
		}
		AccionEntrada _AccionP1 = AccionEntrada.ALARMA;
        [System.ComponentModel.Category("12Entradas")]
		[Configuracion.IDParametro(21)]
		[Configuracion.PorTerminal]
		public AccionEntrada AccionP1
		{
			get { return _AccionP1; }
			set { _AccionP1 = value; }
		}
        /// <summary>
        /// Filtering defaults to 0. Peripheral inputs carry the same kind of byte in their
        /// TiempoFiltrado property.
        /// </summary>
        private byte _FiltradoP1 = 0;
        [System.ComponentModel.Category("12Entradas")]
        [Configuracion.Version(262)]
        [Configuracion.IDParametro(61)]
        [Configuracion.PorTerminal]
        public byte FiltradoP1
        {
            get { return _FiltradoP1; }
            set { _FiltradoP1 = value; }
        }
		ConfigEntrada _PolaridadP2 = ConfigEntrada.INVERSA;
        [System.ComponentModel.Category("12Entradas")]
		[Configuracion.IDParametro(16)]
		[Configuracion.PorTerminal]
		public ConfigEntrada PolaridadP2
		{
			get { return _PolaridadP2; }
			set { _PolaridadP2 = value; }
		}
		AccionEntrada _AccionP2 = AccionEntrada.ALARMA;
        [System.ComponentModel.Category("12Entradas")]
		[Configuracion.IDParametro(22)]
		[Configuracion.PorTerminal]
		public AccionEntrada AccionP2
		{
			get { return _AccionP2; }
			set { _AccionP2 = value; }
		}
        private byte _FiltradoP2 = 0;
        [System.ComponentModel.Category("12Entradas")]
        [Configuracion.Version(262)]
        [Configuracion.IDParametro(62)]
        [Configuracion.PorTerminal]
        public byte FiltradoP2
        {
            get { return _FiltradoP2; }
            set { _FiltradoP2 = value; }
        }
		/// <summary>
		/// First of the E inputs. E1 to E4 repeat the P1/P2 pattern, with consecutive parameter
		/// numbers in each of the three blocks.
		/// </summary>
		ConfigEntrada _PolaridadE1 = ConfigEntrada.INVERSA;
        [System.ComponentModel.Category("12Entradas")]
		[Configuracion.IDParametro(17)]
		[Configuracion.PorTerminal]
		public ConfigEntrada PolaridadE1
		{
			get { return _PolaridadE1; }
			set { _PolaridadE1 = value; }
		}
		AccionEntrada _AccionE1 = AccionEntrada.ALARMA;
        [System.ComponentModel.Category("12Entradas")]
		[Configuracion.IDParametro(23)]
		[Configuracion.PorTerminal]
		public AccionEntrada AccionE1
		{
			get { return _AccionE1; }
			set { _AccionE1 = value; }
		}
        private byte _FiltradoE1 = 0;
        [System.ComponentModel.Category("12Entradas")]
        [Configuracion.Version(262)]
        [Configuracion.IDParametro(57)]
        [Configuracion.PorTerminal]
        public byte FiltradoE1
        {
            get { return _FiltradoE1; }
            set { _FiltradoE1 = value; }
        }
		ConfigEntrada _PolaridadE2 = ConfigEntrada.INVERSA;
        [System.ComponentModel.Category("12Entradas")]
		[Configuracion.IDParametro(18)]
		[Configuracion.PorTerminal]
		public ConfigEntrada PolaridadE2
		{
			get { return _PolaridadE2; }
			set { _PolaridadE2 = value; }
		}
		AccionEntrada _AccionE2 = AccionEntrada.ALARMA;
        [System.ComponentModel.Category("12Entradas")]
		[Configuracion.IDParametro(24)]
		[Configuracion.PorTerminal]
		public AccionEntrada AccionE2
		{
			get { return _AccionE2; }
			set { _AccionE2 = value; }
		}
        private byte _FiltradoE2 = 0;
        [System.ComponentModel.Category("12Entradas")]
        [Configuracion.Version(262)]
        [Configuracion.IDParametro(58)]
        [Configuracion.PorTerminal]
        public byte FiltradoE2
        {
            get { return _FiltradoE2; }
            set { _FiltradoE2 = value; }
        }
		ConfigEntrada _PolaridadE3 = ConfigEntrada.INVERSA;
        [System.ComponentModel.Category("12Entradas")]
		[Configuracion.IDParametro(19)]
		[Configuracion.PorTerminal]
		public ConfigEntrada PolaridadE3
		{
			get { return _PolaridadE3; }
			set { _PolaridadE3 = value; }
		}
		AccionEntrada _AccionE3 = AccionEntrada.ALARMA;
        [System.ComponentModel.Category("12Entradas")]
		[Configuracion.IDParametro(25)]
		[Configuracion.PorTerminal]
		public AccionEntrada AccionE3
		{
			get { return _AccionE3; }
			set { _AccionE3 = value; }
		}
        private byte _FiltradoE3 = 0;
        [System.ComponentModel.Category("12Entradas")]
        [Configuracion.Version(262)]
        [Configuracion.IDParametro(59)]
        [Configuracion.PorTerminal]
        public byte FiltradoE3
        {
            get { return _FiltradoE3; }
            set { _FiltradoE3 = value; }
        }
		ConfigEntrada _PolaridadE4 = ConfigEntrada.INVERSA;
        [System.ComponentModel.Category("12Entradas")]
		[Configuracion.IDParametro(20)]
		[Configuracion.PorTerminal]
		public ConfigEntrada PolaridadE4
		{
			get { return _PolaridadE4; }
			set { _PolaridadE4 = value; }
		}
		AccionEntrada _AccionE4 = AccionEntrada.ALARMA;
        [System.ComponentModel.Category("12Entradas")]
		[Configuracion.IDParametro(26)]
		[Configuracion.PorTerminal]
		public AccionEntrada AccionE4
		{
			get { return _AccionE4; }
			set { _AccionE4 = value; }
		}
        private byte _FiltradoE4 = 0;
        [System.ComponentModel.Category("12Entradas")]
        [Configuracion.Version(262)]
        [Configuracion.IDParametro(60)]
        [Configuracion.PorTerminal]
        public byte FiltradoE4
        {
            get { return _FiltradoE4; }
            set { _FiltradoE4 = value; }
        }
		/// <summary>
		/// Defaults to 0, unlike the other hour counters here, which default to 8 and 24.
		/// </summary>
		byte _HorasCPM = 0;
        [System.ComponentModel.Category("30Alarmas")]
		[Configuracion.IDParametro(27)]
		public byte HorasCPM
		{
			get { return _HorasCPM; }
			set { _HorasCPM = value; }
		}
		
		/// <summary>
		/// Defaults to 5. No Max attribute is set, so the full byte range is accepted.
		/// </summary>
		private byte _MinutosMaxConversacion = 5;
        [System.ComponentModel.Category("30Alarmas")]
		[Configuracion.IDParametro(40)]
		public byte MinutosMaxConversacion
		{
			get { return _MinutosMaxConversacion; }
			set { _MinutosMaxConversacion = value; }
		}
		/// <summary>
		/// Defaults to false, while the neighbouring AbrirAccesoNoHoraCfg defaults to true. The two
		/// are independent flags with parameters 41 and 42.
		/// </summary>
		private bool _AbrirAccesoNoDatosCA = false;
        [System.ComponentModel.Category("11General")]
		[Configuracion.IDParametro(41)]
		public bool AbrirAccesoNoDatosCA
		{
			get { return _AbrirAccesoNoDatosCA; }
			set { _AbrirAccesoNoDatosCA = value; }
		}
		private bool _AbrirAccesoNoHoraCfg = true;
        [System.ComponentModel.Category("11General")]
		[Configuracion.IDParametro(42)]
		public bool AbrirAccesoNoHoraCfg
		{
			get { return _AbrirAccesoNoHoraCfg; }
			set { _AbrirAccesoNoHoraCfg = value; }
		}
		private bool _NotificarAccesoOnline = false;
        [System.ComponentModel.Category("11General"), Configuracion.Avanzada]
		[Configuracion.IDParametro(43)]
		public bool NotificarAccesoOnline
		{
			get { return _NotificarAccesoOnline; }
			set { _NotificarAccesoOnline = value; }
		}
		private bool _ColgarLlamadaConBoton = false;
        [System.ComponentModel.Category("40Telefonia")]
		[Configuracion.IDParametro(44)]
		public bool ColgarLlamadaConBoton
		{
			get { return _ColgarLlamadaConBoton; }
			set { _ColgarLlamadaConBoton = value; }
		}
        /// <summary>
        /// Marked Version(263), between the 262 of the filtering inputs and the 265 block further
        /// down. Its parameter number 63 follows the filtering block 57 to 62.
        /// </summary>
        private bool _ColgarLlamadaTarjeta = false;
        [System.ComponentModel.Category("30Alarmas")]
        [Configuracion.Version(263)]
        [Configuracion.IDParametro(63)]
        public bool ColgarLlamadaTarjeta
        {
            get { return _ColgarLlamadaTarjeta; }
            set { _ColgarLlamadaTarjeta = value; }
        }
		private bool _PasarManosLibresATelefono = true;
        [System.ComponentModel.Category("40Telefonia")]
		[Configuracion.IDParametro(45)]
		public bool PasarManosLibresATelefono
		{
			get { return _PasarManosLibresATelefono; }
			set { _PasarManosLibresATelefono = value; }
		}
		private bool _DesactivarInterruptorEncendido = false;
        [System.ComponentModel.Category("11General"), Configuracion.Avanzada]
		[Configuracion.IDParametro(46)]
		public bool DesactivarInterruptorEncendido
		{
			get { return _DesactivarInterruptorEncendido; }
			set { _DesactivarInterruptorEncendido = value; }
		}
		private bool _RequerirTarjetaFinalizar = false;
        [System.ComponentModel.Category("30Alarmas")]
		[Configuracion.IDParametro(47)]
		public bool RequerirTarjetaFinalizar
		{
			get { return _RequerirTarjetaFinalizar; }
			set { _RequerirTarjetaFinalizar = value; }
		}
		/// <summary>
		/// The default 768 and the bound 1023 both exceed a byte, which is why this setting uses
		/// uint rather than byte.
		/// </summary>
		private uint _UmbralDeteccionTP = 768;
        [System.ComponentModel.Category("40Telefonia"), Configuracion.Max(1023), Configuracion.Avanzada]
		[Configuracion.IDParametro(48)]
		public uint UmbralDeteccionTP
		{
			get { return _UmbralDeteccionTP; }
			set { _UmbralDeteccionTP = value; }
		}
		private bool _PermitirDescolgarEntrantes = true;
        [System.ComponentModel.Category("40Telefonia")]
		[Configuracion.IDParametro(49)]
		public bool PermitirDescolgarEntrantes
		{
			get { return _PermitirDescolgarEntrantes; }
			set { _PermitirDescolgarEntrantes = value; }
		}
		/// <summary>
		/// A uint bounded by Max(15). It defaults to 0.
		/// </summary>
		private uint _AutoDescolgarEntrantes = 0;
        [System.ComponentModel.Category("40Telefonia"), Configuracion.Max(15)]
		[Configuracion.IDParametro(50)]
		public uint AutoDescolgarEntrantes
		{
			get { return _AutoDescolgarEntrantes; }
			set { _AutoDescolgarEntrantes = value; }
		}
		private bool _RingSilencioso = false;
        [System.ComponentModel.Category("40Telefonia")]
		[Configuracion.IDParametro(51)]
		public bool RingSilencioso
		{
			get { return _RingSilencioso; }
			set { _RingSilencioso = value; }
		}
		private bool _AutodescolgarSilencio = false;
        [System.ComponentModel.Category("40Telefonia")]
		[Configuracion.IDParametro(52)]
		public bool AutodescolgarSilencio
		{
			get { return _AutodescolgarSilencio; }
			set { _AutodescolgarSilencio = value; }
		}
		/// <summary>
		/// Unlike most minute settings here, this one is a uint. It defaults to 10.
		/// </summary>
		private uint _MinutosRedisparoAceptada = 10;
        [System.ComponentModel.Category("30Alarmas"), Configuracion.Version(262)]
		[Configuracion.IDParametro(53)]
		public uint MinutosRedisparoAceptada
		{
			get { return _MinutosRedisparoAceptada; }
			set { _MinutosRedisparoAceptada = value; }
		}
		/// <summary>
		/// Parameter 82 belongs with the E7/E8 block (polarity 78/79, action 80/81, filtering
		/// 82/83), even though this property is placed in the PRINCIPAL region. Regions have no
		/// effect on compiled code.
		/// </summary>
		private byte _FiltradoE7=0;
		[Configuracion.Version(272)]
        [System.ComponentModel.Category("12Entradas")]
		[Configuracion.IDParametro(82)]
		[Configuracion.PorTerminal]
		public byte FiltradoE7
		{
			get { return _FiltradoE7; }
			set { _FiltradoE7 = value; }
		}
		/// <summary>
		/// The values are single bits 1, 2 and 4, and ACCESOS_Y_PRESENCIA is 2 | 4 = 6. These bit
		/// values match the AtenderAlarmas, ControlAccesos and ControlPresencia bits that
		/// ConfiguracionRFID packs. The enum has no Flags attribute, so a combination such as 3 has
		/// no member name.
		/// </summary>
		public enum AccionTarjetero
		{
			ATENDER=1,
			ACCESOS=2,
			PRESENCIA=4,
			ACCESOS_Y_PRESENCIA=6
		}
		/// <summary>
		/// Defaults to ATENDER (1).
		/// </summary>
		private AccionTarjetero _AccionTarjeteroInterno = AccionTarjetero.ATENDER;
        [System.ComponentModel.Category("11General"), Configuracion.Avanzada]
		[Configuracion.Version(272)]
		[Configuracion.IDParametro(75)]
		public AccionTarjetero AccionTarjeteroInterno
		{
			get { return _AccionTarjeteroInterno; }
			set { _AccionTarjeteroInterno = value; }
		}
		
		#endregion PRINCIPAL
		
		#region ENTRADAS
		/// <summary>
		/// E7 and E8 use the same three-property pattern as the earlier inputs, with parameters 78
		/// to 83.
		/// </summary>
		ConfigEntrada _PolaridadE7 = ConfigEntrada.INVERSA;
        [System.ComponentModel.Category("12Entradas")]
		[Configuracion.IDParametro(78)]
		[Configuracion.PorTerminal]
		public ConfigEntrada PolaridadE7
		{
			get { return _PolaridadE7; }
			set { _PolaridadE7 = value; }
		}
		AccionEntrada _AccionE7 = AccionEntrada.ALARMA;
        [System.ComponentModel.Category("12Entradas"), Configuracion.Version(272)]
		[Configuracion.IDParametro(80)]
		[Configuracion.PorTerminal]
		public AccionEntrada AccionE7
		{
			get { return _AccionE7; }
			set { _AccionE7 = value; }
		}
		ConfigEntrada _PolaridadE8 = ConfigEntrada.INVERSA;
        [System.ComponentModel.Category("12Entradas"), Configuracion.Version(272)]
		[Configuracion.IDParametro(79)]
		[Configuracion.PorTerminal]
		public ConfigEntrada PolaridadE8
		{
			get { return _PolaridadE8; }
			set { _PolaridadE8 = value; }
		}
		AccionEntrada _AccionE8 = AccionEntrada.ALARMA;
        [System.ComponentModel.Category("12Entradas"), Configuracion.Version(272)]
		[Configuracion.IDParametro(81)]
		[Configuracion.PorTerminal]
		public AccionEntrada AccionE8
		{
			get { return _AccionE8; }
			set { _AccionE8 = value; }
		}
		private byte _FiltradoE8=0;
        [System.ComponentModel.Category("12Entradas")]
		[Configuracion.Version(272)]
		[Configuracion.IDParametro(83)]
		[Configuracion.PorTerminal]
		public byte FiltradoE8
		{
			get { return _FiltradoE8; }
			set { _FiltradoE8 = value; }
		}
		#endregion ENTRADAS
		
		/// <summary>
		/// ReadOnly(true) stops editing in a property grid. Code can still assign through the
		/// public setter. Defaults to 0.
		/// </summary>
		private uint _CIU = 0;
        [System.ComponentModel.Category("11General"), ReadOnly(true)]
		[Configuracion.IDParametro(1)]
		[Configuracion.PorTerminal]
		public uint CIU
		{
			get { return _CIU; }
			set { _CIU = value; }
		}
		
		/// <summary>
		/// Max(1) limits the byte to 0 or 1, and the default is 1.
		/// </summary>
		private byte _ModoUCR=1;
        [System.ComponentModel.Category("11General"), Configuracion.Max(1), Configuracion.Avanzada]
		[Configuracion.IDParametro(39)]
		[Configuracion.PorTerminal]
		public byte ModoUCR
		{
			get { return _ModoUCR; }
			set { _ModoUCR = value; }
		}
		/// <summary>
		/// Defaults to true. Parameters 36 to 39 (GuardarLogEnFlash, HorasAlarmaUCR,
		/// TelefonoParalelo, ModoUCR) appear here in reverse of their numeric order.
		/// </summary>
		private bool _TelefonoParalelo = true;
        [System.ComponentModel.Category("40Telefonia")]
		[Configuracion.IDParametro(38)]
		public bool TelefonoParalelo
		{
			get { return _TelefonoParalelo; }
			set { _TelefonoParalelo = value; }
		}
		private byte _HorasAlarmaUCR = 24;
        [System.ComponentModel.Category("30Alarmas")]
		[Configuracion.IDParametro(37)]
		public byte HorasAlarmaUCR
		{
			get { return _HorasAlarmaUCR; }
			set { _HorasAlarmaUCR = value; }
		}
		private bool _GuardarLogEnFlash = true;
        [System.ComponentModel.Category("30Alarmas"), Configuracion.Avanzada]
		[Configuracion.IDParametro(36)]
		public bool GuardarLogEnFlash
		{
			get { return _GuardarLogEnFlash; }
			set { _GuardarLogEnFlash = value; }
		}
		/// <summary>
		/// The list starts empty. NumElementos(8) records a count, but nothing here sizes or pads
		/// the list. The setter replaces the whole list reference.
		/// </summary>
		private List<uint> _UCRs = new List<uint>();
		[Configuracion.IDParametro(1000)]
		[Configuracion.NumElementos(8)]
        [System.ComponentModel.Category("50Dispositivos"), Configuracion.PorTerminal]
		public List<uint> UCRs 
		{
			get { return _UCRs; }
			set { _UCRs = value; }
		}
		
		/// <summary>
		/// Parameters 1100, 1200, 1220 and 1240 each head a list tagged NumElementos(16). These
		/// lists hold raw uint or enum values, unlike Perifericos, which carries structured
		/// configurations.
		/// </summary>
		private List<uint> _DispInalambricos = new List<uint>();
		[Configuracion.IDParametro(1100)]
		[Configuracion.NumElementos(16)]
		[Configuracion.PorTerminal]
        [System.ComponentModel.Category("50Dispositivos")]
		public List<uint> DispInalambricos
		{
			get { return _DispInalambricos; }
			set { _DispInalambricos = value; }
		}

		/// <summary>
		/// Browsable(false) keeps this list out of a property grid even though it has a category.
		/// DispInalambricosFiltrado below does the same.
		/// </summary>
		private List<uint> _DispInalambricosExtraCfg = new List<uint>();
		[Configuracion.IDParametro(1220)]
		[Configuracion.NumElementos(16)]
		[Configuracion.PorTerminal]
		[System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("50Dispositivos")]
		public List<uint> DispInalambricosExtraCfg
		{
			get { return _DispInalambricosExtraCfg; }
			set { _DispInalambricosExtraCfg = value; }
		}

		private List<uint> _DispInalambricosFiltrado = new List<uint>();
		[Configuracion.IDParametro(1240)]
		[Configuracion.NumElementos(16)]
		[Configuracion.PorTerminal]
		[System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("50Dispositivos")]
		public List<uint> DispInalambricosFiltrado
		{
			get { return _DispInalambricosFiltrado; }
			set { _DispInalambricosFiltrado = value; }
		}
		
		/// <summary>
		/// The actions are stored as AccionEntrada values, the same enum as the fixed inputs use.
		/// </summary>
		private List<AccionEntrada> _DispAcciones = new List<AccionEntrada>();
		[Configuracion.IDParametro(1200)]
		[Configuracion.NumElementos(16)]
		[Configuracion.PorTerminal]
        [System.ComponentModel.Category("50Dispositivos")]
		public List<AccionEntrada> DispAcciones
		{
			get { return _DispAcciones; }
			set { _DispAcciones = value; }
		}
		//Bit 24-31 del numero de serie: Tipo de periferico
		//1-RFID
		//2-4ESENTRADAS+2SALIDAS
		private List<Periferico> _Perifericos = new List<Periferico>();
		/// <summary>
		/// Unlike the other lists, this one has no IDParametro. Its parameter numbers come from
		/// Periferico.Serializar and Deserializar (1300+pos, 1320+pos, 1340+pos). Those methods
		/// recognise type codes 3, 4, 5, 7, 8 and 12 in the top byte as well as 1 and 2.
		/// </summary>
		[Configuracion.NumElementos(16)]
		[Configuracion.SerializadorPropio]
		[Configuracion.PorTerminal]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("50Perifericos")]
		public List<Periferico> Perifericos
		{
			get { return _Perifericos; }
			set { _Perifericos = value; }
		}
		
		/// <summary>
		/// Defaults to true. Parameters 55 and 56 continue the Version(262) run that starts at 53.
		/// </summary>
		private bool _UsarDST = true;
		[Configuracion.IDParametro(55), Configuracion.Version(262)]
        [System.ComponentModel.Category("11General")]
		public bool UsarDST
		{
			get { return _UsarDST; }
			set { _UsarDST = value; }
		}
		private bool _DetectarTUTUTU = true;
        [System.ComponentModel.Category("40Telefonia"), Configuracion.Version(262), Configuracion.Avanzada]
		[Configuracion.IDParametro(56)]
		public bool DetectarTUTUTU
		{
			get { return _DetectarTUTUTU; }
			set { _DetectarTUTUTU = value; }
		}
		/// <summary>
		/// Parameter 89 carries no Version attribute, unlike DetectarTUTUTU and
		/// RepetirLlamadaTUTUTU around it.
		/// </summary>
		private bool _TUTUTUPermisivo = false;
        [System.ComponentModel.Category("40Telefonia"), Configuracion.Avanzada]
		[Configuracion.IDParametro(89)]
		public bool TUTUTUPermisivo
		{
			get { return _TUTUTUPermisivo; }
			set { _TUTUTUPermisivo = value; }
		}
		/// <summary>
		/// Parameters 64 to 67 all carry Version(265), although they are declared in a different
		/// order than their numbers.
		/// </summary>
		private bool _RepetirLlamadaTUTUTU = false;
        [System.ComponentModel.Category("40Telefonia"), Configuracion.Version(265), Configuracion.Avanzada]
		[Configuracion.IDParametro(66)]
		public bool RepetirLlamadaTUTUTU
		{
			get { return _RepetirLlamadaTUTUTU; }
			set { _RepetirLlamadaTUTUTU = value; }
		}
		private bool _EnviarAlarmasEnAlarma = false;
        [System.ComponentModel.Category("30Alarmas"), Configuracion.Version(265)]
		[Configuracion.IDParametro(67)]
		public bool EnviarAlarmasEnAlarma
		{
			get { return _EnviarAlarmasEnAlarma; }
			set { _EnviarAlarmasEnAlarma = value; }
		}
		private bool _EnviarNotificacionesCama = false;
        [System.ComponentModel.Category("30Alarmas"), Configuracion.Version(265), Configuracion.Avanzada]
		[Configuracion.IDParametro(65)]
		public bool EnviarNotificacionesCama
		{
			get { return _EnviarNotificacionesCama; }
			set { _EnviarNotificacionesCama = value; }
		}
		private byte _SegundosSilencioRing = 5;
        [System.ComponentModel.Category("40Telefonia"), Configuracion.Version(265), Configuracion.Avanzada]
		[Configuracion.IDParametro(64)]
		public byte SegundosSilencioRing
		{
			get { return _SegundosSilencioRing; }
			set { _SegundosSilencioRing = value; }
		}
		/// <summary>
		/// Defaults to true. Parameter 54 sits in the Version(262) run.
		/// </summary>
		private bool _ColgarCon5 = true;
        [System.ComponentModel.Category("40Telefonia"), Configuracion.Version(262)]
		[Configuracion.IDParametro(54)]
		public bool ColgarCon5
		{
			get { return _ColgarCon5; }
			set { _ColgarCon5 = value; }
		}
		/// <summary>
		/// NINGUNO is 0 and is the default, so the sensor type starts as the zero value of the
		/// enum.
		/// </summary>
		public enum TipoSensorTemp
		{
			NINGUNO,
			INTERNO,
			EXTERNO
		}
		/// <summary>
		/// The property is named SensorTemp while its field is _TipoSensorTemp. Likewise,
		/// AlarmaTemperatura below reads _EnviarAlarmaTemperatura.
		/// </summary>
		private TipoSensorTemp _TipoSensorTemp = TipoSensorTemp.NINGUNO;
        [System.ComponentModel.Category("11General"), Configuracion.Version(267), Configuracion.Avanzada]
		[Configuracion.IDParametro(68)]
		public TipoSensorTemp SensorTemp
		{
			get { return _TipoSensorTemp; }
			set { _TipoSensorTemp = value; }
		}
		private bool _EnviarAlarmaTemperatura = false;
        [System.ComponentModel.Category("11General"), Configuracion.Version(267)]
		[Configuracion.IDParametro(69)]
		public bool AlarmaTemperatura
		{
			get { return _EnviarAlarmaTemperatura; }
			set { _EnviarAlarmaTemperatura = value; }
		}
		/// <summary>
		/// The temperature values are Single (float) tagged BitsPrecision(8). They default to a 5
		/// to 35 range with a calibration of 0. All three, plus the sensor type and alarm flag, are
		/// Version(267) at parameters 68 to 72.
		/// </summary>
		private Single _TemperaturaMinima = 5;
        [System.ComponentModel.Category("11General"), Configuracion.Version(267), Configuracion.BitsPrecision(8)]
		[Configuracion.IDParametro(70)]
		public float TemperaturaMinima
		{
			get { return _TemperaturaMinima; }
			set { _TemperaturaMinima = value; }
		}
		private Single _TemperaturaMaxima = 35;
        [System.ComponentModel.Category("11General"), Configuracion.Version(267), Configuracion.BitsPrecision(8)]
		[Configuracion.IDParametro(71)]
		public float TemperaturaMaxima
		{
			get { return _TemperaturaMaxima; }
			set { _TemperaturaMaxima = value; }
		}
		private Single _Calibracion = 0;
        [System.ComponentModel.Category("11General"), Configuracion.Version(267), Configuracion.BitsPrecision(8), Configuracion.Avanzada]
		[Configuracion.IDParametro(72)]
		public float Calibracion
		{
			get { return _Calibracion; }
			set { _Calibracion = value; }
		}
		/// <summary>
		/// Member names start with an underscore because a C# identifier cannot begin with a digit.
		/// Values follow declaration order, not voltage: _22_5V is 0, _30V is 1 and _15V is 2.
		/// </summary>
		public enum TipoUmbralLinea
		{
			_22_5V,
			_30V,
			_15V
		}
		private TipoUmbralLinea _UmbralLinea = TipoUmbralLinea._22_5V;
        [System.ComponentModel.Category("40Telefonia"), Configuracion.Avanzada]
		[Configuracion.IDParametro(73)]
		public TipoUmbralLinea UmbralLinea
		{
			get { return _UmbralLinea; }
			set { _UmbralLinea = value; }
		}
		/// <summary>
		/// Numbered 0 to 3 in declaration order, so the default _10_20V is 0.
		/// </summary>
		public enum TipoUmbralRing
		{
			_10_20V,
			_12_5_25V,
			_15_30V,
			_20_40V
		}
		private TipoUmbralRing _UmbralRing = TipoUmbralRing._10_20V;
        [System.ComponentModel.Category("40Telefonia"), Configuracion.Avanzada]
		[Configuracion.IDParametro(74)]
		public TipoUmbralRing UmbralRing
		{
			get { return _UmbralRing; }
			set { _UmbralRing = value; }
		}
		/// <summary>
		/// Parameters 84 to 86 are marked Version(273), the highest version value in this class.
		/// </summary>
		private bool _ModoHospital = false;
        [System.ComponentModel.Category("30Alarmas"), Configuracion.Version(273)]
		[Configuracion.IDParametro(84)]
		public bool ModoHospital
		{
			get { return _ModoHospital; }
			set { _ModoHospital = value; }
		}
		private bool _EsclavoBus = false;
        [System.ComponentModel.Category("11General"), Configuracion.Version(273), Configuracion.Avanzada]
		[Configuracion.IDParametro(86)]
		public bool EsclavoBus
		{
			get { return _EsclavoBus; }
			set { _EsclavoBus = value; }
		}
		/// <summary>
		/// Declared without a property or attributes.
		/// </summary>
		private bool _ModoTelefonoManosLibres = false;
		private bool _MarcacionDecadica = false;
        [System.ComponentModel.Category("40Telefonia"), Configuracion.Avanzada]
		[Configuracion.IDParametro(88)]
		public bool MarcacionDecadica
		{
			get { return _MarcacionDecadica; }
			set { _MarcacionDecadica = value; }
		}
		private uint _MinutosMaxPresencia = 10;
        [System.ComponentModel.Category("30Alarmas"), Configuracion.Version(273)]
		[Configuracion.IDParametro(85)]
		public uint MinutosMaxPresencia
		{
			get { return _MinutosMaxPresencia; }
			set { _MinutosMaxPresencia = value; }
		}
		/// <summary>
		/// A peripheral is a serial number plus a configuration object. Its class must match the
		/// type code in bits 24 to 31 of NumSerie. A default-constructed Periferico has NumSerie 0
		/// and a null Configuracion.
		/// </summary>
		public class Periferico
		{
			public uint NumSerie{get;set;}
			
			public ConfiguracionPeriferico Configuracion{get;set;}
			
			/// <summary>
			/// Parameters are appended to the given list, one slot per list entry, with pos
			/// starting at 1. Each slot gets its serial number at 1300+pos. Then it gets a word at
			/// 1320+pos and, for every type except 12, a second word at 1340+pos. With at most 16
			/// entries, pos runs from 1 to 16 and the blocks 1301–1316, 1321–1336 and 1341–1356
			/// stay apart. Configuracion must be an instance of the class matching the type byte.
			/// </summary>
			public static void Serializar(object cfg, ref List<ParConfig> parametros, bool esLista)
			{
				var lista=cfg as List<Periferico>;
				int pos=1;
				foreach(var per in lista)
				{
					// For example, NumSerie 0x02001234 shifted right by 24 gives 0x02, so tipo is
					// 2 and the four-input, two-output layout is used.
					uint tipo=(per.NumSerie>>24)&0xFF;
					parametros.Add(new ParConfig(1300+pos, ""+per.NumSerie));
					if(tipo==2)
						Configuracion4Entradas2Salidas.Serializar(per.Configuracion as Configuracion4Entradas2Salidas, ref parametros, pos);
					else if(tipo==1)
						ConfiguracionRFID.Serializar(per.Configuracion as ConfiguracionRFID, ref parametros, pos);
					else if(tipo==3)
						ConfiguracionLuzAlarma.Serializar(per.Configuracion as ConfiguracionLuzAlarma, ref parametros, pos);
					else if(tipo==4 || tipo==5)
						ConfiguracionRFIDIO.Serializar(per.Configuracion as ConfiguracionRFIDIO, ref parametros, pos);
					else if(tipo==7)
						ConfiguracionLuz4Col.Serializar(per.Configuracion as ConfiguracionLuz4Col, ref parametros, pos);
					else if(tipo==8)
						ConfiguracionNX0370.Serializar(per.Configuracion as ConfiguracionNX0370, ref parametros, pos);
					else if(tipo==12)
						ConfiguracionTecladoNX9450.Serializar(per.Configuracion as ConfiguracionTecladoNX9450, ref parametros, pos);
					else
					{
						// An unrecognised type still gets both words, as "0", so such a slot has
						// the same three entries as a typed one. This includes type 0, which an
						// empty slot from Deserializar has.
						parametros.Add(new ParConfig(1320+pos, "0"));
						parametros.Add(new ParConfig(1340+pos, "0"));
					}
					pos++;
				}
			}
			/// <summary>
			/// cfg must be a List&lt;Periferico&gt;. It is cleared and refilled in place, so the
			/// caller's list object receives the result. The loop adds exactly one entry per slot,
			/// so the list always ends with 16 entries whatever parametros holds.
			/// </summary>
			public static void Deserializar(object cfg, ref List<ParConfig> parametros, bool esLista)
			{
				var lista=cfg as List<Periferico>;
				lista.Clear();
				for(int i=0;i<16;i++)
				{
					int pos=i+1;
					// If parametros holds the same ID twice, FirstOrDefault takes the first one. A
					// missing serial entry makes the slot an empty Periferico.
					var par=parametros.FirstOrDefault(x=>x.IDParametro==1300+pos);
					if(par!=null)
					{
						var per=new Periferico();
						// uint.Parse throws on text that is not a decimal number or is larger than
						// uint.MaxValue. The exception leaves the list holding only the slots read
						// before this one.
						per.NumSerie=uint.Parse(par.Valor);
						uint tipo=(per.NumSerie>>24)&0xFF;
						if(tipo==2)
						{
							// The configuration object is created before its Deserializar runs
							// because those methods write into the Entradas list that the
							// constructor builds. If the 1320+pos entry is missing, the object
							// keeps its constructor defaults.
							per.Configuracion=new Configuracion4Entradas2Salidas();
							Configuracion4Entradas2Salidas.Deserializar(per.Configuracion as Configuracion4Entradas2Salidas, ref parametros, pos);
						}
						else if(tipo==1)
						{
							per.Configuracion=new ConfiguracionRFID();
							ConfiguracionRFID.Deserializar(per.Configuracion as ConfiguracionRFID, ref parametros, pos);
						}
						else if(tipo==3)
						{
							per.Configuracion=new ConfiguracionLuzAlarma();
							ConfiguracionLuzAlarma.Deserializar(per.Configuracion as ConfiguracionLuzAlarma, ref parametros, pos);
						}
						else if(tipo==4 || tipo==5)
						{
							per.Configuracion=new ConfiguracionRFIDIO();
							ConfiguracionRFIDIO.Deserializar(per.Configuracion as ConfiguracionRFIDIO, ref parametros, pos);
						}
						else if(tipo==7)
						{
							per.Configuracion=new ConfiguracionLuz4Col();
							ConfiguracionLuz4Col.Deserializar(per.Configuracion as ConfiguracionLuz4Col, ref parametros, pos);
						}
						else if(tipo==8)
						{
							per.Configuracion=new ConfiguracionNX0370();
							ConfiguracionNX0370.Deserializar(per.Configuracion as ConfiguracionNX0370, ref parametros, pos);
						}
						else if(tipo==12)
						{
							per.Configuracion=new ConfiguracionTecladoNX9450();
							ConfiguracionTecladoNX9450.Deserializar(per.Configuracion as ConfiguracionTecladoNX9450, ref parametros, pos);
						}
						// A serial number with an unrecognised type is still added, with
						// Configuracion left null.
						lista.Add(per);
					}
					else
						lista.Add(new Periferico());
				}
			}
			
			/// <summary>
			/// The empty base class lets Periferico.Configuracion hold any of the nested layouts
			/// below.
			/// </summary>
			public class ConfiguracionPeriferico
			{
			}
			/// <summary>
			/// Layout for type code 2. It has four inputs, each packed into one byte of the
			/// 1320+pos word, with filter times in the matching bytes of the 1340+pos word.
			/// </summary>
			public class Configuracion4Entradas2Salidas : ConfiguracionPeriferico
			{
				public class ConfigUnaEntrada
				{
					public ConfigEntrada Cableado{get;set;}
					public AccionEntrada Accion{get;set;}
	                public byte TiempoFiltrado{get;set;}
		        }
				public List<ConfigUnaEntrada> Entradas{get;set;}
				/// <summary>
				/// Creates exactly four inputs with INVERSA wiring. Accion and TiempoFiltrado are
				/// left at their zero values, which are ALARMA and 0. Serializar and Deserializar
				/// index Entradas[0] to [3], so the list must keep at least four items.
				/// </summary>
				public Configuracion4Entradas2Salidas()
				{
					Entradas = new List<ConfigUnaEntrada>();
					for(int i=0;i<4;i++)
					{
						var e=new ConfigUnaEntrada();
						e.Cableado=ConfigEntrada.INVERSA;
						Entradas.Add(e);
					}	
				}		
				/// <summary>
				/// Input i becomes one byte: Cableado in the high nibble and Accion in the low
				/// nibble, placed at bits 8i to 8i+7. For example, inputs INVERSA/ALARMA (0x10),
				/// DESACTIVADA/NOTIFICAR (0x36), 0x10 and 0x10 give v = 0x10103610, written as
				/// "269497872".
				/// </summary>
				public static void Serializar(Configuracion4Entradas2Salidas cfg,ref List<ParConfig> parametros,
				                              int pos)
				{
					uint v=0,t=0;
					for(int i=0;i<4;i++)
					{
						// A cast binds tighter than a shift, so the enum is converted to uint
						// first and then moved into bits 4 to 7.
						uint o=(uint)cfg.Entradas[i].Cableado<<4;
						o|=(uint)cfg.Entradas[i].Accion;
						v|=o<<(8*i);
						t|=(uint)cfg.Entradas[i].TiempoFiltrado<<(8*i);
					}
					parametros.Add(new ParConfig(1320+pos, ""+v));
					parametros.Add(new ParConfig(1340+pos, ""+t));
				}
				/// <summary>
				/// Reverses Serializar byte by byte. Without a 1320+pos entry the inputs are left
				/// untouched. Without a 1340+pos entry, t stays 0, so every filter time becomes 0.
				/// </summary>
				public static void Deserializar(
					Configuracion4Entradas2Salidas cfg, ref List<ParConfig> parametros,
					int pos)
				{
					var par=parametros.FirstOrDefault(x=>x.IDParametro==1320+pos);
					if(par==null)
						return;
					uint v=uint.Parse(par.Valor);
					uint t=0;
					var p=parametros.FirstOrDefault(x=>x.IDParametro==1340+pos);
					if(p!=null)
						t=uint.Parse(p.Valor);
					for(int i=0;i<4;i++)
					{
						// For byte 0x36, Accion = 0x36 & 0xF = 6 (NOTIFICAR) and Cableado = (0x36
						// >> 4) & 0xF = 3 (DESACTIVADA).
						uint o=(v>>(8*i))&0xFF;
						cfg.Entradas[i].Accion=(AccionEntrada)(o&0xF);
						cfg.Entradas[i].Cableado=(ConfigEntrada)((o>>4)&0xF);
		                cfg.Entradas[i].TiempoFiltrado=(byte)(t>>(8*i));
					}
				}
			}
			/// <summary>
			/// Layout for type code 3. It has three inputs packed like the four-input layout but
			/// with no filter times.
			/// </summary>
			public class ConfiguracionLuzAlarma : ConfiguracionPeriferico
			{
				public class ConfigUnaEntrada
				{
					public ConfigEntrada Cableado{get;set;}
					public AccionEntrada Accion{get;set;}
		        }
				public List<ConfigUnaEntrada> Entradas{get;set;}
				public ConfiguracionLuzAlarma()
				{
					Entradas = new List<ConfigUnaEntrada>();
					for(int i=0;i<3;i++)
					{
						var e=new ConfigUnaEntrada();
						e.Cableado=ConfigEntrada.INVERSA;
						Entradas.Add(e);
					}	
				}		
				public static void Serializar(ConfiguracionLuzAlarma cfg,ref List<ParConfig> parametros,
				                              int pos)
				{
					uint v=0;
					for(int i=0;i<3;i++)
					{
						uint o=(uint)cfg.Entradas[i].Cableado<<4;
						o|=(uint)cfg.Entradas[i].Accion;
						v|=o<<(8*i);
					}
					parametros.Add(new ParConfig(1320+pos, ""+v));
					// A literal 0 is written at 1340+pos so the slot has both word entries.
					// Deserializar below never reads it.
					parametros.Add(new ParConfig(1340+pos, ""+0));
				}
				public static void Deserializar(
					ConfiguracionLuzAlarma cfg, ref List<ParConfig> parametros,
					int pos)
				{
					var par=parametros.FirstOrDefault(x=>x.IDParametro==1320+pos);
					if(par==null)
						return;
					uint v=uint.Parse(par.Valor);
					for(int i=0;i<3;i++)
					{
						uint o=(v>>(8*i))&0xFF;
						cfg.Entradas[i].Accion=(AccionEntrada)(o&0xF);
						cfg.Entradas[i].Cableado=(ConfigEntrada)((o>>4)&0xF);
					}
				}
			}
			/// <summary>
			/// Layout for type code 1. Three flags occupy bits 0 to 2 of the 1320+pos word, the
			/// same bit values as the AccionTarjetero members. The constructor defaults give v =
			/// 0x02.
			/// </summary>
			public class ConfiguracionRFID : ConfiguracionPeriferico
			{
				public bool AtenderAlarmas{get;set;}
				public bool ControlAccesos{get;set;}
				public bool ControlPresencia{get;set;}
				public ConfiguracionRFID()
				{
					AtenderAlarmas = false;
					ControlAccesos = true;
					ControlPresencia = false;
				}

				public static void Serializar(ConfiguracionRFID cfg,ref List<ParConfig> parametros,
				                              int pos)
				{
					uint v=0;
					if(cfg.AtenderAlarmas)
						v|=0x01;
					if(cfg.ControlAccesos)
						v|=0x02;
					if(cfg.ControlPresencia)
						v|=0x04;
					parametros.Add(new ParConfig(1320+pos, ""+v));
					parametros.Add(new ParConfig(1340+pos, ""+0));
		        }
				/// <summary>
				/// When the 1320+pos entry exists, each of the three flags is set from its bit, so
				/// none keeps a constructor default. When the entry is missing, all three keep
				/// their defaults.
				/// </summary>
				public static void Deserializar(
					ConfiguracionRFID cfg, ref List<ParConfig> parametros,int pos)
				{
					var par=parametros.FirstOrDefault(x=>x.IDParametro==1320+pos);
					if(par==null)
						return;
					uint v=uint.Parse(par.Valor);
					if((v & 0x1)!=0)
						cfg.AtenderAlarmas=true;
					else
						cfg.AtenderAlarmas=false;
		            if((v & 0x2)!=0)
						cfg.ControlAccesos=true;
		                  else
						cfg.ControlAccesos=false;
		            if((v & 0x4)!=0)
						cfg.ControlPresencia=true;
					else
						cfg.ControlPresencia=false;
				}	
		        
		     }
			/// <summary>
			/// Layout for type codes 4 and 5. Three inputs use bytes 0 to 2, InvertirSalida uses
			/// bit 7, and the three access flags use bits 24 to 26. With defaults (three
			/// INVERSA/ALARMA inputs and ControlAccesos), v = 0x02101010, written as "34607120".
			/// </summary>
			public class ConfiguracionRFIDIO : ConfiguracionPeriferico
			{
				public class ConfigUnaEntrada
				{
					public ConfigEntrada Cableado{get;set;}
					public AccionEntrada Accion{get;set;}
	                public byte TiempoFiltrado{get;set;}
		        }
				public List<ConfigUnaEntrada> Entradas{get;set;}
				public bool AtenderAlarmas{get;set;}
				public bool ControlAccesos{get;set;}
				public bool ControlPresencia{get;set;}
				public bool InvertirSalida{get;set;}
				public ConfiguracionRFIDIO()
				{
					Entradas = new List<ConfigUnaEntrada>();
					for(int i=0;i<3;i++)
					{
						var e = new ConfigUnaEntrada();
						e.Cableado = ConfigEntrada.INVERSA;
						Entradas.Add(e);
					}
					AtenderAlarmas = false;
					ControlAccesos = true;
					ControlPresencia = false;
					InvertirSalida = false;
				}		
				public static void Serializar(ConfiguracionRFIDIO cfg,ref List<ParConfig> parametros,
				                              int pos)
				{
					uint v=0,t=0;
					for(int i=0;i<3;i++)
					{
						uint o=(uint)cfg.Entradas[i].Cableado<<4;
						o|=(uint)cfg.Entradas[i].Accion;
						v|=o<<(8*i);
						t|=(uint)cfg.Entradas[i].TiempoFiltrado<<(8*i);
					}
					// Bit 7 is the top bit of input 0's Cableado nibble. It is free because
					// ConfigEntrada values 0 to 3 use only bits 4 and 5.
					if(cfg.InvertirSalida)
						v|=0x80;
					if(cfg.AtenderAlarmas)
						v|=0x1000000;
					if(cfg.ControlAccesos)
						v|=0x2000000;
					if(cfg.ControlPresencia)
						v|=0x4000000;
					parametros.Add(new ParConfig(1320+pos, ""+v));
					parametros.Add(new ParConfig(1340+pos, ""+t));
		        }
				public static void Deserializar(
					ConfiguracionRFIDIO cfg, ref List<ParConfig> parametros,
					int pos)
				{
					var par=parametros.FirstOrDefault(x=>x.IDParametro==1320+pos);
					if(par==null)
						return;
					uint v=uint.Parse(par.Valor);
					uint t=0;
					var p=parametros.FirstOrDefault(x=>x.IDParametro==1340+pos);
					if(p!=null)
						t=uint.Parse(p.Valor);
					for(int i=0;i<3;i++)
					{
						uint o=(v>>(8*i))&0xFF;
						cfg.Entradas[i].Accion=(AccionEntrada)(o&0xF);
						// Cableado is masked with 3 here rather than 0xF, so bit 7
						// (InvertirSalida) and bit 6 never leak into input 0's wiring value.
						cfg.Entradas[i].Cableado=(ConfigEntrada)((o>>4)&3);
		                cfg.Entradas[i].TiempoFiltrado=(byte)(t>>(8*i));
					}
					// This branch has no else, unlike the flags that follow. A clear bit leaves
					// InvertirSalida as it was, which is false for an object fresh from the
					// constructor.
					if((v & 0x80)!=0)
						cfg.InvertirSalida=true;
					if((v & 0x01000000)!=0)
						cfg.AtenderAlarmas=true;
					else
						cfg.AtenderAlarmas=false;
		            if((v & 0x02000000)!=0)
						cfg.ControlAccesos=true;
		                  else
						cfg.ControlAccesos=false;
		            if((v & 0x04000000)!=0)
						cfg.ControlPresencia=true;
					else
						cfg.ControlPresencia=false;
				}	
		        
		    }
			/// <summary>
			/// Layout for type code 7. Progresivo uses bit 7 (0x80), Bip uses bit 6 (0x40), and
			/// Luminosidad uses bits 4 and 5. The constructor sets only Progresivo, so Bip starts
			/// false and Luminosidad starts at 0.
			/// </summary>
			public class ConfiguracionLuz4Col : ConfiguracionPeriferico
			{
				public bool Progresivo{get;set;}
				public bool Bip{get;set;}
				public int Luminosidad{get;set;}
				public ConfiguracionLuz4Col()
				{
					Progresivo = false;
				}

				public static void Serializar(ConfiguracionLuz4Col cfg,ref List<ParConfig> parametros,
				                              int pos)
				{
					uint v=0;
					if(cfg.Progresivo)
						v|=0x80;
					if(cfg.Bip)
						v|=0x40;
					// The three branches copy Luminosidad & 0x30 into v, so only the values 0,
					// 0x10, 0x20 and 0x30 survive. For example, Luminosidad 0x25 (37) is stored as
					// 0x20, and reading it back gives 32.
					if((cfg.Luminosidad&0x30)==0x30)
						v|=0x30;
					else if((cfg.Luminosidad&0x30)==0x20)
						v|=0x20;
					else if((cfg.Luminosidad&0x30)==0x10)
						v|=0x10;
					parametros.Add(new ParConfig(1320+pos, ""+v));
					parametros.Add(new ParConfig(1340+pos, ""+0));
		        }
				public static void Deserializar(
					ConfiguracionLuz4Col cfg, ref List<ParConfig> parametros,int pos)
				{
					var par=parametros.FirstOrDefault(x=>x.IDParametro==1320+pos);
					if(par==null)
						return;
					uint v=uint.Parse(par.Valor);
					if((v & 0x80)!=0)
						cfg.Progresivo=true;
					else
						cfg.Progresivo=false;
					if((v & 0x40)!=0)
						cfg.Bip=true;
					else
						cfg.Bip=false;
					// Luminosidad comes back on the same scale it was written with: 0, 16, 32 or
					// 48, not 0 to 3. The cast to int happens before the mask.
					cfg.Luminosidad=(int)v & 0x30;
		        }	
		     }
			/// <summary>
			/// Layout for type code 8. It has three inputs with the same byte packing and
			/// filter-time word as the four-input layout, including the four-bit Cableado mask.
			/// </summary>
			public class ConfiguracionNX0370 : ConfiguracionPeriferico
			{
				public class ConfigUnaEntrada
				{
					public ConfigEntrada Cableado{get;set;}
					public AccionEntrada Accion{get;set;}
					public byte TiempoFiltrado{get;set;}
				}
				public List<ConfigUnaEntrada> Entradas{get;set;}
				public ConfiguracionNX0370()
				{
					Entradas = new List<ConfigUnaEntrada>();
					for(int i=0;i<3;i++)
					{
						var e = new ConfigUnaEntrada();
						e.Cableado = ConfigEntrada.INVERSA;
						Entradas.Add(e);
					}
				}
				public static void Serializar(ConfiguracionNX0370 cfg,ref List<ParConfig> parametros,
				                              int pos)
				{
					uint v=0,t=0;
					for(int i=0;i<3;i++)
					{
						uint o=(uint)cfg.Entradas[i].Cableado<<4;
						o|=(uint)cfg.Entradas[i].Accion;
						v|=o<<(8*i);
						t|=(uint)cfg.Entradas[i].TiempoFiltrado<<(8*i);
					}
					parametros.Add(new ParConfig(1320+pos, ""+v));
					parametros.Add(new ParConfig(1340+pos, ""+t));
				}
				public static void Deserializar(
					ConfiguracionNX0370 cfg, ref List<ParConfig> parametros,
					int pos)
				{
					var par=parametros.FirstOrDefault(x=>x.IDParametro==1320+pos);
					if(par==null)
						return;
					uint v=uint.Parse(par.Valor);
					uint t=0;
					var p=parametros.FirstOrDefault(x=>x.IDParametro==1340+pos);
					if(p!=null)
						t=uint.Parse(p.Valor);
					for(int i=0;i<3;i++)
					{
						uint o=(v>>(8*i))&0xFF;
						cfg.Entradas[i].Accion=(AccionEntrada)(o&0xF);
						cfg.Entradas[i].Cableado=(ConfigEntrada)((o>>4)&0xF);
		                cfg.Entradas[i].TiempoFiltrado=(byte)(t>>(8*i));
					}
				}
			}
			/// <summary>
			/// Layout for type code 12. The 1320+pos word holds ModuloLector in the low nibble and
			/// flags at 0x10, 0x20 and 0x40. No 1340+pos entry is written for this type.
			/// </summary>
			public class ConfiguracionTecladoNX9450 : ConfiguracionPeriferico
			{
				public byte ModuloLector{get;set;}
				public bool AccesoPin{get;set;}
				public bool PermitirMarcacion{get;set;}
				public bool Intercambiar_Asterisco{get;set;}
				public ConfiguracionTecladoNX9450()
				{
					ModuloLector = 0;
					AccesoPin = false;
					PermitirMarcacion = false;
					Intercambiar_Asterisco = false;
				}

				public static void Serializar(ConfiguracionTecladoNX9450 cfg,ref List<ParConfig> parametros,
				                              int pos)
				{
					// ModuloLector is ORed in unmasked. A value above 15 would therefore set flag
					// bits, and Deserializar keeps only v & 0xF of it. For example, ModuloLector 3
					// with AccesoPin and PermitirMarcacion gives 0x33, written as "51".
					int v=(int)cfg.ModuloLector;
					if(cfg.AccesoPin)
						v|=0x10;
					if(cfg.PermitirMarcacion)
						v|=0x20;
					if(cfg.Intercambiar_Asterisco)
						v|=0x40;
					parametros.Add(new ParConfig(1320+pos, ""+v));
		        }
				public static void Deserializar(
					ConfiguracionTecladoNX9450 cfg, ref List<ParConfig> parametros,int pos)
				{
					var par=parametros.FirstOrDefault(x=>x.IDParametro==1320+pos);
					if(par==null)
						return;
					// byte.Parse throws for text above 255 or text that is not a number. Reading
					// "51" yields ModuloLector 3, AccesoPin true, PermitirMarcacion true and
					// Intercambiar_Asterisco false.
					byte v=byte.Parse(par.Valor);
					cfg.ModuloLector=(byte)(v & 0xF);
					if((v & 0x10)!=0)
						cfg.AccesoPin=true;
					else
						cfg.AccesoPin=false;
					cfg.PermitirMarcacion=((v & 0x20)==0)?false:true;
					cfg.Intercambiar_Asterisco=((v & 0x40)==0)?false:true;
				}	
		        
		     }
		}
	}
}
