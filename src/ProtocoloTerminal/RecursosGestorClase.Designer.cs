namespace ProtocoloTerminal {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RecursosGestorClase {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RecursosGestorClase() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ProtocoloTerminal.RecursosGestorClase", typeof(RecursosGestorClase).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AccionEntrada_ALARMA {
            get {
                return ResourceManager.GetString("AccionEntrada_ALARMA", resourceCulture);
            }
        }
        
        public static string AccionEntrada_ALARMANOCHE {
            get {
                return ResourceManager.GetString("AccionEntrada_ALARMANOCHE", resourceCulture);
            }
        }
        
        public static string AccionEntrada_CPMOV {
            get {
                return ResourceManager.GetString("AccionEntrada_CPMOV", resourceCulture);
            }
        }
        
        public static string AccionEntrada_NINGUNA {
            get {
                return ResourceManager.GetString("AccionEntrada_NINGUNA", resourceCulture);
            }
        }
        
        public static string AccionTarjetero_ACCESOS {
            get {
                return ResourceManager.GetString("AccionTarjetero_ACCESOS", resourceCulture);
            }
        }
        
        public static string AccionTarjetero_ACCESOS_Y_PRESENCIA {
            get {
                return ResourceManager.GetString("AccionTarjetero_ACCESOS_Y_PRESENCIA", resourceCulture);
            }
        }
        
        public static string AccionTarjetero_ATENDER {
            get {
                return ResourceManager.GetString("AccionTarjetero_ATENDER", resourceCulture);
            }
        }
        
        public static string AccionTarjetero_PRESENCIA {
            get {
                return ResourceManager.GetString("AccionTarjetero_PRESENCIA", resourceCulture);
            }
        }
        
        public static string AccionTarjeteroInterno {
            get {
                return ResourceManager.GetString("AccionTarjeteroInterno", resourceCulture);
            }
        }
        
        public static string AccionTarjeteroInterno_D {
            get {
                return ResourceManager.GetString("AccionTarjeteroInterno_D", resourceCulture);
            }
        }
        
        public static string AutoDescolgarEntrantes {
            get {
                return ResourceManager.GetString("AutoDescolgarEntrantes", resourceCulture);
            }
        }
        
        public static string AutoDescolgarEntrantes_D {
            get {
                return ResourceManager.GetString("AutoDescolgarEntrantes_D", resourceCulture);
            }
        }
        
        public static string AutodescolgarSilencio {
            get {
                return ResourceManager.GetString("AutodescolgarSilencio", resourceCulture);
            }
        }
        
        public static string AutodescolgarSilencio_D {
            get {
                return ResourceManager.GetString("AutodescolgarSilencio_D", resourceCulture);
            }
        }
        
        public static string CallIDTeleprog {
            get {
                return ResourceManager.GetString("CallIDTeleprog", resourceCulture);
            }
        }
        
        public static string CallIDTeleprog_D {
            get {
                return ResourceManager.GetString("CallIDTeleprog_D", resourceCulture);
            }
        }
        
        public static string Categoria_10General {
            get {
                return ResourceManager.GetString("Categoria_10General", resourceCulture);
            }
        }
        
        public static string Categoria_11General {
            get {
                return ResourceManager.GetString("Categoria_11General", resourceCulture);
            }
        }
        
        public static string Categoria_11Telefonos {
            get {
                return ResourceManager.GetString("Categoria_11Telefonos", resourceCulture);
            }
        }
        
        public static string Categoria_12Entradas {
            get {
                return ResourceManager.GetString("Categoria_12Entradas", resourceCulture);
            }
        }
        
        public static string Categoria_23Comandos {
            get {
                return ResourceManager.GetString("Categoria_23Comandos", resourceCulture);
            }
        }
        
        public static string Categoria_30Alarmas {
            get {
                return ResourceManager.GetString("Categoria_30Alarmas", resourceCulture);
            }
        }
        
        public static string Categoria_33Apertura {
            get {
                return ResourceManager.GetString("Categoria_33Apertura", resourceCulture);
            }
        }
        
        public static string Categoria_40Telefonia {
            get {
                return ResourceManager.GetString("Categoria_40Telefonia", resourceCulture);
            }
        }
        
        public static string Categoria_44SensorPuerta {
            get {
                return ResourceManager.GetString("Categoria_44SensorPuerta", resourceCulture);
            }
        }
        
        public static string Categoria_50Dispositivos {
            get {
                return ResourceManager.GetString("Categoria_50Dispositivos", resourceCulture);
            }
        }
        
        public static string Categoria_55Luz {
            get {
                return ResourceManager.GetString("Categoria_55Luz", resourceCulture);
            }
        }
        
        public static string Categoria_66Marcacion {
            get {
                return ResourceManager.GetString("Categoria_66Marcacion", resourceCulture);
            }
        }
        
        public static string Categoria_77Codigos {
            get {
                return ResourceManager.GetString("Categoria_77Codigos", resourceCulture);
            }
        }
        
        public static string Categoria_88ConfigAvanzada {
            get {
                return ResourceManager.GetString("Categoria_88ConfigAvanzada", resourceCulture);
            }
        }
        
        public static string CIU {
            get {
                return ResourceManager.GetString("CIU", resourceCulture);
            }
        }
        
        public static string CIU_D {
            get {
                return ResourceManager.GetString("CIU_D", resourceCulture);
            }
        }
        
        public static string ColgarCon5 {
            get {
                return ResourceManager.GetString("ColgarCon5", resourceCulture);
            }
        }
        
        public static string ColgarCon5_D {
            get {
                return ResourceManager.GetString("ColgarCon5_D", resourceCulture);
            }
        }
        
        public static string ColgarLlamadaTarjeta {
            get {
                return ResourceManager.GetString("ColgarLlamadaTarjeta", resourceCulture);
            }
        }
        
        public static string ColgarLlamadaTarjeta_D {
            get {
                return ResourceManager.GetString("ColgarLlamadaTarjeta_D", resourceCulture);
            }
        }
        
        public static string Comandos1Digito {
            get {
                return ResourceManager.GetString("Comandos1Digito", resourceCulture);
            }
        }
        
        public static string Comandos1Digito_D {
            get {
                return ResourceManager.GetString("Comandos1Digito_D", resourceCulture);
            }
        }
        
        public static string ConfigEntrada_CAMBIO {
            get {
                return ResourceManager.GetString("ConfigEntrada_CAMBIO", resourceCulture);
            }
        }
        
        public static string ConfigEntrada_DESACTIVADA {
            get {
                return ResourceManager.GetString("ConfigEntrada_DESACTIVADA", resourceCulture);
            }
        }
        
        public static string ConfigEntrada_INVERSA {
            get {
                return ResourceManager.GetString("ConfigEntrada_INVERSA", resourceCulture);
            }
        }
        
        public static string ConfigEntrada_NORMAL {
            get {
                return ResourceManager.GetString("ConfigEntrada_NORMAL", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_AbrirAccesoNoDatosCA {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_AbrirAccesoNoDatosCA", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_AbrirAccesoNoDatosCA_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_AbrirAccesoNoDatosCA_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_AbrirAccesoNoHoraCfg {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_AbrirAccesoNoHoraCfg", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_AbrirAccesoNoHoraCfg_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_AbrirAccesoNoHoraCfg_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_AccionE1 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_AccionE1", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_AccionE2 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_AccionE2", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_AccionE3 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_AccionE3", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_AccionE4 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_AccionE4", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_AccionE7 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_AccionE7", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_AccionE8 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_AccionE8", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_AccionP1 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_AccionP1", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_AccionP2 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_AccionP2", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_AlarmaTemperatura {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_AlarmaTemperatura", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_AlarmaTemperatura_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_AlarmaTemperatura_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_Calibracion {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_Calibracion", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_Calibracion_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_Calibracion_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_ColgarLlamadaConBoton {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_ColgarLlamadaConBoton", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_ColgarLlamadaConBoton_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_ColgarLlamadaConBoton_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_DesactivarInterruptorEncendido {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_DesactivarInterruptorEncendido", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_DesactivarInterruptorEncendido_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_DesactivarInterruptorEncendido_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_DetectarDialtone {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_DetectarDialtone", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_DetectarDialtone_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_DetectarDialtone_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_EnviarAlarmasEnAlarma {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_EnviarAlarmasEnAlarma", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_EnviarAlarmasEnAlarma_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_EnviarAlarmasEnAlarma_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_EnviarNotificacionesCama {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_EnviarNotificacionesCama", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_EnviarNotificacionesCama_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_EnviarNotificacionesCama_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_FiltradoE7 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_FiltradoE7", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_FiltradoE8 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_FiltradoE8", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_HorasAlarmaUCR {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_HorasAlarmaUCR", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_HorasAlarmaUCR_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_HorasAlarmaUCR_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_HorasAutochk {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_HorasAutochk", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_HorasAutochk_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_HorasAutochk_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_HorasCPM {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_HorasCPM", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_HorasCPM_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_HorasCPM_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_LuzLedAlarma_Dia {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_LuzLedAlarma_Dia", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_LuzLedAlarma_Dia_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_LuzLedAlarma_Dia_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_LuzLedAlarma_Noche {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_LuzLedAlarma_Noche", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_LuzLedAlarma_Noche_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_LuzLedAlarma_Noche_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_MinutosDescargaLog {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_MinutosDescargaLog", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_MinutosDescargaLog_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_MinutosDescargaLog_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_MinutosMaxPresencia {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_MinutosMaxPresencia", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_MinutosMaxPresencia_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_MinutosMaxPresencia_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_ModoHospital {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_ModoHospital", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_ModoHospital_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_ModoHospital_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_ModoOnline {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_ModoOnline", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_ModoOnline_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_ModoOnline_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_NotificarAccesosOnline {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_NotificarAccesosOnline", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_PasarManosLibresATelefono {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_PasarManosLibresATelefono", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_PasarManosLibresATelefono_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_PasarManosLibresATelefono_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_PolaridadE1 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_PolaridadE1", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_PolaridadE1_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_PolaridadE1_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_PolaridadE2 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_PolaridadE2", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_PolaridadE2_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_PolaridadE2_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_PolaridadE3 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_PolaridadE3", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_PolaridadE3_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_PolaridadE3_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_PolaridadE4 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_PolaridadE4", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_PolaridadE4_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_PolaridadE4_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_PolaridadE7 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_PolaridadE7", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_PolaridadE8 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_PolaridadE8", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_PolaridadP1 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_PolaridadP1", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_PolaridadP1_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_PolaridadP1_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_PolaridadP2 {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_PolaridadP2", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_PolaridadP2_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_PolaridadP2_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_RepetirLlamadaTUTUTU {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_RepetirLlamadaTUTUTU", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_RepetirLlamadaTUTUTU_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_RepetirLlamadaTUTUTU_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_RequerirTarjetaFinalizar {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_RequerirTarjetaFinalizar", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_RequerirTarjetaFinalizar_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_RequerirTarjetaFinalizar_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_SegundosPrealarma {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_SegundosPrealarma", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_SegundosPrealarma_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_SegundosPrealarma_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_SensorTemp {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_SensorTemp", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_SensorTemp_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_SensorTemp_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_TemperaturaMaxima {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_TemperaturaMaxima", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_TemperaturaMaxima_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_TemperaturaMaxima_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_TemperaturaMinima {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_TemperaturaMinima", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_TemperaturaMinima_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_TemperaturaMinima_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_UmbralLinea {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_UmbralLinea", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_UmbralLinea_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_UmbralLinea_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_VolumenAltavoz_Dia {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_VolumenAltavoz_Dia", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_VolumenAltavoz_Dia_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_VolumenAltavoz_Dia_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_VolumenAltavoz_Noche {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_VolumenAltavoz_Noche", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_VolumenAltavoz_Noche_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_VolumenAltavoz_Noche_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_VolumenMicrofono {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_VolumenMicrofono", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_VolumenMicrofono_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_VolumenMicrofono_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_VolumenSonidos_Dia {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_VolumenSonidos_Dia", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_VolumenSonidos_Dia_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_VolumenSonidos_Dia_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_VolumenSonidos_Noche {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_VolumenSonidos_Noche", resourceCulture);
            }
        }
        
        public static string ConfiguracionFenbenia_VolumenSonidos_Noche_D {
            get {
                return ResourceManager.GetString("ConfiguracionFenbenia_VolumenSonidos_Noche_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionLuz4Col_Bip {
            get {
                return ResourceManager.GetString("ConfiguracionLuz4Col_Bip", resourceCulture);
            }
        }
        
        public static string ConfiguracionLuz4Col_Luminosidad {
            get {
                return ResourceManager.GetString("ConfiguracionLuz4Col_Luminosidad", resourceCulture);
            }
        }
        
        public static string ConfiguracionLuz4Col_Progresivo {
            get {
                return ResourceManager.GetString("ConfiguracionLuz4Col_Progresivo", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_AvisoPuertaAbierta {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_AvisoPuertaAbierta", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_CodigoActivarAudio {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_CodigoActivarAudio", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_CodigoApertura {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_CodigoApertura", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_CodigoApertura2 {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_CodigoApertura2", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_CodigoBajarAlt {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_CodigoBajarAlt", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_CodigoBajarMic {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_CodigoBajarMic", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_CodigoCambioModo {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_CodigoCambioModo", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_CodigoColgar {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_CodigoColgar", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_CodigoLuz {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_CodigoLuz", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_CodigoProgramacion {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_CodigoProgramacion", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_CodigoSubirAlt {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_CodigoSubirAlt", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_CodigoSubirMic {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_CodigoSubirMic", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_ColgarAlAbrir {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_ColgarAlAbrir", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_DescolgarEsclavo {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_DescolgarEsclavo", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_DescolgarEsclavo_D {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_DescolgarEsclavo_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_EntradaManual {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_EntradaManual", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_EntradaSensor {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_EntradaSensor", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_EsclavoBus_D {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_EsclavoBus_D", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_ModoActivacionLuz {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_ModoActivacionLuz", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_ModoCamara {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_ModoCamara", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_ModoFuncionamiento {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_ModoFuncionamiento", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_ModoLlamadaPuertaAbierta {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_ModoLlamadaPuertaAbierta", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_ModuloAlarma {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_ModuloAlarma", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_ModuloApertura {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_ModuloApertura", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_ModuloApertura2 {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_ModuloApertura2", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_ModuloLuz {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_ModuloLuz", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_ModuloManual {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_ModuloManual", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_ModuloSensor {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_ModuloSensor", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_PolaridadSensor {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_PolaridadSensor", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_SalidaAlarma {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_SalidaAlarma", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_SalidaApertura {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_SalidaApertura", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_SalidaApertura2 {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_SalidaApertura2", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_SalidaLuz {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_SalidaLuz", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_SegundosRellamada {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_SegundosRellamada", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_TelefonoDatos {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_TelefonoDatos", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_TelefonoDia {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_TelefonoDia", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_TelefonoNoche {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_TelefonoNoche", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_TiempoApertura {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_TiempoApertura", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_TiempoApertura2 {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_TiempoApertura2", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_TiempoMaxConversacion {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_TiempoMaxConversacion", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_TiempoPuertaAbierta {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_TiempoPuertaAbierta", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_VolumenAltavoz {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_VolumenAltavoz", resourceCulture);
            }
        }
        
        public static string ConfiguracionPortero_VolumenMicrofono {
            get {
                return ResourceManager.GetString("ConfiguracionPortero_VolumenMicrofono", resourceCulture);
            }
        }
        
        public static string DetectarTUTUTU {
            get {
                return ResourceManager.GetString("DetectarTUTUTU", resourceCulture);
            }
        }
        
        public static string DetectarTUTUTU_D {
            get {
                return ResourceManager.GetString("DetectarTUTUTU_D", resourceCulture);
            }
        }
        
        public static string DigitosMarcacionDirecto {
            get {
                return ResourceManager.GetString("DigitosMarcacionDirecto", resourceCulture);
            }
        }
        
        public static string DispInalambricos {
            get {
                return ResourceManager.GetString("DispInalambricos", resourceCulture);
            }
        }
        
        public static string DuracionDTMF_DURACION_100 {
            get {
                return ResourceManager.GetString("DuracionDTMF_DURACION_100", resourceCulture);
            }
        }
        
        public static string DuracionDTMF_DURACION_200 {
            get {
                return ResourceManager.GetString("DuracionDTMF_DURACION_200", resourceCulture);
            }
        }
        
        public static string DuracionDTMF_DURACION_300 {
            get {
                return ResourceManager.GetString("DuracionDTMF_DURACION_300", resourceCulture);
            }
        }
        
        public static string DuracionDTMF_DURACION_400 {
            get {
                return ResourceManager.GetString("DuracionDTMF_DURACION_400", resourceCulture);
            }
        }
        
        public static string DuracionDTMF_DURACION_500 {
            get {
                return ResourceManager.GetString("DuracionDTMF_DURACION_500", resourceCulture);
            }
        }
        
        public static string DuracionDTMF_DURACION_600 {
            get {
                return ResourceManager.GetString("DuracionDTMF_DURACION_600", resourceCulture);
            }
        }
        
        public static string DuracionDTMF_DURACION_70 {
            get {
                return ResourceManager.GetString("DuracionDTMF_DURACION_70", resourceCulture);
            }
        }
        
        public static string DuracionDTMF_DURACION_700 {
            get {
                return ResourceManager.GetString("DuracionDTMF_DURACION_700", resourceCulture);
            }
        }
        
        public static string DuracionTonos {
            get {
                return ResourceManager.GetString("DuracionTonos", resourceCulture);
            }
        }
        
        public static string DuracionTonos_D {
            get {
                return ResourceManager.GetString("DuracionTonos_D", resourceCulture);
            }
        }
        
        public static string EntradaModuloNo_ENTRADA_1 {
            get {
                return ResourceManager.GetString("EntradaModuloNo_ENTRADA_1", resourceCulture);
            }
        }
        
        public static string EntradaModuloNo_ENTRADA_2 {
            get {
                return ResourceManager.GetString("EntradaModuloNo_ENTRADA_2", resourceCulture);
            }
        }
        
        public static string EntradaModuloNo_ENTRADA_3 {
            get {
                return ResourceManager.GetString("EntradaModuloNo_ENTRADA_3", resourceCulture);
            }
        }
        
        public static string EntradaModuloNo_ENTRADA_4 {
            get {
                return ResourceManager.GetString("EntradaModuloNo_ENTRADA_4", resourceCulture);
            }
        }
        
        public static string EntradaModuloNo_NO_USAR {
            get {
                return ResourceManager.GetString("EntradaModuloNo_NO_USAR", resourceCulture);
            }
        }
        
        public static string EsclavoBus {
            get {
                return ResourceManager.GetString("EsclavoBus", resourceCulture);
            }
        }
        
        public static string EsclavoBus_D {
            get {
                return ResourceManager.GetString("EsclavoBus_D", resourceCulture);
            }
        }
        
        public static string FiltradoE1 {
            get {
                return ResourceManager.GetString("FiltradoE1", resourceCulture);
            }
        }
        
        public static string FiltradoE2 {
            get {
                return ResourceManager.GetString("FiltradoE2", resourceCulture);
            }
        }
        
        public static string FiltradoE3 {
            get {
                return ResourceManager.GetString("FiltradoE3", resourceCulture);
            }
        }
        
        public static string FiltradoE4 {
            get {
                return ResourceManager.GetString("FiltradoE4", resourceCulture);
            }
        }
        
        public static string FiltradoP1 {
            get {
                return ResourceManager.GetString("FiltradoP1", resourceCulture);
            }
        }
        
        public static string FiltradoP2 {
            get {
                return ResourceManager.GetString("FiltradoP2", resourceCulture);
            }
        }
        
        public static string FlagsEvento_ABRE_AUDIO {
            get {
                return ResourceManager.GetString("FlagsEvento_ABRE_AUDIO", resourceCulture);
            }
        }
        
        public static string FlagsEvento_FECHAABSOLUTA {
            get {
                return ResourceManager.GetString("FlagsEvento_FECHAABSOLUTA", resourceCulture);
            }
        }
        
        public static string FlagsEvento_LLAMADA {
            get {
                return ResourceManager.GetString("FlagsEvento_LLAMADA", resourceCulture);
            }
        }
        
        public static string FlagsEvento_RELLAMADA {
            get {
                return ResourceManager.GetString("FlagsEvento_RELLAMADA", resourceCulture);
            }
        }
        
        public static string FlagsEvento_SIN_LINEA {
            get {
                return ResourceManager.GetString("FlagsEvento_SIN_LINEA", resourceCulture);
            }
        }
        
        public static string FlagsEvento_SOLO_NOTIFICACION {
            get {
                return ResourceManager.GetString("FlagsEvento_SOLO_NOTIFICACION", resourceCulture);
            }
        }
        
        public static string GuardarLogEnFlash {
            get {
                return ResourceManager.GetString("GuardarLogEnFlash", resourceCulture);
            }
        }
        
        public static string GuardarLogEnFlash_D {
            get {
                return ResourceManager.GetString("GuardarLogEnFlash_D", resourceCulture);
            }
        }
        
        public static string HoraFinNoche {
            get {
                return ResourceManager.GetString("HoraFinNoche", resourceCulture);
            }
        }
        
        public static string HoraFinNoche_D {
            get {
                return ResourceManager.GetString("HoraFinNoche_D", resourceCulture);
            }
        }
        
        public static string HoraInicioNoche {
            get {
                return ResourceManager.GetString("HoraInicioNoche", resourceCulture);
            }
        }
        
        public static string HoraInicioNoche_D {
            get {
                return ResourceManager.GetString("HoraInicioNoche_D", resourceCulture);
            }
        }
        
        public static string MarcacionAbreviada1 {
            get {
                return ResourceManager.GetString("MarcacionAbreviada1", resourceCulture);
            }
        }
        
        public static string MarcacionAbreviada2 {
            get {
                return ResourceManager.GetString("MarcacionAbreviada2", resourceCulture);
            }
        }
        
        public static string MarcacionAbreviada3 {
            get {
                return ResourceManager.GetString("MarcacionAbreviada3", resourceCulture);
            }
        }
        
        public static string MarcacionAbreviada4 {
            get {
                return ResourceManager.GetString("MarcacionAbreviada4", resourceCulture);
            }
        }
        
        public static string MarcacionAbreviada5 {
            get {
                return ResourceManager.GetString("MarcacionAbreviada5", resourceCulture);
            }
        }
        
        public static string MarcacionAbreviada6 {
            get {
                return ResourceManager.GetString("MarcacionAbreviada6", resourceCulture);
            }
        }
        
        public static string MarcacionAbreviada7 {
            get {
                return ResourceManager.GetString("MarcacionAbreviada7", resourceCulture);
            }
        }
        
        public static string MarcacionAbreviada8 {
            get {
                return ResourceManager.GetString("MarcacionAbreviada8", resourceCulture);
            }
        }
        
        public static string MarcacionAbreviada9 {
            get {
                return ResourceManager.GetString("MarcacionAbreviada9", resourceCulture);
            }
        }
        
        public static string MarcacionDecadica {
            get {
                return ResourceManager.GetString("MarcacionDecadica", resourceCulture);
            }
        }

        public static string MarcacionDecadica_D {
            get {
                return ResourceManager.GetString("MarcacionDecadica_D", resourceCulture);
            }
        }

        public static string MarcacionSilenciosa {
            get {
                return ResourceManager.GetString("MarcacionSilenciosa", resourceCulture);
            }
        }
        
        public static string MarcacionSilenciosa_D {
            get {
                return ResourceManager.GetString("MarcacionSilenciosa_D", resourceCulture);
            }
        }
        
        public static string MinutoFinNoche {
            get {
                return ResourceManager.GetString("MinutoFinNoche", resourceCulture);
            }
        }
        
        public static string MinutoFinNoche_D {
            get {
                return ResourceManager.GetString("MinutoFinNoche_D", resourceCulture);
            }
        }
        
        public static string MinutoInicioNoche {
            get {
                return ResourceManager.GetString("MinutoInicioNoche", resourceCulture);
            }
        }
        
        public static string MinutoInicioNoche_D {
            get {
                return ResourceManager.GetString("MinutoInicioNoche_D", resourceCulture);
            }
        }
        
        public static string MinutosMaxConversacion {
            get {
                return ResourceManager.GetString("MinutosMaxConversacion", resourceCulture);
            }
        }
        
        public static string MinutosMaxConversacion_D {
            get {
                return ResourceManager.GetString("MinutosMaxConversacion_D", resourceCulture);
            }
        }
        
        public static string MinutosRedisparo {
            get {
                return ResourceManager.GetString("MinutosRedisparo", resourceCulture);
            }
        }
        
        public static string MinutosRedisparo_D {
            get {
                return ResourceManager.GetString("MinutosRedisparo_D", resourceCulture);
            }
        }
        
        public static string MinutosRedisparoAceptada {
            get {
                return ResourceManager.GetString("MinutosRedisparoAceptada", resourceCulture);
            }
        }
        
        public static string MinutosRedisparoAceptada_D {
            get {
                return ResourceManager.GetString("MinutosRedisparoAceptada_D", resourceCulture);
            }
        }
        
        public static string MinutosReintentoDescargaLog {
            get {
                return ResourceManager.GetString("MinutosReintentoDescargaLog", resourceCulture);
            }
        }
        
        public static string MinutosReintentoDescargaLog_D {
            get {
                return ResourceManager.GetString("MinutosReintentoDescargaLog_D", resourceCulture);
            }
        }
        
        public static string ModoAlarmaPuerta_AMBOS {
            get {
                return ResourceManager.GetString("ModoAlarmaPuerta_AMBOS", resourceCulture);
            }
        }
        
        public static string ModoAlarmaPuerta_AVISO {
            get {
                return ResourceManager.GetString("ModoAlarmaPuerta_AVISO", resourceCulture);
            }
        }
        
        public static string ModoAlarmaPuerta_LLAMAR {
            get {
                return ResourceManager.GetString("ModoAlarmaPuerta_LLAMAR", resourceCulture);
            }
        }
        
        public static string ModoAlarmaPuerta_NINGUNA {
            get {
                return ResourceManager.GetString("ModoAlarmaPuerta_NINGUNA", resourceCulture);
            }
        }
        
        public static string ModoCam_CONV_ACTIVAR_S4 {
            get {
                return ResourceManager.GetString("ModoCam_CONV_ACTIVAR_S4", resourceCulture);
            }
        }
        
        public static string ModoCam_OFF {
            get {
                return ResourceManager.GetString("ModoCam_OFF", resourceCulture);
            }
        }
        
        public static string ModoCam_SIEMPRE {
            get {
                return ResourceManager.GetString("ModoCam_SIEMPRE", resourceCulture);
            }
        }
        
        public static string ModoCam_SOLO_CONV {
            get {
                return ResourceManager.GetString("ModoCam_SOLO_CONV", resourceCulture);
            }
        }
        
        public static string ModoFunc_AUTONOMO {
            get {
                return ResourceManager.GetString("ModoFunc_AUTONOMO", resourceCulture);
            }
        }
        
        public static string ModoFunc_AUTONOMO_ACCESOS_SOFTWARE {
            get {
                return ResourceManager.GetString("ModoFunc_AUTONOMO_ACCESOS_SOFTWARE", resourceCulture);
            }
        }
        
        public static string ModoFunc_CONECTADO {
            get {
                return ResourceManager.GetString("ModoFunc_CONECTADO", resourceCulture);
            }
        }
        
        public static string ModoLuz_CONVERSACION {
            get {
                return ResourceManager.GetString("ModoLuz_CONVERSACION", resourceCulture);
            }
        }
        
        public static string ModoLuz_CONVERSACION_SOLO_NOCHE {
            get {
                return ResourceManager.GetString("ModoLuz_CONVERSACION_SOLO_NOCHE", resourceCulture);
            }
        }
        
        public static string ModoLuz_OFF {
            get {
                return ResourceManager.GetString("ModoLuz_OFF", resourceCulture);
            }
        }
        
        public static string ModoTelefonoManosLibres {
            get {
                return ResourceManager.GetString("ModoTelefonoManosLibres", resourceCulture);
            }
        }
        
        public static string ModoTelefonoManosLibres_D {
            get {
                return ResourceManager.GetString("ModoTelefonoManosLibres_D", resourceCulture);
            }
        }
        
        public static string ModoUCR {
            get {
                return ResourceManager.GetString("ModoUCR", resourceCulture);
            }
        }
        
        public static string ModoUCR_D {
            get {
                return ResourceManager.GetString("ModoUCR_D", resourceCulture);
            }
        }
        
        public static string ModuloCableado_MODULO_1 {
            get {
                return ResourceManager.GetString("ModuloCableado_MODULO_1", resourceCulture);
            }
        }
        
        public static string ModuloCableado_MODULO_10 {
            get {
                return ResourceManager.GetString("ModuloCableado_MODULO_10", resourceCulture);
            }
        }
        
        public static string ModuloCableado_MODULO_11 {
            get {
                return ResourceManager.GetString("ModuloCableado_MODULO_11", resourceCulture);
            }
        }
        
        public static string ModuloCableado_MODULO_12 {
            get {
                return ResourceManager.GetString("ModuloCableado_MODULO_12", resourceCulture);
            }
        }
        
        public static string ModuloCableado_MODULO_13 {
            get {
                return ResourceManager.GetString("ModuloCableado_MODULO_13", resourceCulture);
            }
        }
        
        public static string ModuloCableado_MODULO_14 {
            get {
                return ResourceManager.GetString("ModuloCableado_MODULO_14", resourceCulture);
            }
        }
        
        public static string ModuloCableado_MODULO_15 {
            get {
                return ResourceManager.GetString("ModuloCableado_MODULO_15", resourceCulture);
            }
        }
        
        public static string ModuloCableado_MODULO_2 {
            get {
                return ResourceManager.GetString("ModuloCableado_MODULO_2", resourceCulture);
            }
        }
        
        public static string ModuloCableado_MODULO_3 {
            get {
                return ResourceManager.GetString("ModuloCableado_MODULO_3", resourceCulture);
            }
        }
        
        public static string ModuloCableado_MODULO_4 {
            get {
                return ResourceManager.GetString("ModuloCableado_MODULO_4", resourceCulture);
            }
        }
        
        public static string ModuloCableado_MODULO_5 {
            get {
                return ResourceManager.GetString("ModuloCableado_MODULO_5", resourceCulture);
            }
        }
        
        public static string ModuloCableado_MODULO_6 {
            get {
                return ResourceManager.GetString("ModuloCableado_MODULO_6", resourceCulture);
            }
        }
        
        public static string ModuloCableado_MODULO_7 {
            get {
                return ResourceManager.GetString("ModuloCableado_MODULO_7", resourceCulture);
            }
        }
        
        public static string ModuloCableado_MODULO_8 {
            get {
                return ResourceManager.GetString("ModuloCableado_MODULO_8", resourceCulture);
            }
        }
        
        public static string ModuloCableado_MODULO_9 {
            get {
                return ResourceManager.GetString("ModuloCableado_MODULO_9", resourceCulture);
            }
        }
        
        public static string ModuloCableado_TERMINAL {
            get {
                return ResourceManager.GetString("ModuloCableado_TERMINAL", resourceCulture);
            }
        }
        
        public static string NotificarAccesoOnline {
            get {
                return ResourceManager.GetString("NotificarAccesoOnline", resourceCulture);
            }
        }
        
        public static string NotificarAccesoOnline_D {
            get {
                return ResourceManager.GetString("NotificarAccesoOnline_D", resourceCulture);
            }
        }
        
        public static string NumReintentos {
            get {
                return ResourceManager.GetString("NumReintentos", resourceCulture);
            }
        }
        
        public static string NumReintentos_D {
            get {
                return ResourceManager.GetString("NumReintentos_D", resourceCulture);
            }
        }
        
        public static string NumReintentosDescargaLog {
            get {
                return ResourceManager.GetString("NumReintentosDescargaLog", resourceCulture);
            }
        }
        
        public static string NumReintentosDescargaLog_D {
            get {
                return ResourceManager.GetString("NumReintentosDescargaLog_D", resourceCulture);
            }
        }
        
        public static string NumRingsAutodescolgar {
            get {
                return ResourceManager.GetString("NumRingsAutodescolgar", resourceCulture);
            }
        }
        
        public static string NumRingsAutodescolgar_D {
            get {
                return ResourceManager.GetString("NumRingsAutodescolgar_D", resourceCulture);
            }
        }
        
        public static string PermitirDescolgarEntrantes {
            get {
                return ResourceManager.GetString("PermitirDescolgarEntrantes", resourceCulture);
            }
        }
        
        public static string PermitirDescolgarEntrantes_D {
            get {
                return ResourceManager.GetString("PermitirDescolgarEntrantes_D", resourceCulture);
            }
        }
        
        public static string PermitirEntrantes {
            get {
                return ResourceManager.GetString("PermitirEntrantes", resourceCulture);
            }
        }
        
        public static string PermitirEntrantes_D {
            get {
                return ResourceManager.GetString("PermitirEntrantes_D", resourceCulture);
            }
        }
        
        public static string PINTeclado {
            get {
                return ResourceManager.GetString("PINTeclado", resourceCulture);
            }
        }
        
        public static string PolaridadEntrada_CAMBIO {
            get {
                return ResourceManager.GetString("PolaridadEntrada_CAMBIO", resourceCulture);
            }
        }
        
        public static string PolaridadEntrada_NA {
            get {
                return ResourceManager.GetString("PolaridadEntrada_NA", resourceCulture);
            }
        }
        
        public static string PolaridadEntrada_NC {
            get {
                return ResourceManager.GetString("PolaridadEntrada_NC", resourceCulture);
            }
        }
        
        public static string RingSilencioso {
            get {
                return ResourceManager.GetString("RingSilencioso", resourceCulture);
            }
        }
        
        public static string RingSilencioso_D {
            get {
                return ResourceManager.GetString("RingSilencioso_D", resourceCulture);
            }
        }
        
        public static string SalidaModulo_SALIDA_1 {
            get {
                return ResourceManager.GetString("SalidaModulo_SALIDA_1", resourceCulture);
            }
        }
        
        public static string SalidaModulo_SALIDA_2 {
            get {
                return ResourceManager.GetString("SalidaModulo_SALIDA_2", resourceCulture);
            }
        }
        
        public static string SalidaModulo_SALIDA_3 {
            get {
                return ResourceManager.GetString("SalidaModulo_SALIDA_3", resourceCulture);
            }
        }
        
        public static string SalidaModulo_SALIDA_4 {
            get {
                return ResourceManager.GetString("SalidaModulo_SALIDA_4", resourceCulture);
            }
        }
        
        public static string SalidaModuloNo_NO_USAR {
            get {
                return ResourceManager.GetString("SalidaModuloNo_NO_USAR", resourceCulture);
            }
        }
        
        public static string SalidaModuloNo_SALIDA_1 {
            get {
                return ResourceManager.GetString("SalidaModuloNo_SALIDA_1", resourceCulture);
            }
        }
        
        public static string SalidaModuloNo_SALIDA_2 {
            get {
                return ResourceManager.GetString("SalidaModuloNo_SALIDA_2", resourceCulture);
            }
        }
        
        public static string SalidaModuloNo_SALIDA_3 {
            get {
                return ResourceManager.GetString("SalidaModuloNo_SALIDA_3", resourceCulture);
            }
        }
        
        public static string SalidaModuloNo_SALIDA_4 {
            get {
                return ResourceManager.GetString("SalidaModuloNo_SALIDA_4", resourceCulture);
            }
        }
        
        public static string SegundosSilencioRing {
            get {
                return ResourceManager.GetString("SegundosSilencioRing", resourceCulture);
            }
        }
        
        public static string SegundosSilencioRing_D {
            get {
                return ResourceManager.GetString("SegundosSilencioRing_D", resourceCulture);
            }
        }
        
        public static string SumarEventoLlamada {
            get {
                return ResourceManager.GetString("SumarEventoLlamada", resourceCulture);
            }
        }
        
        public static string SumarEventoLlamada_D {
            get {
                return ResourceManager.GetString("SumarEventoLlamada_D", resourceCulture);
            }
        }
        
        public static string TelefonoDatos {
            get {
                return ResourceManager.GetString("TelefonoDatos", resourceCulture);
            }
        }
        
        public static string TelefonoDatos_D {
            get {
                return ResourceManager.GetString("TelefonoDatos_D", resourceCulture);
            }
        }
        
        public static string TelefonoParalelo {
            get {
                return ResourceManager.GetString("TelefonoParalelo", resourceCulture);
            }
        }
        
        public static string TelefonoParalelo_D {
            get {
                return ResourceManager.GetString("TelefonoParalelo_D", resourceCulture);
            }
        }
        
        public static string TelefonoVoz {
            get {
                return ResourceManager.GetString("TelefonoVoz", resourceCulture);
            }
        }
        
        public static string TelefonoVoz_D {
            get {
                return ResourceManager.GetString("TelefonoVoz_D", resourceCulture);
            }
        }
        
        public static string TipoSensorTemp_EXTERNO {
            get {
                return ResourceManager.GetString("TipoSensorTemp_EXTERNO", resourceCulture);
            }
        }
        
        public static string TipoSensorTemp_INTERNO {
            get {
                return ResourceManager.GetString("TipoSensorTemp_INTERNO", resourceCulture);
            }
        }
        
        public static string TipoSensorTemp_NINGUNO {
            get {
                return ResourceManager.GetString("TipoSensorTemp_NINGUNO", resourceCulture);
            }
        }
        
        public static string TipoUmbralLinea__15V {
            get {
                return ResourceManager.GetString("TipoUmbralLinea__15V", resourceCulture);
            }
        }
        
        public static string TipoUmbralLinea__22_5V {
            get {
                return ResourceManager.GetString("TipoUmbralLinea__22_5V", resourceCulture);
            }
        }
        
        public static string TipoUmbralLinea__30V {
            get {
                return ResourceManager.GetString("TipoUmbralLinea__30V", resourceCulture);
            }
        }
        
        public static string TipoUmbralRing__10_20V {
            get {
                return ResourceManager.GetString("TipoUmbralRing__10_20V", resourceCulture);
            }
        }
        
        public static string TipoUmbralRing__12_5_25V {
            get {
                return ResourceManager.GetString("TipoUmbralRing__12_5_25V", resourceCulture);
            }
        }
        
        public static string TipoUmbralRing__15_30V {
            get {
                return ResourceManager.GetString("TipoUmbralRing__15_30V", resourceCulture);
            }
        }
        
        public static string TipoUmbralRing__20_40V {
            get {
                return ResourceManager.GetString("TipoUmbralRing__20_40V", resourceCulture);
            }
        }
        
        public static string TUTUTUPermisivo {
            get {
                return ResourceManager.GetString("TUTUTUPermisivo", resourceCulture);
            }
        }
        
        public static string TUTUTUPermisivo_D {
            get {
                return ResourceManager.GetString("TUTUTUPermisivo_D", resourceCulture);
            }
        }
        
        public static string UmbralDeteccionLinea {
            get {
                return ResourceManager.GetString("UmbralDeteccionLinea", resourceCulture);
            }
        }
        
        public static string UmbralDeteccionLinea_D {
            get {
                return ResourceManager.GetString("UmbralDeteccionLinea_D", resourceCulture);
            }
        }
        
        public static string UmbralDeteccionRing {
            get {
                return ResourceManager.GetString("UmbralDeteccionRing", resourceCulture);
            }
        }
        
        public static string UmbralDeteccionRing_D {
            get {
                return ResourceManager.GetString("UmbralDeteccionRing_D", resourceCulture);
            }
        }
        
        public static string UmbralDeteccionTP {
            get {
                return ResourceManager.GetString("UmbralDeteccionTP", resourceCulture);
            }
        }
        
        public static string UmbralDeteccionTP_D {
            get {
                return ResourceManager.GetString("UmbralDeteccionTP_D", resourceCulture);
            }
        }
        
        public static string UmbralDetecLinea_NIVEL_0 {
            get {
                return ResourceManager.GetString("UmbralDetecLinea_NIVEL_0", resourceCulture);
            }
        }
        
        public static string UmbralDetecLinea_NIVEL_1 {
            get {
                return ResourceManager.GetString("UmbralDetecLinea_NIVEL_1", resourceCulture);
            }
        }
        
        public static string UmbralDetecLinea_NIVEL_2 {
            get {
                return ResourceManager.GetString("UmbralDetecLinea_NIVEL_2", resourceCulture);
            }
        }
        
        public static string UmbralDetecRing_NIVEL_0 {
            get {
                return ResourceManager.GetString("UmbralDetecRing_NIVEL_0", resourceCulture);
            }
        }
        
        public static string UmbralDetecRing_NIVEL_1 {
            get {
                return ResourceManager.GetString("UmbralDetecRing_NIVEL_1", resourceCulture);
            }
        }
        
        public static string UmbralDetecRing_NIVEL_2 {
            get {
                return ResourceManager.GetString("UmbralDetecRing_NIVEL_2", resourceCulture);
            }
        }
        
        public static string UmbralDetecRing_NIVEL_3 {
            get {
                return ResourceManager.GetString("UmbralDetecRing_NIVEL_3", resourceCulture);
            }
        }
        
        public static string UmbralRing {
            get {
                return ResourceManager.GetString("UmbralRing", resourceCulture);
            }
        }
        
        public static string UmbralRing_D {
            get {
                return ResourceManager.GetString("UmbralRing_D", resourceCulture);
            }
        }
        
        public static string UsarDST {
            get {
                return ResourceManager.GetString("UsarDST", resourceCulture);
            }
        }
        
        public static string UsarDST_D {
            get {
                return ResourceManager.GetString("UsarDST_D", resourceCulture);
            }
        }
        
        public static string Volumen_NIVEL_0 {
            get {
                return ResourceManager.GetString("Volumen_NIVEL_0", resourceCulture);
            }
        }
        
        public static string Volumen_NIVEL_1 {
            get {
                return ResourceManager.GetString("Volumen_NIVEL_1", resourceCulture);
            }
        }
        
        public static string Volumen_NIVEL_2 {
            get {
                return ResourceManager.GetString("Volumen_NIVEL_2", resourceCulture);
            }
        }
        
        public static string Volumen_NIVEL_3 {
            get {
                return ResourceManager.GetString("Volumen_NIVEL_3", resourceCulture);
            }
        }
        
        public static string Volumen_NIVEL_4 {
            get {
                return ResourceManager.GetString("Volumen_NIVEL_4", resourceCulture);
            }
        }
        
        public static string Volumen_NIVEL_5 {
            get {
                return ResourceManager.GetString("Volumen_NIVEL_5", resourceCulture);
            }
        }
        
        public static string Volumen_NIVEL_6 {
            get {
                return ResourceManager.GetString("Volumen_NIVEL_6", resourceCulture);
            }
        }
    }
}
