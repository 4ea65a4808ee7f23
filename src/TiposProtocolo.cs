/*
 * Defines the numeric codes shared across the Protocolo namespace: firmware and access-table
 * operations, activity types, event origins and flags, answer flags, call-end reasons,
 * teleprogramming parameter identifiers and audio control. It also defines the IFSK interface,
 * which pairs transmit calls with callbacks. Every enum is int-based and holds no state or logic.
 * Where a member has no explicit number, C# gives it the previous value plus one, or 0 for the
 * first member. Inserting a member in such a run therefore renumbers every member after it. The
 * flag enums use powers of two so several settings can share one value.
 */
using System;
using static Protocolo.Mensaje;

namespace Protocolo {

	// ----------------------------------------------------------------------------------------------
	// COMANDO : ActualizarFirmware
	// ----------------------------------------------------------------------------------------------

	// ----------------------------------------------------------------------------------------------
	// VALORES ENUM
	// ----------------------------------------------------------------------------------------------

	// Valores para la operacion de la peticion
	[EnumEnUnByte]
	[TipoProtocolo]
	public enum OperacionFirmware : int {
		/// <summary>
		/// These members are unnumbered, so they take 0, 1 and 2 in order; inserting a member above
		/// another shifts the code of every member below it.
		/// </summary>
		VALIDARFIRMWARE,
		ACTUALIZARFIRMWAREDEFLASH,
		VALIDARPAGINAFIRMWARE,
	}

	// ----------------------------------------------------------------------------------------------
	// COMANDO : ConsultaProgramas
	// ----------------------------------------------------------------------------------------------

	// ----------------------------------------------------------------------------------------------
	// VALORES ENUM
	// ----------------------------------------------------------------------------------------------

	[TipoProtocolo]
	[EnumEnUnByte]
	public enum TipoActividad : int {
		ENTRADA	= 1, // Definir valores distintos de 0 según el protocolo
		/// <summary>
		/// SALIDA takes 2 implicitly, following ENTRADA = 1.
		/// </summary>
		SALIDA,
	}

	// ----------------------------------------------------------------------------------------------
	// COMANDO : Evento
	// ----------------------------------------------------------------------------------------------

	// ----------------------------------------------------------------------------------------------
	// VALORES ENUM
	// ----------------------------------------------------------------------------------------------

	[TipoProtocolo]
	[EnumEnUnByte]
	[Flags]
	public enum FlagsEvento : int {
		/// <summary>
		/// Each member is a distinct power of two, so members combine with |; for example LLAMADA |
		/// EN_CONVERSACION is 4 + 64 = 68, and all seven together give 127.
		/// </summary>
		FECHAABSOLUTA		= 1,
		RELLAMADA			= 2,
		LLAMADA				= 4,
		SIN_LINEA			= 8,
		SOLO_NOTIFICACION	= 16,
		ABRE_AUDIO			= 32,
		EN_CONVERSACION		= 64,
	}

	[TipoProtocolo]
	[EnumEnUnByte]
	public enum Origen : int {
		/// <summary>
		/// The codes run consecutively from 1 to 31 with no gaps; 0 is not a member, so a
		/// default-initialized Origen matches none of them.
		/// </summary>
		BOTON			= 1, // Definir valores distintos de 0 según el protocolo
		UCR				= 2,
		ENTRADA_EXTERNA	= 3,
		AUTOCHK			= 4,
		BATBAJATERMINAL	= 5,
		FALLO_ELEC		= 6,
		RECUP_ELEC		= 7,
		HUMO			= 8,
		GAS				= 9,
		TEMPERATURA		= 10,
		TARJETA			= 11, // Eventos previos a PR
		BOTON_CANCELAR	= 12,
		BOTON_AUSENCIA	= 13,

		INACTIVIDAD			= 14,
		BATBAJAUCR			= 15,
		FALLOUCR			= 16,
		ALARMA_ACEPTADA		= 17,
		ALARMA_NORESPONDE	= 18,
		ALARMA_AYUDA		= 19,
		ACTIVIDAD_TARJETA	= 20, // Actividad ninguna de las anteriores en tarjeta(la cambiamos y antes no estaba)

		FALLO_PERIFERICO = 21,

		EVENTO_PRUEBA = 22,

		ERROR_LLAMANDO = 23, // Terminal en error al llamar

		FIN_REINTENTOS = 24, // No se ha avisado con el terminal durante los reintentos (solo se envía al final)

		ALARMA_FIN_EXTERNO = 25,

		LOG_LLENO = 26,
		ALARMA_FIN_DECT = 27,
		MEDICO			= 28,

		NOTIF_ALARMA    = 29,

		MODO_CODIFICAR	= 30,

		TELEF_ACCESO    = 31
	}

	// Valores para tipoUCR de un evento
	[EnumEnUnByte]
	[Flags]
	[TipoProtocolo]
	public enum FlagsUCR : int {
		/// <summary>
		/// Only one bit is named here, so any other set bit in a FlagsUCR value has no named
		/// meaning.
		/// </summary>
		BATERIABAJA		= 1,
	}

	// ----------------------------------------------------------------------------------------------
	// COMANDO : Consulta
	// ----------------------------------------------------------------------------------------------

	[TipoProtocolo]
	[EnumEnUnByte]
	public enum TablaAccesos : int {
		/// <summary>
		/// The later members count on from 1, so REGLAS_CALENDARIO is 2 and TIPOS_DIAS_INCLUSION is
		/// 6.
		/// </summary>
		PERFILES_LECTORES = 1, // Definir valores distintos de 0 según el protocolo
		REGLAS_CALENDARIO,
		TAGS_ACCESOS,
		DIAS_ESPECIALES,
		TIPOS_DIAS,
		TIPOS_DIAS_INCLUSION,
	}

	[EnumEnUnByte]
	[TipoProtocolo]
	public enum ConsultaDato : int {
		/// <summary>
		/// This is the only member, with value 0, which is also the default value of the type.
		/// </summary>
		CONSULTATEMPERATURA,
	}

	// ----------------------------------------------------------------------------------------------
	// COMANDO : Respuesta
	// ----------------------------------------------------------------------------------------------

	// Valores para flags de flagsRespuesta de una respuesta
	[TipoProtocolo]
	[Flags]
	public enum FlagsRespuesta : int {
		/// <summary>
		/// Unlike most enums here, this one carries no [EnumEnUnByte] attribute; its bits reach
		/// 16384, and all fifteen set together give 32767, which needs fifteen bits.
		/// </summary>
		AUDIO							= 1,
		FUERA_DE_HORA					= 2,
		RESET_DESDE_ULTIMA_DESCARGA		= 4,
		ERROR_FLASH_PROGRAMA			= 8,
		CAMBIO_CFG_LOCAL				= 16,
		PRUEBAS_PENDIENTES				= 32,
		DESCARGAS_PENDIENTES			= 64,
		REQUIERE_ACEPTAR				= 128,
		ACCESOS_VACIO					= 256,
		COLGAR_TARJETA					= 512,
		FALTA_OVERLAY					= 1024,
		TAREAS_PENDIENTES				= 2048,
		EN_MODO_HOSPITAL				= 4096,
		PRESENCIA_HOSPITAL				= 8192,
		ATENCION_VACIO					= 16384,
	}

	// ----------------------------------------------------------------------------------------------
	// COMANDO : FinalizarLlamada
	// ----------------------------------------------------------------------------------------------

	// Valores para motivoFinalizacion de la peticion
	[TipoProtocolo]
	[EnumEnUnByte]
	public enum MotivoFinalizacion : int {
		/// <summary>
		/// The explicit 0 starts the list and the rest follow as 1 to 5, so ERROR is 3 and
		/// NO_PUEDO_LLAMAR is 5.
		/// </summary>
		NO_RESPONDE		=0,
		HA_COLGADO,
		HA_ACEPTADO,
		ERROR,
		FIN_TELEPROG,
		NO_PUEDO_LLAMAR,
	}

	// ----------------------------------------------------------------------------------------------
	// COMANDO : Parametros de teleprogramación
	// ----------------------------------------------------------------------------------------------

	// Parametros de teleprogramacion (valores enviados en la respuesta a una NS).
	[TipoProtocolo]
	public enum ParametroTeleprog : int { // Definir valores distintos de 0 según el protocolo
		/// <summary>
		/// The members are listed out of numeric order, but each has an explicit value, so the
		/// listing order has no effect; single settings use 1 to 91, and the _X entries sit at
		/// round bases from 1000 to 1440 with unused values between them.
		/// </summary>
		CIU                             = 1,
		UCR_X                           = 1000,
		TIRADOR_X                       = 1100,
		ACCION_TIRADOR_X                = 1200,
		DETECTAR_DIALTONE               = 2,
		MARCACION_SILENCIOSA            = 3,
		MODO_ONLINE                     = 4,
		SEGUNDOS_PREALARMA              = 5,
		LUZLEDALARMA_DIA                = 6,
		VOLUMEN_ALTAVOZ_DIA             = 7,
		VOLUMEN_MICROFONO               = 8,
		VOLUMEN_SONIDOS_DIA             = 9,
		MINUTOS_DESCARGA_LOG            = 10,
		HORAS_AUTOCHK                   = 11,
		MINUTOS_REDISPARO               = 12,
		SUMAR_EVENTO_LLAMADA            = 13,
		NUM_REINTENTOS                  = 14,
		POLARIDAD_P1                    = 15,
		POLARIDAD_P2                    = 16,
		POLARIDAD_E1                    = 17,
		POLARIDAD_E2                    = 18,
		POLARIDAD_E3                    = 19,
		POLARIDAD_E4                    = 20,
		ACCION_P1                       = 21,
		ACCION_P2                       = 22,
		ACCION_E1                       = 23,
		ACCION_E2                       = 24,
		ACCION_E3                       = 25,
		ACCION_E4                       = 26,
		HORAS_CPM                       = 27,
		DURACION_TONOS                  = 28,
		MINUTOS_REINTENTO_DESCARGA_LOG  = 29,
		NUM_REINTENTOS_DESCARGA_LOG     = 30,
		LUZLEDALARMA_NOCHE              = 31,
		VOLUMEN_ALTAVOZ_NOCHE           = 32,
		VOLUMEN_SONIDOS_NOCHE           = 33,
		HORA_INICIO_NOCHE               = 34,
		HORA_FIN_NOCHE                  = 35,
		GUARDARLOGENFLASH               = 36,
		HORASALARMAUCR                  = 37,
		TELEFONOPARALELO                = 38,
		MODOUCR                         = 39,
		/// <summary>
		/// PERIFERICO_X, PERIFERICO_CFG_X and PERIFERICO_CFG2_X are spaced 20 apart, as
		/// EXTRA_TIRADOR_X and FILTRADO_TIRADOR_X are from ACCION_TIRADOR_X at 1200.
		/// </summary>
		PERIFERICO_X                    = 1300,
		PERIFERICO_CFG_X                = 1320,
		PERIFERICO_CFG2_X               = 1340,
		ACCION_ORIGEN_X                 = 1400,
		ACCION_ACCION_X                 = 1440,
		MINUTOSMAXCONVERSACION          = 40,
		ABRIR_ACCESOS_NO_DATOS_CA       = 41,
		ABRIR_ACCESOS_TERMINAL_NO_ENHORA = 42,
		NOTIFICAR_ACCESOS_INMEDIATA     = 43,
		COLGAR_LLAMADA_BOTON            = 44,
		PASAR_MANOSLIBRES_TELEF         = 45,
		DESACTIVAR_INTERRUPTOR          = 46,
		REQUERIR_TARJETA_FINALIZAR      = 47,
		UMBRAL_DETECCION_TPAR           = 48,
		PERMITIR_ENTRANTES              = 49,
		NUM_RINGS_AUTODESCOLGAR         = 50,
		RING_SILENCIOSO                 = 51,
		AUTODESCOLGAR_SILENCIO          = 52,
		MINUTOSREDISPAROACEPTADA        = 53,
		COLGARCON5                      = 54,
		USARDST                         = 55,
		TUTUTU                          = 56,
		FILTRADO_E1                     = 57,
		FILTRADO_E2                     = 58,
		FILTRADO_E3                     = 59,
		FILTRADO_E4                     = 60,
		FILTRADO_P1                     = 61,
		FILTRADO_P2                     = 62,
		COLGAR_LLAMADA_TARJETA			= 63,
		SEGUNDOS_SILENCIO_RING          = 64,
		NOTIFICAR_ESTADO_CAMA           = 65,
		EXTRA_TIRADOR_X                 = 1220,
		FILTRADO_TIRADOR_X              = 1240,
		REPETIR_TUTUTU					= 66,
		ENVIAR_ALARMAS_EN_ALARMA		= 67,

		TIPO_SENSOR_TEMP				= 68,
		ALARMA_TEMP						= 69,
		TEMP_MIN						= 70,
		TEMP_MAX						= 71,
		TEMP_CALIB						= 72,
        UMBRAL_LINEA                    = 73,
        UMBRAL_RING                    = 74,
        ACCION_TARJETERO_INTERNO        = 75,

		/// <summary>
		/// No member is assigned 76 or 77, so the numbering jumps from ACCION_TARJETERO_INTERNO at
		/// 75 to 78 here.
		/// </summary>
		POLARIDAD_E7                    = 78,
		POLARIDAD_E8                    = 79,
		ACCION_E7                       = 80,
		ACCION_E8                       = 81,
		FILTRADO_E7                     = 82,
		FILTRADO_E8                     = 83,

        MODO_HOSPITAL                   = 84,
        MINUTOS_MAX_PRESENCIA           = 85,

        ESCLAVO_BUS                     = 86,
		MODO_TELEFONO_MANOS_LIBRES      = 87,
		MARCACION_DECADICA              = 88,

		TUTUTU_PERMISIVO                = 89,
		MINUTO_INICIO_NOCHE             = 90,
		MINUTO_FIN_NOCHE                = 91
	}

	[TipoProtocolo]
	public enum ParametroTeleprogTexto : int { // Definir valores distintos de 0 según el protocolo
		/// <summary>
		/// The text parameters are numbered from 2001, above the highest ParametroTeleprog value of
		/// 1440, so the two sets never share a number.
		/// </summary>
		TELEFONOALARMAS					= 2001,
		TELEFONOVOZ						= 2002,
		CALLIDTELEPROG					= 2003,
		NOMBREHABITACION				= 2004
	}

	// ----------------------------------------------------------------------------------------------
	// COMANDO : Alarma
	// ----------------------------------------------------------------------------------------------

	[TipoProtocolo]
	public enum OperacionAlarma : int {
		/// <summary>
		/// These take implicit values 0 to 4; like ParametroTeleprog and FlagsRespuesta, this enum
		/// has no [EnumEnUnByte] attribute.
		/// </summary>
		ACEPTAR,
		ATENDER,
		ACTIVAR_TAREAS,
		DESACTIVAR_TAREAS,
		FIN_PRESENCIA
	}

	[TipoProtocolo]
	[EnumEnUnByte]
	public enum OperacionTablaAccesos : int {
		/// <summary>
		/// These take implicit values 0 to 2, so SELECCIONARBORRANDO is 1 and ACTUALIZAR is 2.
		/// </summary>
		SELECCIONAR,
		SELECCIONARBORRANDO,
		ACTUALIZAR,
	}

	[TipoProtocolo]
	[EnumEnUnByte]
	public enum OperacionFirmwarePeriferico : int {
		/// <summary>
		/// These take implicit values 0 to 3, with DARTIPOSPERI last at 3.
		/// </summary>
		VALIDARUPDATERPERI,
		VALIDARFIRMWAREPERI,
		ACTUALIZARPERI,
		DARTIPOSPERI,
	}

	// ----------------------------------------------------------------------------------------------
	// COMANDO : RespuestaCodigo
	// ----------------------------------------------------------------------------------------------

	[TipoProtocolo]
	[EnumEnUnByte]
	public enum ResultadoTeleprogramacionVal : int {
		/// <summary>
		/// TELEPROG_ERROR is 0 and TELEPROG_CORRECTA is 1, so a zeroed or default value reads as an
		/// error.
		/// </summary>
		TELEPROG_ERROR,
		TELEPROG_CORRECTA
	}

	[Flags]
	[TipoProtocolo]
	[EnumEnUnByte]
	public enum ControlAudio : int {
		/// <summary>
		/// FULLDUPLEX is 3, the union of ALTAVOZ (1) and MICROFONO (2), so HasFlag(ALTAVOZ) is true
		/// for it; DESACTIVAR is 0, and HasFlag(DESACTIVAR) returns true for any value, so that
		/// state must be tested with == instead.
		/// </summary>
		DESACTIVAR		=0,
		ALTAVOZ			=1,
		MICROFONO		=2,
		FULLDUPLEX		=3,
	}

	// ----------------------------------------------------------------------------------------------
	// PARAMETROS DE TELEPROGRAMACION PARA MANAGER
	// ----------------------------------------------------------------------------------------------

	// Parametros que envía Manager (desde SENTEL) a la base de datos y teleprog.
	// Los campos CODIGO y UCR_X recibe valores del enum, y el resto valores de MaquinaTeleprog.
	public enum ParametroTeleprogramacionSentel : int {
		/// <summary>
		/// These are unnumbered, so CODIGO is 0, UCR_X is 1, UCR1 through UCR8 are 2 to 9, and
		/// DESCARGAINMEDIATA is 14; this enum carries neither [TipoProtocolo] nor [EnumEnUnByte].
		/// </summary>
		CODIGO,
		UCR_X,
		UCR1,
		UCR2,
		UCR3,
		UCR4,
		UCR5,
		UCR6,
		UCR7,
		UCR8,
		TELEFONOALARMAS,
		TELEFONODESCARGAS,
		BORRARLOG,
		MANUAL,
		DESCARGAINMEDIATA,
	}

	// ----------------------------------------------------------------------------------------------
	// FSK
	// ----------------------------------------------------------------------------------------------
	public interface IFSK {
		/// <summary>
		/// The first four methods are calls into the transmitter, and the On members are callbacks
		/// it raises; OnComandoRecibido is the only member that returns a value, the Respuesta to
		/// the received Peticion.
		/// </summary>
		void ActivarFSK(bool activar); 
		void TransmitirFSK(byte[] datos); 
		void TransmitirSilencio(int duracion);
		/// <summary>
		/// This method and TransmitirSilencio both take an int duration, whose unit this interface
		/// does not fix; the tone is passed as a single char.
		/// </summary>
		void TransmitirDTMF(Char tono, int duracion);
		/// <summary>
		/// OnTxFinalizada and OnErrorEnvio take no arguments, so they carry no detail of which
		/// transmission ended or failed.
		/// </summary>
		void OnTxFinalizada();
		void OnErrorEnvio();
		Respuesta OnComandoRecibido(Peticion peticion);
		/// <summary>
		/// Unlike OnComandoRecibido, this callback returns nothing, so an incoming Respuesta is
		/// only handed over and never answered.
		/// </summary>
		void OnRespuestaRecibida(Respuesta respuesta);
	}
} // namespace Protocolo 
