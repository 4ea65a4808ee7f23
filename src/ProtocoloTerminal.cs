/*
 * Runs a framed request/response link with acknowledgements over an FSK peripheral, with a second
 * packet-oriented byte feed through OnEth, and can also write a C header that describes the same
 * messages. Iniciar finds every Peticion and Respuesta subclass by reflection and stores them in
 * shared static lookup lists, which CrearClasesFW also needs. Outgoing messages pass through
 * Enviar, which builds a frame of sequence, size, little-endian command, data, CRC and end marker,
 * and can escape it. Incoming bytes arrive through OnFSK or OnEth, collect in _Mensaje and go to
 * ProcesaMensaje, whose ordered checks drive the RECIBIENDO/ESPERANDORESPUESTA/ESPERANDOACK state
 * machine. ActualizarPeriodico must be called repeatedly to drive timeouts and retransmissions,
 * while OnFinBuffer applies deferred timeouts and delivers received responses.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.IO;

namespace Protocolo
{
	/// <summary>
	/// Each instance holds the state of one link, but the command lists are static and so are
	/// shared by every instance.
	/// </summary>
	public class ProtocoloTerminal
	{
		//Variables comunes

		//Tablas para el crc8
		static byte[] TablaCRCH = {0x00, 0x70, 0xE0, 0x90, 0xC7, 0xB7, 0x27, 0x57, 0x89, 0xF9, 0x69, 0x19, 0x4E, 0x3E, 0xAE, 0xDE};
		static byte[] TablaCRCL = {0x00, 0x07, 0x0E, 0x09, 0x1C, 0x1B, 0x12, 0x15, 0x38, 0x3F, 0x36, 0x31, 0x24, 0x23, 0x2A, 0x2D};

		//Lista de los comandos
		static List<IDAClase> _Peticiones = null;
		/// <summary>
		/// Both lists are filled by the first Iniciar call on any instance; each entry pairs a
		/// command code with the type that is created when that code arrives.
		/// </summary>
		static List<IDAClase> _Respuestas = null;

		//Constantes del protocolo
		const byte START = 224; //0xE0;
		const byte FIN = 231; //0xE7;
		/// <summary>
		/// Inside a frame, any byte equal to START, FIN or ESCAPE is sent as ESCAPE followed by the
		/// byte XOR 0x20; for example 231 (FIN) goes out as 208, 199.
		/// </summary>
		const byte ESCAPE = 208; //0xD0;

		/// <summary>
		/// Number of retransmissions allowed after the first send. When _NumReps has reached it,
		/// the next failure reports OnErrorEnvio, so a message goes out at most four times.
		/// </summary>
		const int MaxReps = 3;

		//Periférico asociado
		IFSK _FSK;

		//Estado del receptor
		EstadoRX _Estado;

		//Estado del Protocolo
		EstadoProtocolo _EstadoProtocolo;

		/// <summary>
		/// Sequence numbers use 255 to mean not yet set, and several checks in ProcesaMensaje skip
		/// their comparison while _SecuenciaRxEsperada is 255.
		/// </summary>
		byte _SecuenciaTx;
		byte _SecuenciaRxEsperada;
		byte _SecuenciaAckEsperada;

		/// <summary>
		/// Receive buffer for one frame without its START and FIN bytes: [0] sequence, [1] size,
		/// [2..3] command low/high, then data, with the CRC in the last filled byte.
		/// </summary>
		byte[] _Mensaje = new byte[259];

		int _Pos; //Posicion dentro del mensaje
		bool _Escape; //Se ha recibido un caracter de escape
		/// <summary>
		/// Kept so that NACKs and timeouts can resend the exact last message with
		/// _UltimaSecuenciaTx.
		/// </summary>
		Mensaje _UltimoMensajeTx;
		byte _UltimaSecuenciaTx;
		int _NumReps;

		/// <summary>
		/// _Timeout is in milliseconds measured from _TiempoUltimaTx; _NextTimeout, when set,
		/// replaces it and restarts that clock at the next OnFinBuffer.
		/// </summary>
		DateTime _TiempoUltimaTx = DateTime.Now;
		int _Timeout;
		int? _NextTimeout = null;

		/// <summary>
		/// Set by OnRespuestaRecibida and handed to _FSK only in OnFinBuffer.
		/// </summary>
		Respuesta RespuestaPendiente;
		bool _ModoLento;
		bool _EscaparMensaje = true;
		/// <summary>
		/// True while the OnEth frame being received began with START.
		/// </summary>
		bool _MensajeOk;

		#region Properties
		/// <summary>
		/// Selects a 1000 ms instead of a 500 ms response timeout for requests, applied at
		/// OnFinBuffer.
		/// </summary>
		public bool ModoLento
		{
			set
			{
				_ModoLento = value;
			}
		}

		/// <summary>
		/// Controls both the escaping of sent frames in Enviar and whether OnFSK handles incoming
		/// bytes at all.
		/// </summary>
		public bool EscaparMensaje
		{
			set
			{
				_EscaparMensaje = value;
			}
		}
		#endregion

		//Tipos de estado
		enum EstadoRX { RXDTMF, RXFSK };
		/// <summary>
		/// RECIBIENDO: idle or handling commands; ESPERANDORESPUESTA: a request was sent and its
		/// response is awaited; ESPERANDOACK: a response was sent and its ACK is awaited.
		/// </summary>
		enum EstadoProtocolo{RECIBIENDO, ESPERANDORESPUESTA, ESPERANDOACK};

		public ProtocoloTerminal()
		{
			_Estado = EstadoRX.RXDTMF;
		}

		/// <summary>
		/// Must run before sending or receiving, and before CrearClasesFW. Because the lists are
		/// static, only the first call on any instance scans the assembly.
		/// </summary>
		public void Iniciar(IFSK fsk)
		{
			//Asociamos el FSK
			_FSK = fsk;

			//Ponemos el estado a cero
			_Estado = EstadoRX.RXDTMF;

			//Cargamos la lista de peticiones
			if(_Peticiones == null)
			{
				_Peticiones = new List<IDAClase>();
				_Respuestas = new List<IDAClase>();

				// Each subclass is created with its parameterless constructor only to read its
				// Comando; that instance is then discarded.
				Type[] apiTypes = Assembly.GetExecutingAssembly().GetTypes();

				foreach (Type t in apiTypes)
				{
					if (t.IsSubclassOf(typeof(Peticion)))
					{
						IDAClase pd = new IDAClase();

						Peticion p = (Peticion)Activator.CreateInstance(t);

						pd.IDMensaje = p.Comando;
						pd.Tipo = t;
						_Peticiones.Add(pd);
					}

					if (t.IsSubclassOf(typeof(Respuesta)))
					{
						IDAClase rd = new IDAClase();

						Respuesta r = (Respuesta)Activator.CreateInstance(t);

						rd.IDMensaje = r.Comando;
						rd.Tipo = t;
						_Respuestas.Add(rd);
					}
				}
			}

		}

		/// <summary>
		/// Returns the sequences to the 255 unset value and drops any partial frame, the last sent
		/// message and the protocol state. _NumReps, the timeouts and RespuestaPendiente are left
		/// unchanged.
		/// </summary>
		public void Reset()
		{
			_SecuenciaTx = 255;
			_SecuenciaRxEsperada = 255;
			_SecuenciaAckEsperada = 255;

			_Pos = 0;
			_Escape = false;
			_UltimoMensajeTx = null;
			_UltimaSecuenciaTx = 255;
			_Estado = EstadoRX.RXDTMF;
			_EstadoProtocolo = EstadoProtocolo.RECIBIENDO;
		}

		private class IDAClase
		{
			public ushort IDMensaje { get; set; }
			public Type Tipo { get; set; }
		}

		/// <summary>
		/// Writes comandos.h to the current directory and needs Iniciar to have filled the lists
		/// first. The file holds include guards, enums of the command codes in four hex digits, the
		/// protocol types, a packed Mensaje with a union of every request and response layout plus
		/// NACK, and a Tamanos table of payload sizes.
		/// </summary>
		public void CrearClasesFW()
		{
			StreamWriter archivo = new StreamWriter("comandos.h");

			archivo.WriteLine("#ifndef COMANDOS_H");
			archivo.WriteLine("#define COMANDOS_H");
			archivo.WriteLine();
			archivo.WriteLine("//Archivo generado automaticamente. No modificar!!");
			archivo.WriteLine();

			archivo.WriteLine("namespace Protocolo");
			archivo.WriteLine("{");

			//Las peticiones
			archivo.WriteLine("\tenum Peticiones {");
			foreach (IDAClase pd in _Peticiones)
			{
				archivo.WriteLine("\t\t{0} = 0x{1},", pd.Tipo.Name.ToUpper(), pd.IDMensaje.ToString("X4"));
			}
			archivo.WriteLine ("\t};");
			archivo.WriteLine ();

			//Las respuestas
			archivo.WriteLine("\tenum Respuestas {");
			// ACK and NACK get fixed codes, written ahead of the discovered responses.
			archivo.WriteLine ("\t\tACK = 0x0000,");
			archivo.WriteLine ("\t\tNACK = 0xFFFF,");
			foreach (IDAClase rd in _Respuestas)
			{
				archivo.WriteLine("\t\t{0} = 0x{1},", rd.Tipo.Name.ToUpper(), rd.IDMensaje.ToString("X4"));
			}
			archivo.WriteLine ("\t};");
			archivo.WriteLine ();

			//Los enumerados y clases de la parte de datos
			archivo.WriteLine("//Tipos utilizados en los mensajes");
			// Only types marked TipoProtocoloAttribute are written. Classes become structs, and
			// enums use two hex digits when marked EnumEnUnByteAttribute and four otherwise.
			foreach (System.Type t in Assembly.GetExecutingAssembly().GetTypes().Where(x => x.GetCustomAttributes(false).FirstOrDefault(y => y.GetType() == typeof(Mensaje.TipoProtocoloAttribute)) != null))
			{
				if(t.IsClass)
				{
					GenerarStruct(archivo, 1, t, false);
				}
				else if(t.IsEnum)
				{
					archivo.WriteLine ("\tenum {0} {1}", t.Name, "{");

					if(t.GetCustomAttributes(false).FirstOrDefault(x => x.GetType().Name == "EnumEnUnByteAttribute")!=null)
					{
						for(int c = 0; c < System.Enum.GetNames(t).Count(); c++)
						{
							archivo.WriteLine("\t\t{0} = 0x{1},", System.Enum.GetNames(t)[c].ToUpper(), ((int)System.Enum.GetValues(t).GetValue(c)).ToString("X2"));
						}
					}
					else
					{
						for(int c = 0; c < System.Enum.GetNames(t).Count(); c++)
						{
							archivo.WriteLine("\t\t{0} = 0x{1},", System.Enum.GetNames(t)[c].ToUpper(), ((int)System.Enum.GetValues(t).GetValue(c)).ToString("X4"));
						}
					}

					archivo.WriteLine("\t};");
				}
				archivo.WriteLine();
			}

			//Generamos el struct principal
			archivo.WriteLine("//Mensajes");
			// Mirrors the frame body that is read into _Mensaje: sequence, size and command, then
			// the data laid over as a union of every message layout.
			archivo.WriteLine ("\t__packed struct Mensaje");
			archivo.WriteLine ("\t{");
			archivo.WriteLine ("\t\tunsigned char Secuencia;");
			archivo.WriteLine ("\t\tunsigned char Tamano;");
			archivo.WriteLine ("\t\tunsigned short Comando;");
			archivo.WriteLine ("\t\t__packed union _Datos");
			archivo.WriteLine ("\t\t{");
			archivo.WriteLine ("\t\t\t__packed union _Peticion");
			archivo.WriteLine ("\t\t\t{");

			foreach(IDAClase d in _Peticiones)
			{
				GenerarStruct(archivo, 4, d.Tipo, true);
			}

			//Añadimos el NACK
			archivo.WriteLine ("\t\t\t\t__packed struct _NACK");
			archivo.WriteLine ("\t\t\t\t{");
			archivo.WriteLine ("\t\t\t\t\tunsigned short ComandoNACKeado;");
			archivo.WriteLine ("\t\t\t\t} NACK;");


			archivo.WriteLine ("\t\t\t} Peticion;");
			archivo.WriteLine ("\t\t\t__packed union _Respuesta");
			archivo.WriteLine ("\t\t\t{");

			foreach(IDAClase d in _Respuestas)
			{
				GenerarStruct(archivo, 4, d.Tipo, true);
			}

			archivo.WriteLine ("\t\t\t} Respuesta;");
			archivo.WriteLine ("\t\t} Datos;");
			archivo.WriteLine ("\t};");

			//Vamos a generar el tamaño de los mensajes
			archivo.WriteLine ("//Tamaños de los mensajes");
			archivo.WriteLine ("\tconst struct ");
			archivo.WriteLine ("\t{");
			archivo.WriteLine ("\t\tunsigned short Comando;");
			archivo.WriteLine ("\t\tunsigned char Tamano;");
			archivo.WriteLine ("\t} Tamanos[] = ");
			archivo.WriteLine ("\t{");

			// Num counts every row written, so NumTamanos equals requests + 2 (ACK and NACK) +
			// responses; with 3 requests and 4 responses it is 9.
			int Num = 0;

			foreach(IDAClase d in _Peticiones)
			{
				archivo.WriteLine("\t\t{0}{1},sizeof(Mensaje::_Datos::_Peticion::_{2}){3},", "{", d.Tipo.Name.ToUpper(), d.Tipo.Name, "}");
				Num++;
			}

			// ACK carries no data and NACK carries the two-byte rejected command, which matches
			// EnviarACK and EnviarNACK.
			archivo.WriteLine("\t\t{0}{1},0{2},", "{", "ACK", "}");
			Num++;

			archivo.WriteLine("\t\t{0}{1},2{2},", "{", "NACK", "}");
			Num++;

			foreach(IDAClase d in _Respuestas)
			{
				archivo.WriteLine("\t\t{0}{1},sizeof(Mensaje::_Datos::_Respuesta::_{2}){3},", "{", d.Tipo.Name.ToUpper(), d.Tipo.Name, "}");
				Num++;
			}

			archivo.WriteLine ("\t};");

			archivo.WriteLine ("\tconst int NumTamanos = {0};", Num);

			archivo.WriteLine ("}");

			archivo.WriteLine();
			archivo.WriteLine("#endif");

			archivo.Close();
		}

		/// <summary>
		/// Returns numeroTabs tab characters; zero or a negative count gives an empty string.
		/// </summary>
		private string Tabs(int numeroTabs)
		{
			string Resp = "";

			for(int c = 0; c < numeroTabs; c++)
			{
				Resp += "\t";
			}

			return Resp;
		}

		/// <summary>
		/// Writes a packed C struct for tipo at indent level nivel. With asignarVar set, the struct
		/// is named _Name and a member Name is declared, which is the form the Tamanos sizeof
		/// entries refer to. Only properties marked CampoProtocoloAttribute are written, and
		/// property types not listed below produce no field.
		/// </summary>
		private void GenerarStruct(StreamWriter archivo, int nivel, System.Type tipo, bool asignarVar)
		{
			if(asignarVar)
			{
				archivo.WriteLine("{0}__packed struct _{1}", Tabs(nivel), tipo.Name);
			}
			else
			{
				archivo.WriteLine("{0}__packed struct {1}", Tabs(nivel), tipo.Name);
			}

			archivo.WriteLine("{0}{1}", Tabs(nivel), "{");
			nivel++;

			foreach (System.Reflection.PropertyInfo pi in tipo.GetProperties())
			{
				//Filtramos el Type que no nos interesan
				if (pi.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(Mensaje.CampoProtocoloAttribute)) != null)
				{
					if (pi.PropertyType == typeof(byte))
					{
						archivo.WriteLine ("{0}unsigned char {1};", Tabs(nivel), pi.Name);
					}
					else if (pi.PropertyType == typeof(uint))
					{
						archivo.WriteLine ("{0}unsigned int {1};", Tabs(nivel), pi.Name);
					}
					else if (pi.PropertyType == typeof(ushort))
					{
						archivo.WriteLine ("{0}unsigned short {1};", Tabs(nivel), pi.Name);
					}
					else if (pi.PropertyType == typeof(DateTime))
					{
						archivo.WriteLine ("{0}unsigned int {1}; //DateTime", Tabs(nivel), pi.Name);
					}
					else if(pi.PropertyType == typeof(string))
					{
						// Strings and lists have variable length, so they are written as a length
						// or count byte followed by a one-element array that marks where the items
						// start.
						archivo.WriteLine ("{0}unsigned char Tam_{1}; //DateTime", Tabs(nivel), pi.Name);
						archivo.WriteLine ("{0}char {1}[1]; //DateTime", Tabs(nivel), pi.Name);
					}
					else if(pi.PropertyType.IsEnum)
					{
						if(pi.PropertyType.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(Mensaje.EnumEnUnByteAttribute))==null)
						{
							archivo.WriteLine ("{0}unsigned short Enum_{1}; //{2}", Tabs(nivel), pi.Name, pi.PropertyType.Name);
						}
						else
						{
							archivo.WriteLine ("{0}unsigned char Enum_{1}; //{2}", Tabs(nivel), pi.Name, pi.PropertyType.Name);
						}
					}
					else if(pi.PropertyType == typeof(byte[]))
					{
						// A byte[] field takes its fixed length from TamañoAttribute.
						object att = pi.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(Mensaje.TamañoAttribute));

						archivo.WriteLine ("{0}unsigned char {1}[{2}];", Tabs(nivel), pi.Name, (att as Mensaje.TamañoAttribute).Tamaño);
					}
					else if(pi.PropertyType.IsGenericType && pi.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
					{
						archivo.WriteLine ("{0}unsigned char Num_{1};", Tabs(nivel), pi.Name);

						if(pi.PropertyType.GetGenericArguments()[0] == typeof(ushort))
						{
							archivo.WriteLine ("{0}unsigned short {1}[1];", Tabs(nivel), pi.Name);
						}
						else
						{
							archivo.WriteLine ("{0}{2} {1}[1];", Tabs(nivel), pi.Name, pi.PropertyType.GetGenericArguments()[0].Name);
						}
					}
				}
			}

			nivel--;

			if(asignarVar)
			{
				archivo.WriteLine ("{0}{1} {2};", Tabs(nivel), "}", tipo.Name);
			}
			else
			{
				archivo.WriteLine ("{0}{1};", Tabs(nivel), "}");
			}
		}

		/// <summary>
		/// DTMF 'A' in DTMF mode switches to FSK reception, and 'B' in FSK mode switches back; both
		/// reset the protocol state first. Any other tone, or a tone in the wrong mode, is ignored,
		/// and duracion is not used.
		/// </summary>
		public void OnDtmf(char tono, int duracion)
		{
			if(tono=='A' && _Estado==EstadoRX.RXDTMF)
			{
				//Estamos transmitiendo FSK. Nos preparamos para recibir
				Reset();
				_Estado = EstadoRX.RXFSK;
				_FSK.ActivarFSK(true);
			}

			if(tono=='B' && _Estado==EstadoRX.RXFSK)
			{
				//Fin de la transmision FSK. Volvemos a DTMF
				Reset();
				_Estado = EstadoRX.RXDTMF;
				_FSK.ActivarFSK(false);
			}
		}

		/// <summary>
		/// One table-driven CRC-8 step: XOR the running crc with the byte, then XOR together the
		/// high-nibble and low-nibble table entries. Callers start from 0 and feed the bytes in
		/// order.
		/// </summary>
		private byte Crc8(byte inCrc, byte inData)
		{
			ushort Resp = (ushort)(inCrc ^ inData);

			return (byte)(TablaCRCH[(Resp>>4) & 0xF]^TablaCRCL[Resp & 0xF]);
		}

		/// <summary>
		/// Escapes every byte between the first and the last, leaving START and FIN as they are.
		/// The first pass counts the output size; for example, a 7-byte frame whose middle holds
		/// one reserved byte gives numExtra 6 and an 8-byte result.
		/// </summary>
		private byte[] Escape(byte[] mensaje)
		{
			int numExtra = 0;

			for(int c = 1; c < mensaje.Length-1; c++)
			{
				if((mensaje[c]==ESCAPE)||(mensaje[c]==START)||(mensaje[c]==FIN))
				{
					numExtra += 2;
				}
				else
				{
					numExtra++;
				}
			}

			byte[] resp = new byte[numExtra+2];

			resp[0] = mensaje[0];
			resp[numExtra+2-1] = mensaje[mensaje.Length-1];

			// numExtra is reused as the write index and starts just after the copied START.
			numExtra = 1;

			for(int c = 1; c < mensaje.Length-1; c++)
			{
				if((mensaje[c]==ESCAPE)||(mensaje[c]==START)||(mensaje[c]==FIN))
				{
					resp[numExtra++] = ESCAPE;
					resp[numExtra++] = (byte)(mensaje[c] ^ 0x20);
				}
				else
				{
					resp[numExtra++]=mensaje[c];
				}
			}

			return(resp);
		}

		/// <summary>
		/// Layout before escaping: START, secuencia, size (2 + data length, which covers the
		/// command), command low byte, command high byte, data, CRC, FIN. With 3 data bytes the
		/// array is 10 bytes long and size is 5. The CRC covers secuencia through the last data
		/// byte, which is what ProcesaMensaje recomputes.
		/// </summary>
		private void Enviar(ushort comando, byte[] datos, byte secuencia)
		{
			int Size = 0;

			if(datos!=null)
			{
				Size = datos.Length;
			}

			byte[] mensaje = new byte[5+Size+1+1];

			mensaje[0] = START;
			mensaje[1] = secuencia;
			mensaje[2] = (byte)(2+Size);
			mensaje[3] = (byte)(comando & 0xFF);
			mensaje[4] = (byte)((comando >> 8) & 0xFF);

			int c2 = 5;

			for(int c = 0; c < Size; c++)
			{
				mensaje[c2] = datos[c];
				c2++;
			}

			//Vamos a calcular el CRC
			byte crc=0;

			for (int c = 1; c < c2; c++)
			{
				crc = Crc8(crc, mensaje[c]);
			}

			//Añadimos el Crc
			mensaje[c2++] = crc;

			//Añadimos el Fin de mensaje
			mensaje[c2++] = FIN;

			//Hacemos el escape de los datos
			if(_EscaparMensaje)
			{
				mensaje = Escape(mensaje);
			}

			//Transmitimos el mensaje
			_FSK.TransmitirFSK(mensaje);
			// Every send, ACKs and resends included, restarts the clock that ActualizarPeriodico
			// checks.
			_TiempoUltimaTx = DateTime.Now;
		}

		private void EnviarACK(byte secuencia)
		{
			Enviar(Mensaje.ACK, null, secuencia);
		}

		/// <summary>
		/// The NACK data is the rejected command, low byte first.
		/// </summary>
		private void EnviarNACK(ushort comandomal, byte secuencia)
		{
			//Mandamos el mensaje
			byte[] datos = new byte[2];

			datos[0] = (byte)(comandomal & 0xFF);
			datos[1] = (byte)((comandomal >> 8) & 0xFF);

			Enviar(Mensaje.NACK, datos, secuencia);
		}

		/// <summary>
		/// Signals the peer with silence, DTMF 'A' and silence (arguments 200, 300, 200) before
		/// switching this side to FSK; FinalizarTransmision does the same with 'B' to go back to
		/// DTMF.
		/// </summary>
		public void IniciarTransmision()
		{
			//Transmitimos el inicio del DTMF
			_FSK.TransmitirSilencio(200);
			_FSK.TransmitirDTMF('A', 300);
			_FSK.TransmitirSilencio(200);
			_Estado = EstadoRX.RXFSK;
			_FSK.ActivarFSK(true);
		}

		public void FinalizarTransmision()
		{
			//Transmitimos el fin del DTMF
			_FSK.TransmitirSilencio(200);
			_FSK.TransmitirDTMF('B', 300);
			_FSK.TransmitirSilencio(200);
			_Estado = EstadoRX.RXDTMF;
			_FSK.ActivarFSK(false);
		}

		/// <summary>
		/// Used for first sends only: records the message for later resends and resets the retry
		/// count.
		/// </summary>
		private void EnviarMensaje(Mensaje mensaje, byte secuencia)
		{
			//Enviamos el mensaje
			Enviar(mensaje.Comando, mensaje.Datos, secuencia);
			//Guardamos el mensaje
			_UltimoMensajeTx = mensaje;
			_UltimaSecuenciaTx = secuencia;
			_NumReps = 0;
		}

		/// <summary>
		/// Resends without touching _NumReps, so each caller counts its own retry.
		/// </summary>
		private void ReenviarMensaje(Mensaje mensaje, byte secuencia)
		{
			//Enviamos el mensaje
			Enviar(mensaje.Comando, mensaje.Datos, secuencia);
		}

		/// <summary>
		/// Starts the DTMF handshake when not already in FSK mode, then sends the request with the
		/// current _SecuenciaTx and waits for a response with the same sequence. The 10000 ms
		/// timeout covers the transmission itself; at OnFinBuffer it is replaced by 1000 or 500 ms
		/// counted from that point.
		/// </summary>
		public void EnviarPeticion(Peticion mensaje)
		{
			//Comprobamos si estamos transmitiendo
			if(_Estado != EstadoRX.RXFSK)
			{
				//Hay que enviar el DTMF de inicio de transmision
				IniciarTransmision();

				_Estado = EstadoRX.RXFSK;
				_FSK.ActivarFSK(true);

				//Reseteamos las secuencias
				_SecuenciaRxEsperada = 255;
				_SecuenciaAckEsperada = 255;
				_SecuenciaTx = 255;
			}

			//Ponemos la secuencia
			mensaje.SecuenciaMensaje = _SecuenciaTx;

			//Ponemos la secuencia que esperamos en la respuesta
			_SecuenciaRxEsperada = _SecuenciaTx;

			//Enviamos el mensaje
			EnviarMensaje(mensaje, _SecuenciaTx);

			_Timeout = 10000;

			if(_ModoLento)
			{
				_NextTimeout = 1000;
			}
			else
			{
				_NextTimeout = 500;
			}

			//Ponemos el estado a esperar respuesta
			_EstadoProtocolo = EstadoProtocolo.ESPERANDORESPUESTA;
			Console.WriteLine("Enviando mensaje seq: {0}", _SecuenciaTx);
		}

		/// <summary>
		/// Called from OnComandoRecibido while _Mensaje still holds the request, so _Mensaje[0] is
		/// the request's sequence. That value becomes both the expected ACK sequence and the key
		/// for spotting a repeated request.
		/// </summary>
		private void EnviarRespuesta(Respuesta mensaje, byte secuencia)
		{
			//Enviamos el mensaje
			EnviarMensaje(mensaje, secuencia);

			_Timeout = 10000;
			_NextTimeout = 3000;

			//Ponemos el estado a esperar respuesta
			_EstadoProtocolo = EstadoProtocolo.ESPERANDOACK;

			_SecuenciaAckEsperada = _Mensaje[0];
			_SecuenciaRxEsperada = _Mensaje[0];
		}

		/// <summary>
		/// Runs once a full frame is in _Mensaje[0.._Pos-1]. The checks run in order and the first
		/// match returns, so moving one changes which frames reach the later branches. The smallest
		/// valid frame is 5 bytes: sequence, size, two command bytes and CRC.
		/// </summary>
		private void ProcesaMensaje()
		{
			//Vamos a comprobar el CRC
			if(_Pos < 5)
			{
				return;
			}

			byte crc = 0;

			for (int c = 0; c < _Pos-1; c++)
			{
				crc = Crc8(crc, _Mensaje[c]);
			}

			ushort comandobase = (ushort)(_Mensaje[2] | (_Mensaje[3] << 8));

			//Comprobamos si hay error de Crc o el tamaño no cuadra con lo recibido
			bool tamanoOk = (_Mensaje[1] >= 2) && (_Mensaje[1] <= _Pos - 3);

			// A bad frame is NACKed with its own sequence. A NACK is the exception: it is acted on
			// below even when its CRC or size fails.
			if((crc != _Mensaje[_Pos-1] || !tamanoOk) && comandobase != Mensaje.NACK)
			{
				//Hay un error. Actuamos en consecuencia
				Console.WriteLine("Enviando NACK {0} {1}", _Mensaje[_Pos-1].ToString("X2"), crc.ToString("X2"));
				EnviarNACK(comandobase, _Mensaje[0]);
				return;
			}

			//Recibido un NACK
			if(comandobase == Mensaje.NACK)
			{
				Console.WriteLine("NACK. Reenviando");
				// A NACK resends the last sent message, request or response, up to MaxReps times.
				// The timeouts are re-armed as in EnviarPeticion only when that message is a
				// request (bit 0x8000 clear).
				if(_NumReps==MaxReps)
				{
					_EstadoProtocolo = EstadoProtocolo.RECIBIENDO;
					_FSK.OnErrorEnvio();
				}
				else
				{
					Console.WriteLine("ReTX");
					//Reenviamos el ultimo mensaje
					if(_UltimoMensajeTx!=null)
					{
						ReenviarMensaje(_UltimoMensajeTx, _UltimaSecuenciaTx);
						_NumReps++;

						if((_UltimoMensajeTx.Comando & 0x8000)==0)
						{
							_Timeout = 10000;

							if(_ModoLento)
							{
								_NextTimeout = 1000;
							}
							else
							{
								_NextTimeout = 500;
							}
						}
					}
					else
					{
						_EstadoProtocolo = EstadoProtocolo.RECIBIENDO;
						_FSK.OnErrorEnvio();
					}
				}

				return;
			}

			//Caso donde estamos esperando un ACK
			if((_EstadoProtocolo == EstadoProtocolo.ESPERANDOACK)&&(comandobase==Mensaje.ACK))
			{
				// An ACK with a different sequence is dropped here, while ACKs in other states go
				// on to the checks below.
				if(_Mensaje[0]==_SecuenciaAckEsperada)
				{
					//Ponemos el estado a recibiendo
					_EstadoProtocolo = EstadoProtocolo.RECIBIENDO;

					//Generamos evento de recepcion de mensaje
					_FSK.OnTxFinalizada();
				}

				return;
			}

			//Respuesta recibida sin haber enviado peticion
			if(_EstadoProtocolo==EstadoProtocolo.RECIBIENDO && ((comandobase & 0x8000) != 0))
			{
				//Mandamos el ACK de la respuesta
				Console.WriteLine("Respuesta perdida");
				// Bit 0x8000 marks a response. A response that arrives while idle is ACKed so the
				// peer stops resending it, but its contents are not used.
				EnviarACK(_Mensaje[0]);
				return;
			}

			if((_EstadoProtocolo == EstadoProtocolo.ESPERANDORESPUESTA)&&((comandobase & 0x8000)==0))
			{
				// While a response is awaited, any frame without the response bit is dropped.
				Console.WriteLine("No es respuesta, ignorando");
				return;
			}

			//Respuesta inesperada. Mandamos ACK
			if((_SecuenciaRxEsperada != 255)&&(_EstadoProtocolo==EstadoProtocolo.ESPERANDORESPUESTA) &&
				(_SecuenciaRxEsperada != _Mensaje[0])&&((comandobase & 0x8000) != 0))
			{
				// A response whose sequence differs from the pending request's is ACKed and
				// otherwise ignored.
				Console.WriteLine("Respuesta inesperada, ACKeando ({0},{1})", _SecuenciaRxEsperada, _Mensaje[0]);
				EnviarACK(_Mensaje[0]);
				return;
			}

			//Comando ya recibido. Ignoramos
			if((_SecuenciaRxEsperada != 255)&&(_EstadoProtocolo == EstadoProtocolo.RECIBIENDO) &&
				(_SecuenciaRxEsperada == _Mensaje[0])&&((comandobase & 0x8000) == 0))
			{
				// _SecuenciaRxEsperada still holds the sequence of the last request answered, so
				// the same request arriving again while idle is not handled twice.
				Console.WriteLine("Mensaje repetido, ignorando");
				return;
			}

			//Nos piden la respuesta de nuevo
			if((_SecuenciaRxEsperada != 255)&&(_EstadoProtocolo==EstadoProtocolo.ESPERANDOACK) &&
				(_SecuenciaRxEsperada==_Mensaje[0])&&((comandobase & 0x8000) == 0))
			{
				// The peer repeated the request being answered, which means the response was lost,
				// so it is resent within the same MaxReps limit.
				Console.WriteLine("Retransmitiendo respuesta.Cmd Rep");
				if(_NumReps==MaxReps)
				{
					_EstadoProtocolo = EstadoProtocolo.RECIBIENDO;
					_FSK.OnErrorEnvio();
				}
				else
				{
					ReenviarMensaje(_UltimoMensajeTx, _UltimaSecuenciaTx);
					_NumReps++;
				}

				return;
			}

			//Comprobamos si es la respuesta a la peticion enviada
			if((_EstadoProtocolo==EstadoProtocolo.ESPERANDORESPUESTA) && 
				((comandobase & 0x7FFF)==(_UltimoMensajeTx.Comando & 0x7FFF)) && //Mismo comando
				(_Mensaje[0] == _SecuenciaRxEsperada)) //La secuencia es la que estoy esperando
			{
				// The frame has the same base command (ignoring the response bit) and the expected
				// sequence. The response is stored before the ACK is sent.
				Console.WriteLine("Respuesta OK");
				OnRespuestaRecibida();

				EnviarACK(_Mensaje[0]);

				//Ponemos el estado a recibiendo
				_EstadoProtocolo = EstadoProtocolo.RECIBIENDO;

				//Incrementamos la secuencia
				_SecuenciaTx++;

				// 255 is kept for unset: 254 steps to 255 and is replaced by 0, and the initial
				// 255 wraps to 0 by byte overflow.
				if(_SecuenciaTx==255)
				{
					_SecuenciaTx = 0;
				}
			}
			else if(_EstadoProtocolo==EstadoProtocolo.RECIBIENDO)
			{
				Console.WriteLine("Comando OK");
				// OnComandoRecibido sends the response and waits for its ACK. An unknown command
				// gets no response, so the state stays RECIBIENDO.
				OnComandoRecibido ();
			}
		}

		/// <summary>
		/// Looks up the received command in _Peticiones. The data length is the size byte minus the
		/// two command bytes, copied from _Mensaje[4]; a size of 5 gives 3 bytes from
		/// _Mensaje[4..6]. The Respuesta returned by _FSK is sent with the request's own sequence.
		/// </summary>
		private void OnComandoRecibido()
		{
			//Reconstruimos el comando
			ushort comando = (ushort)(_Mensaje[2] | (_Mensaje[3] << 8));

			IDAClase q = _Peticiones.FirstOrDefault(x => x.IDMensaje == comando);

			if(q==null)
			{
				//No conocemos ese comando
				_FSK.OnComandoRecibido(new PeticionDesconocida());
			}
			else
			{
				//Comando conocido
				Peticion pn = (Peticion)Activator.CreateInstance(q.Tipo);

				int Tamano = _Mensaje[1]-2;

				byte[] datos = new byte[Tamano];

				Array.Copy(_Mensaje, 4, datos, 0, Tamano);

				pn.Datos = datos;

				//Enviamos el evento
				Respuesta r = _FSK.OnComandoRecibido(pn);

				//Enviamos la respuesta. Que sea el mismo numero de secuencia
				EnviarRespuesta(r, _Mensaje[0]);
			}
		}

		/// <summary>
		/// Builds the matching Respuesta type the same way and keeps it, with its sequence, in
		/// RespuestaPendiente. An unknown code yields a RespuestaDesconocida with no data.
		/// OnFinBuffer delivers the result.
		/// </summary>
		private void OnRespuestaRecibida()
		{
			//Reconstruimos la respuesta
			ushort respuesta = (ushort)(_Mensaje[2] | (_Mensaje[3] << 8));

			IDAClase q = _Respuestas.FirstOrDefault(x => x.IDMensaje == respuesta);

			if(q==null)
			{
				//No tenemos ninguna respuesta
				RespuestaPendiente = new RespuestaDesconocida();
			}
			else
			{
				//Inicializamos la respuesta
				RespuestaPendiente = (Respuesta)Activator.CreateInstance(q.Tipo);

				int Tamano = _Mensaje[1]-2;

				byte[] datos = new byte[Tamano];

				Array.Copy(_Mensaje, 4, datos, 0, Tamano);

				RespuestaPendiente.Datos = datos;

				RespuestaPendiente.SecuenciaMensaje = _Mensaje[0];
			}
		}

		/// <summary>
		/// Restarts the timeout clock at the moment of the call and applies _NextTimeout, so the
		/// short timeouts that senders set count from here rather than from when Enviar ran.
		/// </summary>
		public void OnFinBuffer()
		{
			if(_NextTimeout!=null)
			{
				_TiempoUltimaTx = DateTime.Now;
				_Timeout = (int)_NextTimeout;

				_NextTimeout = null;
			}

			//Comprobamos si hay una respuesta pendiente
			if(RespuestaPendiente!= null)
			{
				_FSK.OnRespuestaRecibida(RespuestaPendiente);
				RespuestaPendiente = null;
			}
		}

		/// <summary>
		/// Byte-by-byte deframing for the FSK path, under a lock shared with ActualizarPeriodico.
		/// START restarts the buffer, FIN processes it, and ESCAPE marks the next byte to be XORed
		/// with 0x20; bytes beyond the 259-byte buffer are dropped.
		/// </summary>
		public void OnFSK(byte dato)
		{
			lock(this)
			{
				if(_Estado!=EstadoRX.RXFSK)
				{
					return;
				}

				if(_EscaparMensaje)
				{
					if(dato==START)
					{
						_Pos = 0;
					}
					else if(dato==FIN)
					{
						ProcesaMensaje();
						_Pos = 0;
					}
					else if(dato==ESCAPE)
					{
						_Escape=true;
					}
					else
					{
						if(_Escape)
						{
							dato ^= 0x20;
							_Escape=false;
						}

						if(_Pos<_Mensaje.Length)
						{
							_Mensaje[_Pos++] = dato;
						}

						// Once the sequence, size and command have arrived, a frame that matches
						// the pending request's command and sequence (or any sequence while it is
						// 255) cancels the pending short timeout and allows 3000 ms for the rest.
						if(_EstadoProtocolo==EstadoProtocolo.ESPERANDORESPUESTA && _Pos==4)
						{
							//Comprobamos si la peticion es la que espero o es una respuesta desconocida
							ushort comando = (ushort)(_Mensaje[2] | (_Mensaje[3] << 8));

							if((comando & 0x7FFF)==(_UltimoMensajeTx.Comando & 0x7FFF))
							{
								if((_Mensaje[0]==_SecuenciaRxEsperada) ||
									(_SecuenciaRxEsperada==255))
								{
									Console.WriteLine("Recibido inicio correcto, aumento timeout");
									_NextTimeout = null;
									_Timeout = 3000;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Packet path: pos is the byte index within the frame, with START at 0, so byte pos is
		/// stored at _Mensaje[pos-1]. The frame is processed at fin only if its first byte was
		/// START, and no escaping is undone here. The early header check sets 500 ms instead of
		/// 3000.
		/// </summary>
		public void OnEth(byte dato, int pos, bool fin)
		{
			if(fin)
			{
				//Es el fin de mensaje.
				if(_MensajeOk)
				{
					ProcesaMensaje();
				}

				_Pos = 0;
				_MensajeOk = false;
			}
			else
			{
				if(pos==0)
				{
					//Comprobamos si es un inicio valido
					if(dato==START)
					{
						_MensajeOk = true;
					}
				}
				else
				{
					_Pos = pos-1;

					if(_Pos<_Mensaje.Length)
					{
						_Mensaje[_Pos++] = dato;
					}

					if(_EstadoProtocolo==EstadoProtocolo.ESPERANDORESPUESTA && _Pos==4)
					{
						//Comprobamos si la peticion es la que espero o es una respuesta desconocida
						ushort comando = (ushort)(_Mensaje[2] | (_Mensaje[3] << 8));

						if((comando & 0x7FFF)==(_UltimoMensajeTx.Comando & 0x7FFF))
						{
							if((_Mensaje[0]==_SecuenciaRxEsperada) ||
								(_SecuenciaRxEsperada==255))
							{
								Console.WriteLine("Recibido inicio correcto, aumento timeout");
								_NextTimeout = null;
								_Timeout = 500;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Must be called periodically. A request that times out is resent with its timeouts
		/// re-armed; a response that times out is resent keeping the current _Timeout. With MaxReps
		/// 3, the fourth timeout after the first send reports OnErrorEnvio and returns to
		/// RECIBIENDO.
		/// </summary>
		public void ActualizarPeriodico()
		{
			lock(this)
			{
				if(_EstadoProtocolo!=EstadoProtocolo.RECIBIENDO)
				{
					if(_EstadoProtocolo==EstadoProtocolo.ESPERANDORESPUESTA)
					{
						TimeSpan dif = (DateTime.Now-_TiempoUltimaTx);

						if(dif.TotalMilliseconds>_Timeout)
						{
							Console.WriteLine("Retransmitiendo comando.");
							if(_NumReps==MaxReps)
							{
								_EstadoProtocolo = EstadoProtocolo.RECIBIENDO;
								_FSK.OnErrorEnvio();
							}
							else
							{
								ReenviarMensaje(_UltimoMensajeTx, _UltimaSecuenciaTx);
								_NumReps++;
								_Timeout = 10000;
								if(_ModoLento)
								{
									_NextTimeout = 1000;
								}
								else
								{
									_NextTimeout = 500;
								}
							}
						}
					}
					else if(_EstadoProtocolo==EstadoProtocolo.ESPERANDOACK)
					{
						if((DateTime.Now-_TiempoUltimaTx).TotalMilliseconds>_Timeout)
						{
							Console.WriteLine("Retransmitiendo respuesta");
							if(_NumReps==MaxReps)
							{
								_EstadoProtocolo = EstadoProtocolo.RECIBIENDO;
								_FSK.OnErrorEnvio();
							}
							else
							{
								ReenviarMensaje(_UltimoMensajeTx, _UltimaSecuenciaTx);
								_NumReps++;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Abandons a pending request by returning to RECIBIENDO and dropping any response not yet
		/// delivered; in any other state it does nothing.
		/// </summary>
		public void SalirEsperandoRespuesta()
		{
			if(_EstadoProtocolo==EstadoProtocolo.ESPERANDORESPUESTA)
			{
				//Ponemos el estado a recibiendo
				_EstadoProtocolo = EstadoProtocolo.RECIBIENDO;

				//Reseteamos la respuesta pendiente
				RespuestaPendiente = null;
			}
		}
	}
}
