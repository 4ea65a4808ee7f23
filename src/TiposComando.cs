/*
 * Defines the numeric command codes that both ends of the link share. TipoPeticionTCP numbers the
 * requests, and TipoRespuesta gives each response the same number as the request it answers. MNS
 * holds the card and encoding codes as ushort constants. These numbers travel in the frames, and
 * the tests expect them in the generated comandos.h: for example, PETICIONNUMPRUEBAS appears as
 * 0x0008 and RESPUESTANUMPRUEBAS as 0x8008. Changing any member's value therefore changes the
 * protocol on both sides.
 */
namespace Protocolo
{
    /// <summary>
    /// Request codes. Codes 0 to 7 belong to the packets in Paquetes.cs and 0x40 to 0x45 to MNS;
    /// every code is distinct, since ProtocoloTerminal finds a request's class by its code.
    /// </summary>
    public enum TipoPeticionTCP
    {
        /// <summary>
        /// The first member is pinned at 8, and each later member takes the previous value plus
        /// one. The 39 members therefore run from 8 to 46 (0x2E), below the 0x40 to 0x45 block in
        /// MNS. Inserting, removing or reordering a member renumbers every member after it, which
        /// silently changes the code each later request sends.
        /// </summary>
        PETICION_NUM_PRUEBAS = 8,
        PETICION_BORRAR_PRUEBAS,
        PETICION_DESCARGA_PRUEBAS,
        PETICION_TEST_7,
        PETICION_RESET,
        PETICION_HORA,
        PETICION_PONER_EN_HORA,
        PETICION_FIN_TRANSMISION,
        PETICION_FINALIZAR_LLAMADA,
        PETICION_ACCION_ALARMA,
        PETICION_ACCION_ALARMA_PARAMS,
        PETICION_ALARMA_REMOTA,
        PETICION_EJECUTAR_ACCIONES,
        PETICION_CONSULTAR_DATO,
        PETICION_ESTADO_UCRS,
        PETICION_TELEPROGRAMAR,
        PETICION_TELEPROGRAMAR_ANDOR,
        PETICION_TELEPROGRAMAR_TEXTO,
        PETICION_TELEPROGRAMAR_EXTRA,
        PETICION_TELEPROGRAMAR_TEXTO_EXTRA,
        PETICION_LEER_TELEPROGRAMACION,
        PETICION_LEER_TELEPROGRAMACION_TEXTO,
        PETICION_LEER_TELEPROGRAMACION_EXTRA,
        PETICION_LEER_TELEPROGRAMACION_TEXTO_EXTRA,
        /// <summary>
        /// This notification sits in the request enum and takes the next number in the sequence, 32
        /// (0x20), exactly like a request. Its answer in TipoRespuesta reuses that same code.
        /// </summary>
        NOTIFICACION_FIN_TELEPROG_PERIFERICO,
        PETICION_TABLA_ACCESOS,
        PETICION_ESCRIBIR_ELEMENTO_TABLA_ACCESOS,
        PETICION_PIN_TARJETA,
        PETICION_ACTIVAR_MODO_CODIFICAR,
        PETICION_FINALIZAR_MODO_CODIFICAR,
        PETICION_CODIFICACION_ONLINE,
        PETICION_CONSULTA_CODIGOS_CODIFICACION,
        PETICION_ESCRIBIR_DATAFLASH,
        PETICION_ESCRIBIR_FIRMWARE,
        PETICION_ESCRIBIR_OVERLAY,
        PETICION_VERIFICAR_OVERLAY,
        PETICION_OPERACION_FIRMWARE,
        PETICION_ESCRIBIR_FIRMWARE_PERIFERICO,
        /// <summary>
        /// This is the last member, so its value is 46. A member added after it would get 47, and
        /// the sequence can grow to 0x3F before it meets the first MNS code.
        /// </summary>
        PETICION_OPERACION_FIRMWARE_PERIFERICO,
    }

    /// <summary>
    /// Response codes: each is the code of the request it answers, and Respuesta adds bit 15.
    /// </summary>
    public enum TipoRespuesta
    {
        /// <summary>
        /// Each response member is defined from its request member rather than by its own number,
        /// so it follows the request if the request enum is renumbered. The enum value itself is
        /// only the bare code: RespuestaNumPruebas is 8, not 0x8008.
        /// </summary>
        RespuestaNumPruebas = TipoPeticionTCP.PETICION_NUM_PRUEBAS,
        RespuestaBorrarPruebas = TipoPeticionTCP.PETICION_BORRAR_PRUEBAS,
        RespuestaDescargaPruebas = TipoPeticionTCP.PETICION_DESCARGA_PRUEBAS,
        RespuestaTest7 = TipoPeticionTCP.PETICION_TEST_7,
        RespuestaReset = TipoPeticionTCP.PETICION_RESET,
        RespuestaHora = TipoPeticionTCP.PETICION_HORA,
        RespuestaPonerEnHora = TipoPeticionTCP.PETICION_PONER_EN_HORA,
        RespuestaFinTransmision = TipoPeticionTCP.PETICION_FIN_TRANSMISION,
        RespuestaFinalizarLlamada = TipoPeticionTCP.PETICION_FINALIZAR_LLAMADA,
        RespuestaAccionAlarma = TipoPeticionTCP.PETICION_ACCION_ALARMA,
        RespuestaAccionAlarmaParams = TipoPeticionTCP.PETICION_ACCION_ALARMA_PARAMS,
        RespuestaAlarmaRemota = TipoPeticionTCP.PETICION_ALARMA_REMOTA,
        RespuestaEjecutarAcciones = TipoPeticionTCP.PETICION_EJECUTAR_ACCIONES,
        RespuestaConsultarDato = TipoPeticionTCP.PETICION_CONSULTAR_DATO,
        RespuestaEstadoUCRs = TipoPeticionTCP.PETICION_ESTADO_UCRS,
        RespuestenaTeleprogramar = TipoPeticionTCP.PETICION_TELEPROGRAMAR,
        RespuestenaTeleprogramarAndOr = TipoPeticionTCP.PETICION_TELEPROGRAMAR_ANDOR,
        RespuestenaTeleprogramarTexto = TipoPeticionTCP.PETICION_TELEPROGRAMAR_TEXTO,
        RespuestaTeleprogramarExtra = TipoPeticionTCP.PETICION_TELEPROGRAMAR_EXTRA,
        RespuestaTeleprogramarTextoExtra = TipoPeticionTCP.PETICION_TELEPROGRAMAR_TEXTO_EXTRA,
        RespuestaLeerTeleprogramacion = TipoPeticionTCP.PETICION_LEER_TELEPROGRAMACION,
        RespuestaLeerTeleprogramacionTexto = TipoPeticionTCP.PETICION_LEER_TELEPROGRAMACION_TEXTO,
        RespuestaLeerTeleprogramacionExtra = TipoPeticionTCP.PETICION_LEER_TELEPROGRAMACION_EXTRA,
        RespuestaLeerTeleprogramacionTextoExtra = TipoPeticionTCP.PETICION_LEER_TELEPROGRAMACION_TEXTO_EXTRA,
        /// <summary>
        /// This response answers a notification, not a request, but it still reuses that
        /// notification's code, 32.
        /// </summary>
        RespuestaFinTeleprogPeriferico = TipoPeticionTCP.NOTIFICACION_FIN_TELEPROG_PERIFERICO,
        RespuestaTablaAccesos = TipoPeticionTCP.PETICION_TABLA_ACCESOS,
        RespuestaEscrbirElementoTablaAccesos = TipoPeticionTCP.PETICION_ESCRIBIR_ELEMENTO_TABLA_ACCESOS,
        RespuestaConsultaPinTarjeta = TipoPeticionTCP.PETICION_PIN_TARJETA,
        RespuestaActivarModoCodificar = TipoPeticionTCP.PETICION_ACTIVAR_MODO_CODIFICAR,
        RespuestaFinalizarModoCodificar = TipoPeticionTCP.PETICION_FINALIZAR_MODO_CODIFICAR,
        RespuestaCodificacionOnline = TipoPeticionTCP.PETICION_CODIFICACION_ONLINE,
        RespuestaConsultaCodigosCodificacion = TipoPeticionTCP.PETICION_CONSULTA_CODIGOS_CODIFICACION,
        RespuestaEscribirDataflash = TipoPeticionTCP.PETICION_ESCRIBIR_DATAFLASH,
        RespuestaEscribirFirmware = TipoPeticionTCP.PETICION_ESCRIBIR_FIRMWARE,
        RespuestaEscribirOverlay = TipoPeticionTCP.PETICION_ESCRIBIR_OVERLAY,
        RespuestaVerificarOverlay = TipoPeticionTCP.PETICION_VERIFICAR_OVERLAY,
        RespuestaOperacionFirmware = TipoPeticionTCP.PETICION_OPERACION_FIRMWARE,
        RespuestaEscribirFirmwarePeriferico = TipoPeticionTCP.PETICION_ESCRIBIR_FIRMWARE_PERIFERICO,
        RespuestaOperacionFirmwarePeriferico = TipoPeticionTCP.PETICION_OPERACION_FIRMWARE_PERIFERICO,
    }

    /// <summary>
    /// Codes of the card and encoding messages. A RESPUESTA_ code is that of the request or
    /// notification it answers.
    /// </summary>
    public static class MNS
    {
        /// <summary>
        /// These are six consecutive codes, 0x40 to 0x45, alternating between a request or
        /// notification the centre sends and the one that follows it. They are declared as ushort
        /// constants rather than enum members, so they can be compared with a 16-bit command code
        /// directly, without a cast.
        /// </summary>
        public const ushort PETICION_CONSULTA_ACCION_TARJETA = 0x40;
        public const ushort NOTIFICACION_CONSULTA_ACCION_TARJETA = 0x41;
        public const ushort PETICION_CONSULTA_PENDIENTES = 0x42;
        public const ushort NOTIFICACION_PENDIENTES = 0x43;
        public const ushort PETICION_EJECUTAR_CODIFICACION = 0x44;
        public const ushort NOTIFICAR_RESULTADO_CODIFICACION = 0x45;

        /// <summary>
        /// Each response constant equals the request or notification constant it answers, so the
        /// answer to 0x40 is again 0x40. The header test shows the response bit being added only
        /// when the code is written out: RESPUESTACONSULTAACCIONTARJETA appears there as 0x8040.
        /// </summary>
        public const ushort RESPUESTA_CONSULTA_ACCION_TARJETA = PETICION_CONSULTA_ACCION_TARJETA;
        public const ushort RESPUESTA_NOTIFICACION_CONSULTA_ACCION_TARJETA = NOTIFICACION_CONSULTA_ACCION_TARJETA;
        public const ushort RESPUESTA_CONSULTA_PENDIENTES = PETICION_CONSULTA_PENDIENTES;
        public const ushort RESPUESTA_NOTIFICACION_PENDIENTES = NOTIFICACION_PENDIENTES;
        public const ushort RESPUESTA_EJECUTAR_CODIFICACION = PETICION_EJECUTAR_CODIFICACION;
        public const ushort RESPUESTA_RESULTADO_CODIFICACION = NOTIFICAR_RESULTADO_CODIFICACION;
    }
}
