/*
 * Holds configuration values as typed properties on a subclass of Configuracion, each tagged by
 * attributes with a numeric parameter ID and a display category. Values live in private backing
 * fields that start at zero, an empty string or an empty list. Parameter IDs do not follow
 * declaration order.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Protocolo
{
    public class ConfiguracionSentel : Configuracion
    {
        private uint _CIU = 0;
        [IDParametro(0)]
        [Category("11General")]
        [PorTerminal]
        public uint CIU
        {
            get { return _CIU; }
            set { _CIU = value; }
        }

        [IDParametro(12)]
        [Category("11General")]
        [PorTerminal]
        public uint BorrarLog
        {
            // Reading always yields 0 and any assigned value is discarded, so this parameter keeps
            // no state.
            get
            { return 0; }
            set
            { }
        }

        private string _TeleprogManual = "";
        [IDParametro(13)]
        [Category("11General")]
        [PorTerminal()]
        public string TeleprogManual
        {
            get { return _TeleprogManual; }
            set { _TeleprogManual = value; }
        }

        private string _TelefonoVoz = "";
        [IDParametro(10)]
        [Category("40Telefonia")]
        public string TelefonoVoz
        {
            get { return _TelefonoVoz; }
            set { _TelefonoVoz = value; }
        }

        private string _TelefonoDatos = "";
        [Category("40Telefonia")]
        [IDParametro(11)]
        public string TelefonoDatos
        {
            get { return _TelefonoDatos; }
            set { _TelefonoDatos = value; }
        }
        
        /// <summary>
        /// Starts empty; the setter swaps in the caller's list instance rather than copying its
        /// items.
        /// </summary>
        private List<uint> _UCRs = new List<uint>();
        [NumElementos(8)]
        [IDParametro(1)]
        [Category("50Dispositivos")]
        [PorTerminal()]
        public List<uint> UCRs
        {
            get { return _UCRs; }
            set { _UCRs = value; }
        }
    }
}
