/*
 * Holds a device's settings as typed properties and converts its list of attached peripherals to
 * and from a flat list of ParConfig ID/value pairs. Each plain setting carries an IDParametro
 * number and a property-grid Category. Periferico.Serializar numbers the list entries as slots
 * starting at 1, writes each serial number under 1300+slot, and uses the top byte of that serial
 * number to choose a per-type writer, which adds values under 100+slot, 1320+slot or 1340+slot.
 * Periferico.Deserializar empties the list and rebuilds 16 slots: it builds the configuration
 * class chosen by the same top byte, then lets that class's reader overwrite the constructor
 * defaults with the IDs it finds. The per-type formats pack small fields into one UInt32 as bytes
 * or 4-bit nibbles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace Protocolo
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this object as an expandable node. The
    /// Category strings and the Browsable(false) attribute on the properties below decide how that
    /// grid lists them.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ConfiguracionPortero : Configuracion
    {
        private bool _Comandos1Digito;
        /// <summary>
        /// _CodigoLuz has no initializer, so CodigoLuz starts as null, while the other command-code
        /// fields start with initialized strings.
        /// </summary>
        private string _CodigoLuz;
        /// <summary>
        /// Zero is NO_USAR, so EntradaManual and _EntradaSensor, which have no initializer, start
        /// at NO_USAR.
        /// </summary>
        public enum EntradaModuloNo
        {
            NO_USAR = 0,
            ENTRADA_1 = 1,
            ENTRADA_2 = 2,
            ENTRADA_3 = 3,
            ENTRADA_4 = 4,
        }
        public enum ModoFunc
        {
            AUTONOMO = 0,
            AUTONOMO_ACCESOS_SOFTWARE = 1,
        }
        public enum ModoCam
        {
            OFF = 0,
            SOLO_CONV = 1,
            SIEMPRE = 2,
            CONV_ACTIVAR_S4 = 3,
        }
        public enum ModoAlarmaPuerta
        {
            NINGUNA = 0,
            LLAMAR = 1,
            AVISO = 2,
            AMBOS = 3
        }
        /// <summary>
        /// Members run from 0 to 15, so every value fits in four bits. TERMINAL is 0, so every
        /// ModuloCableado field or auto-property in this class starts as TERMINAL, because none of
        /// them has an initializer.
        /// </summary>
        public enum ModuloCableado
        {
            TERMINAL = 0,
            MODULO_1 = 1,
            MODULO_2 = 2,
            MODULO_3 = 3,
            MODULO_4 = 4,
            MODULO_5 = 5,
            MODULO_6 = 6,
            MODULO_7 = 7,
            MODULO_8 = 8,
            MODULO_9 = 9,
            MODULO_10 = 10,
            MODULO_11 = 11,
            MODULO_12 = 12,
            MODULO_13 = 13,
            MODULO_14 = 14,
            MODULO_15 = 15,

        }
        public enum ModoLuz
        {
            OFF = 0,
            CONVERSACION = 1,
            CONVERSACION_SOLO_NOCHE = 2,
        }
        /// <summary>
        /// _PolaridadSensor is explicitly initialized to NC, so the sensor does not start at the
        /// zero member NA.
        /// </summary>
        public enum PolaridadEntrada
        {
            NA = 0,
            NC = 1,
            CAMBIO = 2,
        }
        /// <summary>
        /// Zero is NO_USAR, so the auto-properties SalidaAlarma and SalidaLuz start at NO_USAR.
        /// </summary>
        public enum SalidaModuloNo
        {
            NO_USAR = 0,
            SALIDA_1 = 1,
            SALIDA_2 = 2,
            SALIDA_3 = 3,
            SALIDA_4 = 4,
        }
        /// <summary>
        /// This enum has no zero member, so a field of this type without an initializer would hold
        /// 0, which no member names. _SalidaApertura and _SalidaApertura2 are therefore initialized
        /// to SALIDA_1 and SALIDA_2.
        /// </summary>
        public enum SalidaModulo
        {
            SALIDA_1 = 1,
            SALIDA_2 = 2,
            SALIDA_3 = 3,
            SALIDA_4 = 4,
        }
        public enum UmbralDetecLinea
        {
            NIVEL_0 = 0,
            NIVEL_1 = 1,
            NIVEL_2 = 2,
        }
        public enum UmbralDetecRing
        {
            NIVEL_0 = 0,
            NIVEL_1 = 1,
            NIVEL_2 = 2,
            NIVEL_3 = 3,
        }
        /// <summary>
        /// Seven levels run from 0 to 6. The speaker starts at NIVEL_3 and the microphone at
        /// NIVEL_6, the top level.
        /// </summary>
        public enum Volumen
        {
            NIVEL_0 = 0,
            NIVEL_1 = 1,
            NIVEL_2 = 2,
            NIVEL_3 = 3,
            NIVEL_4 = 4,
            NIVEL_5 = 5,
            NIVEL_6 = 6,
        }

        /// <summary>
        /// Every setter in this class stores the value as given, with no range or format check.
        /// </summary>
        private ModoFunc _ModoFuncionamiento;
        /// <summary>
        /// IDParametro numbers do not follow declaration order: TelefonoDia is 1 and
        /// ModoFuncionamiento is 20. Each number from 1 to 43, 51 to 64 is used once here, and none
        /// falls in the 101–116, 1301–1316, 1321–1336 or 1341–1356 ranges that sixteen peripheral
        /// slots use.
        /// </summary>
        [IDParametro(20)]
        [System.ComponentModel.Category("10General")]
        public ModoFunc ModoFuncionamiento
        {
            get { return _ModoFuncionamiento; }
            set { _ModoFuncionamiento = value; }
        }
        private ModoCam _ModoCamara;
        [IDParametro(21)]
        [System.ComponentModel.Category("10General")]
        public ModoCam ModoCamara
        {
            get { return _ModoCamara; }
            set { _ModoCamara = value; }
        }
        /// <summary>
        /// These three flags start false, as does _Comandos1Digito.
        /// </summary>
        private bool _ColgarAlAbrir;
        private bool _EsclavoBus;
        private bool _DescolgarEsclavo;
        [IDParametro(33)]
        [System.ComponentModel.Category("10General")]
        public bool ColgarAlAbrir
        {
            get { return _ColgarAlAbrir; }
            set { _ColgarAlAbrir = value; }
        }
        [System.ComponentModel.Category("10General")]
        [IDParametro(40)]
        public bool EsclavoBus
        {
            get { return _EsclavoBus; }
            set { _EsclavoBus = value; }
        }
        [IDParametro(41)]
        [System.ComponentModel.Category("10General")]
        public bool DescolgarEsclavo
        {
            get { return _DescolgarEsclavo; }
            set { _DescolgarEsclavo = value; }
        }

        /// <summary>
        /// Codes and phone numbers are kept as strings with fixed defaults. TelefonoDia and
        /// TelefonoNoche start with the same value, and TiempoMaxConversacion starts at 30.
        /// </summary>
        private string _CodigoProgramacion = "9999";
        private string _CodigoCambioModo = "9876";
        private string _TelefonoDia = "890";
        private string _TelefonoNoche = "890";
        private string _TelefonoDatos = "899";
        private uint _TiempoMaxConversacion = 30;
        private Volumen _VolumenAltavoz = Volumen.NIVEL_3;
        private Volumen _VolumenMicro = Volumen.NIVEL_6;
        [System.ComponentModel.Category("11Telefonos")]
        [IDParametro(1)]
        public string TelefonoDia
        {
            get { return _TelefonoDia; }
            set { _TelefonoDia = value; }
        }
        [IDParametro(2)]
        [System.ComponentModel.Category("11Telefonos")]
        public string TelefonoNoche
        {
            get { return _TelefonoNoche; }
            set { _TelefonoNoche = value; }
        }
        [System.ComponentModel.Category("11Telefonos")]
        [IDParametro(27)]
        public string TelefonoDatos
        {
            get { return _TelefonoDatos; }
            set { _TelefonoDatos = value; }
        }
        [IDParametro(4)]
        [System.ComponentModel.Category("11Telefonos")]
        public uint TiempoMaxConversacion
        {
            get { return _TiempoMaxConversacion; }
            set { _TiempoMaxConversacion = value; }
        }
        [IDParametro(5)]
        [System.ComponentModel.Category("11Telefonos")]
        public Volumen VolumenAltavoz
        {
            get { return _VolumenAltavoz; }
            set { _VolumenAltavoz = value; }
        }
        [System.ComponentModel.Category("11Telefonos")]
        [IDParametro(6)]
        public Volumen VolumenMicrofono
        {
            get { return _VolumenMicro; }
            set { _VolumenMicro = value; }
        }
        [System.ComponentModel.Category("77Codigos")]
        [IDParametro(26)]
        public string CodigoProgramacion
        {
            get { return _CodigoProgramacion; }
            set { _CodigoProgramacion = value; }
        }
        [System.ComponentModel.Category("77Codigos")]
        [IDParametro(3)]
        public string CodigoCambioModo
        {
            get { return _CodigoCambioModo; }
            set { _CodigoCambioModo = value; }
        }


        [IDParametro(62)]
        [System.ComponentModel.Category("23Comandos")]
        public bool Comandos1Digito
        {
            get { return _Comandos1Digito; }
            set { _Comandos1Digito = value; }
        }
        /// <summary>
        /// CodigoApertura starts as "4". It is the first of the command codes listed under the same
        /// "23Comandos" category.
        /// </summary>
        private string _CodigoApertura = "4";
        [IDParametro(7)]
        [System.ComponentModel.Category("23Comandos")]
        public string CodigoApertura
        {
            get { return _CodigoApertura; }
            set { _CodigoApertura = value; }
        }
        /// <summary>
        /// The default command codes here and in _CodigoApertura are the distinct digits 4, 1, 7,
        /// 3, 9, 0 and 2, so no two commands start on the same key. The setters do not keep them
        /// distinct after a change.
        /// </summary>
        private string _CodigoSubirAlt = "1";
        private string _CodigoBajarAlt = "7";
        private string _CodigoSubirMic = "3";
        private string _CodigoBajarMic = "9";
        private string _CodigoColgar = "0";
        private string _CodigoActivarAudio = "2";
        /// <summary>
        /// CodigoApertura2 (ID 36) is initialized to an empty string, unlike CodigoLuz, which
        /// starts as null.
        /// </summary>
        private string _CodigoApertura2 = "";

        [System.ComponentModel.Category("23Comandos")]
        [IDParametro(36)]
        public string CodigoApertura2
        {
            get { return _CodigoApertura2; }
            set { _CodigoApertura2 = value; }
        }

        
        [System.ComponentModel.Category("23Comandos")]
        [IDParametro(25)]
        public string CodigoLuz
        {
            get { return _CodigoLuz; }
            set { _CodigoLuz = value; }
        }
        [IDParametro(28)]
        [System.ComponentModel.Category("23Comandos")]
        public string CodigoSubirAlt
        {
            get { return _CodigoSubirAlt; }
            set { _CodigoSubirAlt = value; }
        }
        [System.ComponentModel.Category("23Comandos")]
        [IDParametro(29)]
        public string CodigoBajarAlt
        {
            get { return _CodigoBajarAlt; }
            set { _CodigoBajarAlt = value; }
        }
        [IDParametro(30)]
        [System.ComponentModel.Category("23Comandos")]
        public string CodigoSubirMic
        {
            get { return _CodigoSubirMic; }
            set { _CodigoSubirMic = value; }
        }
        [System.ComponentModel.Category("23Comandos")]
        [IDParametro(31)]
        public string CodigoBajarMic
        {
            get { return _CodigoBajarMic; }
            set { _CodigoBajarMic = value; }
        }
        [System.ComponentModel.Category("23Comandos")]
        [IDParametro(32)]
        public string CodigoColgar
        {
            get { return _CodigoColgar; }
            set { _CodigoColgar = value; }
        }
        [IDParametro(34)]
        [System.ComponentModel.Category("23Comandos")]
        public string CodigoActivarAudio
        {
            get { return _CodigoActivarAudio; }
            set { _CodigoActivarAudio = value; }
        }

        /// <summary>
        /// The first opening target starts on module TERMINAL, output SALIDA_1, with a time of 3.
        /// </summary>
        private ModuloCableado _ModuloApertura;
        private SalidaModulo _SalidaApertura = SalidaModulo.SALIDA_1;
        private uint _TiempoApertura = 3;
        [System.ComponentModel.Category("33Apertura")]
        [IDParametro(8)]
        public ModuloCableado ModuloApertura
        {
            get { return _ModuloApertura; }
            set { _ModuloApertura = value; }
        }
        [IDParametro(9)]
        [System.ComponentModel.Category("33Apertura")]
        public SalidaModulo SalidaApertura
        {
            get { return _SalidaApertura; }
            set { _SalidaApertura = value; }
        }
        [System.ComponentModel.Category("33Apertura")]
        [IDParametro(10)]
        public uint TiempoApertura
        {
            get { return _TiempoApertura; }
            set { _TiempoApertura = value; }
        }

        /// <summary>
        /// The second opening target starts on output SALIDA_2, so a fresh object does not point
        /// both openings at the same output.
        /// </summary>
        private ModuloCableado _ModuloApertura2;
        private SalidaModulo _SalidaApertura2 = SalidaModulo.SALIDA_2;
        private uint _TiempoApertura2 = 3;
        [IDParametro(37)]
        [System.ComponentModel.Category("33Apertura")]
        public ModuloCableado ModuloApertura2
        {
            get { return _ModuloApertura2; }
            set { _ModuloApertura2 = value; }
        }
        [IDParametro(38)]
        [System.ComponentModel.Category("33Apertura")]
        public SalidaModulo SalidaApertura2
        {
            get { return _SalidaApertura2; }
            set { _SalidaApertura2 = value; }
        }
        [System.ComponentModel.Category("33Apertura")]
        [IDParametro(39)]
        public uint TiempoApertura2
        {
            get { return _TiempoApertura2; }
            set { _TiempoApertura2 = value; }
        }


        /// <summary>
        /// These auto-properties start at TERMINAL and NO_USAR, the zero members of their enums.
        /// </summary>
        [System.ComponentModel.Category("33Apertura")]
        [IDParametro(18)]
        public ModuloCableado ModuloManual { get; set; }
        [System.ComponentModel.Category("33Apertura")]
        [IDParametro(19)]
        public EntradaModuloNo EntradaManual { get; set; }

        /// <summary>
        /// PINTeclado starts as "0000" and, like the other codes, is stored as a string.
        /// </summary>
        private string _PINTeclado = "0000";
        [IDParametro(42)]
        [System.ComponentModel.Category("33Apertura")]
        public string PINTeclado
        {
            get { return _PINTeclado; }
            set { _PINTeclado = value; }
        }

        /// <summary>
        /// The sensor defaults are module TERMINAL, input NO_USAR, polarity NC, TiempoPuertaAbierta
        /// 0 and SegundosRellamada 10.
        /// </summary>
        private ModuloCableado _ModuloSensor;
        private EntradaModuloNo _EntradaSensor;
        private PolaridadEntrada _PolaridadSensor = PolaridadEntrada.NC;
        private uint _TiempoPuertaAbierta;
        private uint _SegundosRellamada = 10;
        [IDParametro(11)]
        [System.ComponentModel.Category("44SensorPuerta")]
        [SaltoColumnaAttribute()]
        public ModuloCableado ModuloSensor
        {
            get { return _ModuloSensor; }
            set { _ModuloSensor = value; }
        }
        [IDParametro(12)]
        [System.ComponentModel.Category("44SensorPuerta")]
        public EntradaModuloNo EntradaSensor
        {
            get { return _EntradaSensor; }
            set { _EntradaSensor = value; }
        }
        [IDParametro(13)]
        [System.ComponentModel.Category("44SensorPuerta")]
        public PolaridadEntrada PolaridadSensor
        {
            get { return _PolaridadSensor; }
            set { _PolaridadSensor = value; }
        }
        [IDParametro(14)]
        [System.ComponentModel.Category("44SensorPuerta")]
        public uint TiempoPuertaAbierta { get { return _TiempoPuertaAbierta; } set { _TiempoPuertaAbierta = value; } }
        /// <summary>
        /// This auto-property starts at NINGUNA, the zero member of ModoAlarmaPuerta.
        /// </summary>
        [System.ComponentModel.Category("44SensorPuerta")]
        [IDParametro(15)]
        public ModoAlarmaPuerta ModoLlamadaPuertaAbierta { get; set; }
        [System.ComponentModel.Category("44SensorPuerta")]
        [IDParametro(35)]
        public uint SegundosRellamada
        {
            get { return _SegundosRellamada; }
            set { _SegundosRellamada = value; }
        }
        /// <summary>
        /// The alarm target starts at module TERMINAL with output NO_USAR.
        /// </summary>
        [IDParametro(16)]
        [System.ComponentModel.Category("44SensorPuerta")]
        public ModuloCableado ModuloAlarma { get; set; }
        [System.ComponentModel.Category("44SensorPuerta")]
        [IDParametro(17)]
        public SalidaModuloNo SalidaAlarma { get; set; }

        /// <summary>
        /// The light settings start at TERMINAL, NO_USAR and OFF, the zero members of their enums.
        /// </summary>
        [IDParametro(22)]
        [System.ComponentModel.Category("55Luz")]
        public ModuloCableado ModuloLuz { get; set; }
        [System.ComponentModel.Category("55Luz")]
        [IDParametro(23)]
        public SalidaModuloNo SalidaLuz { get; set; }
        [IDParametro(24)]
        [System.ComponentModel.Category("55Luz")]
        public ModoLuz ModoActivacionLuz { get; set; }

        /// <summary>
        /// One direct-dial string and nine abbreviated-dial strings follow. The direct one uses ID
        /// 43 and the abbreviated ones use 51 to 59, so IDs 44 to 50 are left out here.
        /// </summary>
        private string _DigitosMarcacionDirecto = "";
        private string _MarcacionAbreviada1 = "";
        private string _MarcacionAbreviada2 = "";
        private string _MarcacionAbreviada3 = "";
        private string _MarcacionAbreviada4 = "";
        private string _MarcacionAbreviada5 = "";
        private string _MarcacionAbreviada6 = "";
        private string _MarcacionAbreviada7 = "";
        private string _MarcacionAbreviada8 = "";
        private string _MarcacionAbreviada9 = "";
        [System.ComponentModel.Category("66Marcacion")]
        [IDParametro(43)]
        public string DigitosMarcacionDirecto
        {
            get { return _DigitosMarcacionDirecto; }
            set { _DigitosMarcacionDirecto = value; }
        }
        [System.ComponentModel.Category("66Marcacion")]
        [IDParametro(51)]
        public string MarcacionAbreviada1
        {
            get { return _MarcacionAbreviada1; }
            set { _MarcacionAbreviada1 = value; }
        }
        [IDParametro(52)]
        [System.ComponentModel.Category("66Marcacion")]
        public string MarcacionAbreviada2
        {
            get { return _MarcacionAbreviada2; }
            set { _MarcacionAbreviada2 = value; }
        }
        [System.ComponentModel.Category("66Marcacion")]
        [IDParametro(53)]
        public string MarcacionAbreviada3
        {
            get { return _MarcacionAbreviada3; }
            set { _MarcacionAbreviada3 = value; }
        }
        [System.ComponentModel.Category("66Marcacion")]
        [IDParametro(54)]
        public string MarcacionAbreviada4
        {
            get { return _MarcacionAbreviada4; }
            set { _MarcacionAbreviada4 = value; }
        }
        [System.ComponentModel.Category("66Marcacion")]
        [IDParametro(55)]
        public string MarcacionAbreviada5
        {
            get { return _MarcacionAbreviada5; }
            set { _MarcacionAbreviada5 = value; }
        }
        [IDParametro(56)]
        [System.ComponentModel.Category("66Marcacion")]
        public string MarcacionAbreviada6
        {
            get { return _MarcacionAbreviada6; }
            set { _MarcacionAbreviada6 = value; }
        }
        [IDParametro(57)]
        [System.ComponentModel.Category("66Marcacion")]
        public string MarcacionAbreviada7
        {
            get { return _MarcacionAbreviada7; }
            set { _MarcacionAbreviada7 = value; }
        }
        [IDParametro(58)]
        [System.ComponentModel.Category("66Marcacion")]
        public string MarcacionAbreviada8
        {
            get { return _MarcacionAbreviada8; }
            set { _MarcacionAbreviada8 = value; }
        }
        [System.ComponentModel.Category("66Marcacion")]
        [IDParametro(59)]
        public string MarcacionAbreviada9
        {
            get { return _MarcacionAbreviada9; }
            set { _MarcacionAbreviada9 = value; }
        }

        /// <summary>
        /// PermitirEntrantes starts false and NumRingsAutodescolgar starts at 0.
        /// </summary>
        [System.ComponentModel.Category("11Telefonos")]
        [IDParametro(60)]
        public bool PermitirEntrantes { get; set; }

        [System.ComponentModel.Category("11Telefonos")]
        [IDParametro(61)]
        [Max(15)]
        public uint NumRingsAutodescolgar { get; set; }

        /// <summary>
        /// Both detection thresholds start at NIVEL_0.
        /// </summary>
        private UmbralDetecLinea _UmbralDeteccionLinea;
        private UmbralDetecRing _UmbralDeteccionRing;
        [System.ComponentModel.Category("88ConfigAvanzada")]
        [IDParametro(63)]
        public UmbralDetecLinea UmbralDeteccionLinea
        {
            get {return _UmbralDeteccionLinea;}
            set {_UmbralDeteccionLinea = value;}
        }
        [System.ComponentModel.Category("88ConfigAvanzada")]
        [IDParametro(64)]
        public UmbralDetecRing UmbralDeteccionRing
        {
            get {return _UmbralDeteccionRing;}
            set {_UmbralDeteccionRing = value;}
        }

        /// <summary>
        /// The list starts empty. Periferico.Deserializar clears and refills the list object it is
        /// given instead of replacing it, so after loading, this field holds 16 entries.
        /// Browsable(false) hides the list from a property grid.
        /// </summary>
        private List<Periferico> _Perifericos = new List<Periferico>();
        [SerializadorPropio()]
        [NumElementos(16)]
        [PorTerminal()]
        [System.ComponentModel.Browsable(false)]
        public List<Periferico> Perifericos
        {
            get { return _Perifericos; }
            set { _Perifericos = value; }
        }

        /// <summary>
        /// One attached device. The top byte of NumSerie selects which ConfiguracionPeriferico
        /// subclass Configuracion must hold. A Periferico built with new has a NumSerie of 0 and a
        /// null Configuracion.
        /// </summary>
        public class Periferico
        {
            public UInt32 NumSerie { get; set; }
            public ConfiguracionPeriferico Configuracion { get; set; }

            #region clases_serializacion

            /// <summary>
            /// Empty base that lets Periferico.Configuracion hold any of the per-type classes
            /// below. Each subclass has its own static Serializar and Deserializar pair.
            /// </summary>
            public class ConfiguracionPeriferico
            {

            }

            /// <summary>
            /// Configuration with two outputs. Both output times are packed into one value under ID
            /// 100+slot.
            /// </summary>
            public class Configuracion4Entradas2Salidas : ConfiguracionPeriferico
            {
                public List<ConfigUnaSalida> Salidas { get; set; }
                /// <summary>
                /// Builds exactly two outputs, because Serializar and Deserializar index Salidas[0]
                /// and Salidas[1] directly. Each output starts with TiempoActivo 3.
                /// </summary>
                public Configuracion4Entradas2Salidas()
                {
                    Salidas = new List<ConfigUnaSalida>();
                    for (int s = 0; s < 2; s++)
                    {

                        ConfigUnaSalida salConfig = new ConfigUnaSalida();
                        salConfig.TiempoActivo = 3;
                        Salidas.Add(salConfig);
                    }
                }
                /// <summary>
                /// Puts output i's byte at bits 8*i. With times 3 and 5, valorTemp = 3 | (5
                /// &lt;&lt; 8) = 0x0503 = 1283, which is stored as "1283" under 100+pos.
                /// </summary>
                public static void Serializar(Configuracion4Entradas2Salidas cfg, ref List<ParConfig> parametros, int pos)
                {
                    UInt32 valorTemp = 0;
                    for (int i = 0; i < 2; i++)
                    {
                        valorTemp |= (((UInt32)cfg.Salidas[i].TiempoActivo) << (8 * i));
                    }
                    parametros.Add(new ParConfig(100 + pos, valorTemp.ToString()));
                }
                /// <summary>
                /// Reverses Serializar: "1283" gives times 3 and 5. When 100+pos is absent,
                /// valorTemp stays 0, so both times become 0 instead of the constructor's 3.
                /// </summary>
                public static void Deserializar(Configuracion4Entradas2Salidas cfg, ref List<ParConfig> parametros, int pos)
                {
                    UInt32 valorTemp = 0;
                    ParConfig tempParconfig = parametros.FirstOrDefault(x => x.IDParametro == 100 + pos);
                    if (tempParconfig != null) valorTemp = UInt32.Parse(tempParconfig.Valor.ToString());

                    // A stored UInt32.MaxValue leaves the times untouched, keeping the constructor
                    // defaults.
                    if (valorTemp != UInt32.MaxValue)
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            // The byte cast keeps only the low 8 bits of the shifted value, so
                            // each output gets only its own byte.
                            cfg.Salidas[i].TiempoActivo = (byte)(valorTemp >> (8 * i));
                        }
                    }
                }
                /// <summary>
                /// TiempoActivo is a byte, so its range of 0 to 255 fits the one byte each output
                /// gets in the packed value.
                /// </summary>
                public class ConfigUnaSalida
                {
                    public byte TiempoActivo { get; set; }
                }
            }

            /// <summary>
            /// Configuration with a flag under 1320+slot and one opening target under 100+slot. It
            /// starts with ControlAccesos true, ModuloApertura 255 and SalidaApertura 0.
            /// </summary>
            public class ConfiguracionRFID : ConfiguracionPeriferico
            {
                public bool ControlAccesos { get; set; }
                public byte ModuloApertura { get; set; }
                public byte SalidaApertura { get; set; }
                public ConfiguracionRFID()
                {
                    ControlAccesos = true;
                    ModuloApertura = 255;
                    SalidaApertura = 0;
                }
                /// <summary>
                /// Always writes two pairs, 1320+pos first and then 100+pos. With ControlAccesos
                /// true, 1320+pos holds "2", because only bit 1 is set.
                /// </summary>
                public static void Serializar(ConfiguracionRFID cfg, ref List<ParConfig> parametros, int pos)
                {
                    UInt32 valorTemp = 0;
                    if (cfg.ControlAccesos)
                        valorTemp |= (1 << 1);


                    parametros.Add(new ParConfig(1320 + pos, valorTemp.ToString()));

                    // The values 255 and 254 are stored as the whole byte and skip the nibble
                    // packing, so they come back unchanged, and SalidaApertura is not stored for
                    // them.
                    if (cfg.ModuloApertura == 255)
                        valorTemp = 255;
                    else if (cfg.ModuloApertura == 254)
                        valorTemp = 254;
                    else
                        valorTemp = (((UInt32)cfg.ModuloApertura) << 4) | cfg.SalidaApertura;


                    parametros.Add(new ParConfig(100 + pos, valorTemp.ToString()));
                }
                /// <summary>
                /// Returns before reading anything when 1320+pos is absent, even if 100+pos exists,
                /// so the object keeps its constructor defaults.
                /// </summary>
                public static void Deserializar(ConfiguracionRFID cfg, ref List<ParConfig> parametros, int pos)
                {
                    UInt32 valorTemp = 0;
                    ParConfig pc = parametros.FirstOrDefault(x => x.IDParametro == 1320 + pos);
                    if (pc == null) return;
                    else valorTemp = UInt32.Parse(pc.Valor.ToString());
                    // ControlAccesos is read back from bit 1, as Serializar writes it.
                    cfg.ControlAccesos = (valorTemp & (1 << 1)) != 0;

                    // When 100+pos is absent, parModuloApertura stays 0, and the else branch below
                    // sets module 0 with output 0.
                    uint parModuloApertura = 0;
                    ParConfig tempParconfig = parametros.FirstOrDefault(x => x.IDParametro == 100 + pos);
                    if (tempParconfig != null) parModuloApertura = UInt32.Parse(tempParconfig.Valor.ToString());
                    // Only the low byte is examined, matching the single byte Serializar writes. A
                    // stored 50 fails both sentinel checks and decodes to module 3, output 2.
                    if ((parModuloApertura & 0xFF) == 0xFF)
                    {
                        cfg.ModuloApertura = 255;
                        cfg.SalidaApertura = 0;
                    }
                    else if ((parModuloApertura & 0xFF) == 0xFE)
                    {
                        cfg.ModuloApertura = 254;
                        cfg.SalidaApertura = 0;
                    }
                    else
                    {
                        cfg.ModuloApertura = (byte)((parModuloApertura >> 4) & 0x0F);
                        cfg.SalidaApertura = (byte)(parModuloApertura & 0x0F);
                    }




                }

            }



            /// <summary>
            /// Configuration with one output, two flags under 1320+slot, and a value under 100+slot
            /// that holds the output time in byte 0 and the opening target in byte 1.
            /// </summary>
            public class ConfiguracionRFIDIO : ConfiguracionPeriferico
            {
                public List<ConfigUnaSalida> Salidas { get; set; }
                public bool ControlAccesos { get; set; }
                public bool InvertirSalida { get; set; }
                public byte ModuloApertura { get; set; }
                public byte SalidaApertura { get; set; }
                /// <summary>
                /// Builds exactly one output because the loops in Serializar and Deserializar run
                /// once. Other defaults match ConfiguracionRFID, plus InvertirSalida false.
                /// </summary>
                public ConfiguracionRFIDIO()
                {
                    Salidas = new List<ConfigUnaSalida>();
                    for (int s = 0; s < 1; s++)
                    {

                        ConfigUnaSalida salConfig = new ConfigUnaSalida();
                        salConfig.TiempoActivo = 3;
                        Salidas.Add(salConfig);
                    }
                    ControlAccesos = true;
                    InvertirSalida = false;
                    ModuloApertura = 255;
                    SalidaApertura = 0;
                }
                /// <summary>
                /// Worked case: time 3, module 2, output 1 give cfg100 = 3 | (2 &lt;&lt; 12) | (1
                /// &lt;&lt; 8) = 8451. ControlAccesos true with InvertirSalida false gives cfg1320
                /// = 1 &lt;&lt; 25 = 33554432.
                /// </summary>
                public static void Serializar(ConfiguracionRFIDIO cfg, ref List<ParConfig> parametros, int pos)
                {
                    UInt32 cfg1320 = 0;
                    UInt32 cfg100 = 0;

                    for (int i = 0; i < 1; i++)
                    {
                        cfg100 |= (((UInt32)cfg.Salidas[i].TiempoActivo) << (8 * i));
                    }


                    if (cfg.InvertirSalida)
                        cfg1320 |= (1 << 7);
                    if (cfg.ControlAccesos)
                        cfg1320 |= (1 << 25);

                    // Whole-byte values here are shifted into byte 1 (0xFF00 or 0xFE00), so they
                    // do not overlap the time held in byte 0.
                    if (cfg.ModuloApertura == 255)
                        cfg100 |= (0xff << 8);
                    else if (cfg.ModuloApertura == 254)
                        cfg100 |= (0xfe << 8);
                    else
                        cfg100 |= (UInt32)(((UInt32)cfg.ModuloApertura) << 12) | (UInt32)(((UInt32)cfg.SalidaApertura) << 8);



                    parametros.Add(new ParConfig(1320 + pos, cfg1320.ToString()));
                    parametros.Add(new ParConfig(100 + pos, cfg100.ToString()));
                }
                /// <summary>
                /// Returns with defaults when 1320+pos is absent. When 100+pos is absent, par100 is
                /// 0, which gives time 0, module 0 and output 0.
                /// </summary>
                public static void Deserializar(ConfiguracionRFIDIO cfg, ref List<ParConfig> parametros, int pos)
                {
                    UInt32 valorTemp = 0;
                    ParConfig pc = parametros.FirstOrDefault(x => x.IDParametro == 1320 + pos);
                    if (pc == null) return;
                    else valorTemp = UInt32.Parse(pc.Valor.ToString());
                    UInt32 par100 = 0;
                    ParConfig tempParconfig = parametros.FirstOrDefault(x => x.IDParametro == 100 + pos);
                    if (tempParconfig != null) par100 = UInt32.Parse(tempParconfig.Valor.ToString());
                    // A stored UInt32.MaxValue skips the whole 100+pos decode, leaving the time
                    // and the opening target at their defaults.
                    if (par100 != UInt32.MaxValue)
                    {
                        for (int i = 0; i < 1; i++)
                        {
                            cfg.Salidas[i].TiempoActivo = (byte)(par100 >> (8 * i));
                        }

                        // Byte 1 is checked for the whole-byte values first. For 8451, byte 1 is
                        // 0x21, so the else branch gives module (8451 >> 12) & 0x0F = 2 and output
                        // 0x21 & 0x0F = 1.
                        if (((par100 >> 8) & 0xff) == 0xff)
                        {
                            cfg.ModuloApertura = 255;
                            cfg.SalidaApertura = 0;
                        }
                        else if (((par100 >> 8) & 0xff) == 0xfe)
                        {
                            cfg.ModuloApertura = 254;
                            cfg.SalidaApertura = 0;
                        }
                        else
                        {
                            cfg.ModuloApertura = (byte)((par100 >> 12) & 0x0F);
                            cfg.SalidaApertura = (byte)((par100 >> 8) & 0x0F);
                        }
                    }
                    // Bit 7 only ever sets InvertirSalida to true. A freshly constructed instance
                    // already holds false, so a clear bit leaves it false.
                    if ((valorTemp & 0x80) != 0)
                    {
                        cfg.InvertirSalida = true;
                    }
                    // Unlike InvertirSalida, ControlAccesos is assigned either way, so a clear bit
                    // 25 overrides the constructor's true.
                    cfg.ControlAccesos = (valorTemp & (1 << 25)) != 0;


                }

                public class ConfigUnaSalida
                {
                    public byte TiempoActivo { get; set; }
                }
            }

            /// <summary>
            /// Configuration with one output, whose time is stored alone in byte 0 of the 100+slot
            /// value.
            /// </summary>
            public class ConfiguracionNX0370 : ConfiguracionPeriferico
            {
                public List<ConfigUnaSalida> Salidas { get; set; }
                public ConfiguracionNX0370()
                {
                    Salidas = new List<ConfigUnaSalida>();
                    for (int s = 0; s < 1; s++)
                    {

                        ConfigUnaSalida salConfig = new ConfigUnaSalida();
                        salConfig.TiempoActivo = 3;
                        Salidas.Add(salConfig);
                    }
                }
                /// <summary>
                /// With one output the loop runs once, so a time of 3 is stored as "3".
                /// </summary>
                public static void Serializar(ConfiguracionNX0370 cfg, ref List<ParConfig> parametros, int pos)
                {
                    UInt32 valorTemp = 0;
                    for (int i = 0; i < 1; i++)
                    {
                        valorTemp |= (((UInt32)cfg.Salidas[i].TiempoActivo) << (8 * i));
                    }
                    parametros.Add(new ParConfig(100 + pos, valorTemp.ToString()));
                }
                /// <summary>
                /// An absent 100+pos gives a time of 0, and a stored UInt32.MaxValue keeps the
                /// default of 3.
                /// </summary>
                public static void Deserializar(ConfiguracionNX0370 cfg, ref List<ParConfig> parametros, int pos)
                {
                    UInt32 valorTemp = 0;
                    ParConfig tempParconfig = parametros.FirstOrDefault(x => x.IDParametro == 100 + pos);
                    if (tempParconfig != null) valorTemp = UInt32.Parse(tempParconfig.Valor.ToString());

                    if (valorTemp != UInt32.MaxValue)
                    {
                        for (int i = 0; i < 1; i++)
                        {
                            cfg.Salidas[i].TiempoActivo = (byte)(valorTemp >> (8 * i));
                        }
                    }
                }
                public class ConfigUnaSalida
                {
                    public byte TiempoActivo { get; set; }
                }
            }

            /// <summary>
            /// Configuration that puts a reader module in the low nibble and three flags in bits 4
            /// to 6 under 1320+slot, and an opening target under 100+slot in the same nibble layout
            /// as ConfiguracionRFID.
            /// </summary>
            public class ConfiguracionTecladoNX9450 : ConfiguracionPeriferico
            {
                public byte ModuloLector { get; set; }
                public bool AccesoPin { get; set; }
                public bool PermitirMarcacion { get; set; }
                public bool Intercambiar_Asterisco { get; set; }
                public byte ModuloApertura { get; set; }
                public byte SalidaApertura { get; set; }
                public ConfiguracionTecladoNX9450()
                {
                    ModuloLector = 0;
                    AccesoPin = false;
                    PermitirMarcacion = false;
                    Intercambiar_Asterisco = false;
                    ModuloApertura = 255;
                    SalidaApertura = 0;
                }
                public static void Serializar(ConfiguracionTecladoNX9450 cfg, ref List<ParConfig> parametros, int pos)
                {
                    // ModuloLector must be 15 or less, or it overlaps the flag bits. Example:
                    // ModuloLector 2 with AccesoPin and Intercambiar_Asterisco set gives 2 | 16 |
                    // 64 = 82.
                    int val = cfg.ModuloLector;
                    if (cfg.AccesoPin)
                        val |= (1 << 4);
                    if (cfg.PermitirMarcacion)
                        val |= (1 << 5);
                    if (cfg.Intercambiar_Asterisco)
                        val |= (1 << 6);
                    parametros.Add(new ParConfig(1320 + pos, val.ToString()));

                    // Same opening-target encoding as ConfiguracionRFID: 255 and 254 stored as the
                    // whole byte, otherwise module << 4 | output.
                    UInt32 cfg100 = 0;
                    if (cfg.ModuloApertura == 255)
                        cfg100 = 0xff;
                    else if (cfg.ModuloApertura == 254)
                        cfg100 = 0xfe;
                    else
                        cfg100 = (UInt32)(((UInt32)cfg.ModuloApertura) << 4) | cfg.SalidaApertura;

                    parametros.Add(new ParConfig(100 + pos, cfg100.ToString()));
                }
                /// <summary>
                /// Returns with defaults when 1320+pos is absent. Otherwise it decodes the flags
                /// and then the opening target.
                /// </summary>
                public static void Deserializar(ConfiguracionTecladoNX9450 cfg, ref List<ParConfig> parametros, int pos)
                {
                    ParConfig pc = parametros.FirstOrDefault(x => x.IDParametro == 1320 + pos);
                    if (pc == null) return;
                    // Parsed as a byte, so stored text that is not a number from 0 to 255 makes
                    // byte.Parse throw. Values written by Serializar with ModuloLector at 15 or
                    // less stay within 0 to 127.
                    byte val1320 = byte.Parse(pc.Valor.ToString());

                    // For 82: 82 & 0x0F = 2 for the module, 0x10 set for AccesoPin, 32 clear, and
                    // 64 set.
                    cfg.ModuloLector = (byte)(val1320 & 0x0F);
                    if ((val1320 & 0x10) != 0)
                        cfg.AccesoPin = true;
                    else
                        cfg.AccesoPin = false;

                    cfg.PermitirMarcacion = (val1320 & 32) != 0;
                    cfg.Intercambiar_Asterisco = (val1320 & 64) != 0;

                    // An absent 100+pos leaves par100 at 0, which decodes as module 0, output 0.
                    uint par100 = 0;
                    ParConfig tempParconfig = parametros.FirstOrDefault(x => x.IDParametro == 100 + pos);
                    if (tempParconfig != null) par100 = UInt32.Parse(tempParconfig.Valor.ToString());

                    if ((par100 & 0xff) == 0xff)
                    {
                        cfg.ModuloApertura = 255;
                        cfg.SalidaApertura = 0;
                    }
                    else if ((par100 & 0xff) == 0xfe)
                    {
                        cfg.ModuloApertura = 254;
                        cfg.SalidaApertura = 0;
                    }
                    else
                    {
                        cfg.ModuloApertura = (byte)((par100 >> 4) & 0x0F);
                        cfg.SalidaApertura = (byte)(par100 & 0x0F);
                    }

                }

            }


            /// <summary>
            /// Configuration with the same name as the enclosing outer class, so the code here
            /// reaches it as Periferico.ConfiguracionPortero. It stores four output times under
            /// 1340+slot and three targets (opening, second opening, light) under 100+slot.
            /// </summary>
            public class ConfiguracionPortero : ConfiguracionPeriferico
            {
                public byte ModuloApertura { get; set; }
                public byte SalidaApertura { get; set; }
                public byte ModuloApertura2 { get; set; }
                public byte SalidaApertura2 { get; set; }
                public byte ModuloLuz { get; set; }
                public byte SalidaLuz { get; set; }

                public List<ConfigUnaSalida> Salidas { get; set; }
                /// <summary>
                /// Builds exactly four outputs, each with time 3, because both loops index
                /// Salidas[0] to [3]. All three modules start at 255, and the Salida* bytes start
                /// at 0.
                /// </summary>
                public ConfiguracionPortero()
                {

                    Salidas = new List<ConfigUnaSalida>();
                    for (int s = 0; s < 4; s++)
                    {

                        ConfigUnaSalida salConfig = new ConfigUnaSalida();
                        salConfig.TiempoActivo = 3;
                        Salidas.Add(salConfig);
                    }
                    ModuloApertura = 255;
                    ModuloApertura2 = 255;
                    ModuloLuz = 255;
                }
                /// <summary>
                /// Puts output i's time at bits 8*i of the 1340+pos value. With all four at 3 this
                /// gives 0x03030303 = 50529027.
                /// </summary>
                public static void Serializar(ConfiguracionPortero cfg, ref List<ParConfig> parametros, int pos)
                {
                    UInt32 valorTemp = 0;
                    for (int i = 0; i < 4; i++)
                    {
                        valorTemp |= (((UInt32)cfg.Salidas[i].TiempoActivo) << (8 * i));
                    }
                    parametros.Add(new ParConfig(1340 + pos, valorTemp.ToString()));

                    // Layout: byte 0 holds the opening target, byte 1 the second opening target,
                    // and byte 3 the light target. Byte 2 is always 0.
                    valorTemp = 0; //Cerradura y luz
                    if (cfg.ModuloApertura == 255)
                        valorTemp |= (0xff);
                    else if (cfg.ModuloApertura == 254)
                        valorTemp |= (0xfe);
                    else
                        valorTemp |= (UInt32)(((UInt32)cfg.ModuloApertura) << 4) | cfg.SalidaApertura;

                    if (cfg.ModuloApertura2 == 255)
                        valorTemp |= (0xff << 8);
                    else if (cfg.ModuloApertura2 == 254)
                        valorTemp |= (0xfe << 8);
                    else
                        valorTemp |= (UInt32)(((UInt32)cfg.ModuloApertura2) << 12) | (UInt32)(((UInt32)cfg.SalidaApertura2) << 8);


                    // The u suffix keeps the shifted constant unsigned. As an int, 0xff << 24
                    // would be negative and could not be OR'd into the UInt32.
                    if (cfg.ModuloLuz == 255)
                        valorTemp |= (0xffu << 24);
                    else if (cfg.ModuloLuz == 254)
                        valorTemp |= (0xfeu << 24);
                    else
                        valorTemp |= (UInt32)(((UInt32)cfg.ModuloLuz) << 28) | (UInt32)(((UInt32)cfg.SalidaLuz) << 24);


                    // Because byte 2 stays 0, the all-default value is 0xFF00FFFF rather than
                    // UInt32.MaxValue, so it is still decoded on load. Example: opening 1/2,
                    // second opening 255, light 3/4 gives 0x3400FF12 = 872480530.
                    parametros.Add(new ParConfig(100 + pos, valorTemp.ToString()));
                }
                /// <summary>
                /// When 1340+pos is absent, valorTemp is 0 and all four times become 0. A stored
                /// UInt32.MaxValue keeps the defaults of 3.
                /// </summary>
                public static void Deserializar(ConfiguracionPortero cfg, ref List<ParConfig> parametros, int pos)
                {
                    UInt32 valorTemp = 0;
                    ParConfig pc = parametros.FirstOrDefault(x => x.IDParametro == 1340 + pos);
                    if (pc != null) valorTemp = UInt32.Parse(pc.Valor.ToString());
                    if (valorTemp != UInt32.MaxValue)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            cfg.Salidas[i].TiempoActivo = (byte)(valorTemp >> (8 * i));
                        }

                    }

                    pc = parametros.FirstOrDefault(x => x.IDParametro == 100 + pos);
                    // If 100+pos is missing, valorTemp is UInt32.MaxValue, the no-data value, and
                    // the lock and light targets keep their defaults.
                    valorTemp = UInt32.MaxValue;
                    if (pc != null) valorTemp = UInt32.Parse(pc.Valor.ToString());
                    if (valorTemp != UInt32.MaxValue)
                    {
                        // Each target byte is decoded on its own. For 0x3400FF12, byte 0 is 0x12,
                        // which gives module 1 and output 2, and byte 1 is 0xFF, which gives
                        // ModuloApertura2 255.
                        UInt32 temp = valorTemp & 0xff;
                        if (temp == 0xff)
                            cfg.ModuloApertura = 255;
                        else if (temp == 0xfe)
                            cfg.ModuloApertura = 254;
                        else
                        {
                            cfg.ModuloApertura = (byte)(temp >> 4);
                            cfg.SalidaApertura = (byte)(temp & 0x0f);
                        }

                        // For whole-byte values only the module is assigned, so SalidaApertura2
                        // keeps whatever value it already held.
                        temp = (valorTemp >> 8) & 0xff;
                        if (temp == 0xff)
                            cfg.ModuloApertura2 = 255;
                        else if (temp == 0xfe)
                            cfg.ModuloApertura2 = 254;
                        else
                        {
                            cfg.ModuloApertura2 = (byte)(temp >> 4);
                            cfg.SalidaApertura2 = (byte)(temp & 0x0f);
                        }

                        // Byte 2 is skipped. For 0x3400FF12, byte 3 is 0x34, which gives light
                        // module 3 and output 4.
                        temp = (valorTemp >> 24) & 0xff;
                        if (temp == 0xff)
                            cfg.ModuloLuz = 255;
                        else if (temp == 0xfe)
                            cfg.ModuloLuz = 254;
                        else
                        {
                            cfg.ModuloLuz = (byte)(temp >> 4);
                            cfg.SalidaLuz = (byte)(temp & 0x0f);
                        }
                    }
                }

                public class ConfigUnaSalida
                {
                    public byte TiempoActivo { get; set; }
                }
            }

            #endregion clases_serializacion
            /// <summary>
            /// The cfg argument is expected to be a List&lt;Periferico&gt;. Entries are written in
            /// list order, so an entry's position decides which slot IDs it gets.
            /// </summary>
            public static void Serializar(object cfg, ref List<ParConfig> parametros, bool esLista)
            {
                List<Periferico> lista = cfg as List<Periferico>;

                // Slots start at 1, so the first entry uses IDs 1301, 101, 1321 and 1341.
                int pos = 1;

                foreach (Periferico item in lista)
                {
                    // The type is the top byte of the serial number. For example, 0x12000005 has
                    // type 0x12 and goes to the ConfiguracionPortero writer.
                    byte tipoTerminal = (byte)((item.NumSerie >> 24) & 0xFF);
                    // The serial number is written for every entry, including entries whose type
                    // matches no branch.
                    parametros.Add(new ParConfig(1300 + pos, item.NumSerie.ToString()));
                    if (tipoTerminal == 0x02)
                    {
                        // Configuracion must hold the class that matches the type byte. The as
                        // cast and the writer depend on it.
                        Periferico.Configuracion4Entradas2Salidas.Serializar((item.Configuracion as Periferico.Configuracion4Entradas2Salidas), ref parametros, pos);
                    }
                    else if (tipoTerminal == 1)
                    {
                        Periferico.ConfiguracionRFID.Serializar(item.Configuracion as Periferico.ConfiguracionRFID, ref parametros, pos);
                    }
                    else if (tipoTerminal == 4 || tipoTerminal == 5)
                    {
                        Periferico.ConfiguracionRFIDIO.Serializar(item.Configuracion as Periferico.ConfiguracionRFIDIO, ref parametros, pos);
                    }
                    else if (tipoTerminal == 0x08)
                    {
                        Periferico.ConfiguracionNX0370.Serializar(item.Configuracion as Periferico.ConfiguracionNX0370, ref parametros, pos);
                    }
                    else if (tipoTerminal == 0x0C)
                    {
                        Periferico.ConfiguracionTecladoNX9450.Serializar(item.Configuracion as Periferico.ConfiguracionTecladoNX9450, ref parametros, pos);
                    }
                    else if (tipoTerminal == 0x12)
                    {
                        Periferico.ConfiguracionPortero.Serializar(item.Configuracion as Periferico.ConfiguracionPortero, ref parametros, pos);
                    }
                    else
                    {
                        // Unmatched types, including a blank Periferico with NumSerie 0, get "0"
                        // under 1320+pos and 1340+pos and nothing under 100+pos.
                        parametros.Add(new ParConfig(1320 + pos, "0"));
                        parametros.Add(new ParConfig(1340 + pos, "0"));
                    }

                    pos++;
                }
            }
            /// <summary>
            /// Rebuilds the list from parameters using the same slot IDs Serializar writes. It
            /// clears the given list first, so the previous contents are lost before any parsing
            /// begins.
            /// </summary>
            public static void Deserializar(object cfg, ref List<ParConfig> parametros, bool esLista)
            {
                List<Periferico> lista = cfg as List<Periferico>;

                lista.Clear();

                // Always yields exactly 16 entries. A missing 1300+slot adds a blank Periferico,
                // so index i always matches slot i+1. Three serialized devices come back as three
                // filled entries followed by thirteen blank ones.
                for (int i = 0; i < 16; i++)
                {
                    ParConfig pc = parametros.FirstOrDefault(x => x.IDParametro == 1300 + i + 1);
                    if (pc != null)
                    {
                        // Each configuration is constructed before its reader runs, so fields the
                        // reader skips or cannot find keep the constructor defaults.
                        Periferico t = new Periferico();
                        t.NumSerie = UInt32.Parse(pc.Valor.ToString());
                        // The same top-byte rule as Serializar picks the class, so a serial number
                        // round-trips to the same configuration type.
                        byte tipoTerminal = (byte)((t.NumSerie >> 24) & 0xFF);
                        if (tipoTerminal == 0x02)
                        {
                            t.Configuracion = new Periferico.Configuracion4Entradas2Salidas();
                            Periferico.Configuracion4Entradas2Salidas.Deserializar((t.Configuracion as Periferico.Configuracion4Entradas2Salidas), ref parametros, i + 1);
                        }
                        else if (tipoTerminal == 1)
                        {
                            t.Configuracion = new Periferico.ConfiguracionRFID();
                            Periferico.ConfiguracionRFID.Deserializar(t.Configuracion as Periferico.ConfiguracionRFID, ref parametros, i + 1);
                        }
                        else if (tipoTerminal == 4 || tipoTerminal == 5)
                        {
                            t.Configuracion = new Periferico.ConfiguracionRFIDIO();
                            Periferico.ConfiguracionRFIDIO.Deserializar(t.Configuracion as Periferico.ConfiguracionRFIDIO, ref parametros, i + 1);
                        }
                        else if (tipoTerminal == 0x08)
                        {
                            t.Configuracion = new Periferico.ConfiguracionNX0370();
                            Periferico.ConfiguracionNX0370.Deserializar(t.Configuracion as Periferico.ConfiguracionNX0370, ref parametros, i + 1);
                        }
                        else if (tipoTerminal == 0x0C)
                        {
                            t.Configuracion = new Periferico.ConfiguracionTecladoNX9450();
                            Periferico.ConfiguracionTecladoNX9450.Deserializar(t.Configuracion as Periferico.ConfiguracionTecladoNX9450, ref parametros, i + 1);
                        }
                        else if (tipoTerminal == 0x12)
                        {
                            t.Configuracion = new Periferico.ConfiguracionPortero();

                            Periferico.ConfiguracionPortero.Deserializar(t.Configuracion as Periferico.ConfiguracionPortero, ref parametros, i + 1);
                        }

                        // Entries whose type matches no branch are still added, with their
                        // NumSerie set and Configuracion left null.
                        lista.Add(t);
                    }
                    else lista.Add(new Periferico());
                }
            }

        }

        
    }
}
