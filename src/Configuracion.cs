/*
 * Converts between configuration objects and a flat list of ParConfig pairs, each a numeric
 * parameter ID with a text value, by reflecting over public properties. Serializar visits each
 * property that carries IDParametro and appends one pair per scalar, one pair per list slot at
 * consecutive IDs, or recurses into a nested class. Properties marked SerializadorPropio instead
 * hand the list to a static Serializar or Deserializar on their own type. Deserializar visits the
 * same properties and looks pairs up by ID, so both directions rely on the same attributes to
 * agree on IDs and encodings. NombrePorParametro and ParametroPorNombre map between a top-level
 * property name and its ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Protocolo
{
    /// <summary>
    /// The conversion helpers are static and take any object, not only a Configuracion; they read
    /// the attribute classes nested below.
    /// </summary>
    public class Configuracion
    {
        /*Configuracion con getter y setter. Para evitar la obtencion de la configuracion mediante metodos
         * Set y Get, donde tendriamos que actualizar el codigo cada vez que hubiese un parametro nuevo
         * Anotaciones para indentificar el parametro de configuracion:
         * [Configuracion.IDParametro(ID)]
         * Para dentro de clases que definen las misma configuracion sin el getter y setter poder indicar
         * la version de la región [Configuracion.Version(vers)]
         * Para una propiedad de la clase que indica cuantos datos de un array se quieren leer o escribir [Configuracion.NumElementos(num)]
         * Para una clase que defina ordenadamente los parámetros de la clase mayor de configuración [Configuracion.SerializadorPropio]
         * 
         */

        public static void Serializar(object cfg, ref List<ParConfig> parametros)
        {
            // Appends to parametros without clearing it. Pair order follows reflection order,
            // which matters little because readers look pairs up by ID. A property with neither
            // IDParametro nor SerializadorPropio writes nothing.
            foreach (System.Reflection.PropertyInfo pinfo in cfg.GetType().GetProperties())
            {
                IDParametro idparam = pinfo.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(IDParametro)) as IDParametro;
                if (idparam == null)
                {
                    // A custom serializer is a public static method named Serializar on the
                    // property's type, called with the property value, the shared list and a flag.
                    // The list is passed by reference value, so the callee's additions land in the
                    // same list.
                    SerializadorPropio serpropio = pinfo.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(SerializadorPropio)) as SerializadorPropio;
                    if (serpropio != null)
                    {
                        if (pinfo.PropertyType.IsGenericType && pinfo.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
                        {
                            // For a List property the method is looked up on the element type, and
                            // the third argument is true so the callee knows it received the whole
                            // list.
                            System.Reflection.MethodInfo metodoser = pinfo.PropertyType.GetGenericArguments()[0].GetMethod("Serializar", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
                            metodoser.Invoke(null, new object[] { pinfo.GetValue(cfg, null), parametros, true });
                        }
                        else
                        {
                            System.Reflection.MethodInfo metodoser = pinfo.PropertyType.GetMethod("Serializar", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
                            metodoser.Invoke(null, new object[] { pinfo.GetValue(cfg, null), parametros, false });
                        }
                    }
                    continue;
                }
                // String must be tested before IsClass, since string is a class and would
                // otherwise be recursed into. A null string yields a pair with a null Valor.
                if (pinfo.PropertyType == typeof(string))
                {
                    parametros.Add(new ParConfig(idparam.Parametro, pinfo.GetValue(cfg, null) as string));
                }
                else if (pinfo.PropertyType.IsGenericType && pinfo.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
                {
                    System.Collections.IList arr = pinfo.GetValue(cfg, null) as System.Collections.IList;
                    // Without NumElementos exactly 99 slots are written. Elements past len are
                    // dropped, and missing ones are padded.
                    int len = 99;
                    NumElementos nele = pinfo.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(NumElementos)) as NumElementos;
                    if (nele != null)
                        len = nele.Numero;
                    // Example: ID 100, NumElementos(3), list {7}: writes 101="7", 102="0",
                    // 103="0", padding with the element type's default value.
                    for (int i = 0; i < len; i++)
                    {
                        String strArrValor;
                        // Enum elements are written as their integer value, not their name, so
                        // Deserializar can parse the number back with Enum.Parse.
                        if (pinfo.PropertyType.GetGenericArguments()[0].IsEnum)
                        {
                            int valorAux;
                            if (i < arr.Count)
                                valorAux = (int)arr[i];
                            else
                                valorAux = (int)Activator.CreateInstance(pinfo.PropertyType.GetGenericArguments()[0]);
                            strArrValor = valorAux.ToString();
                        }
                        else
                        {    if (i < arr.Count)
                                strArrValor = arr[i].ToString();
                            else
                                strArrValor = Activator.CreateInstance(pinfo.PropertyType.GetGenericArguments()[0]).ToString();
                        }
                        // The element at index i gets ID Parametro + i + 1, so the list's own ID
                        // is never written.
                        parametros.Add(new ParConfig(idparam.Parametro + i + 1, strArrValor));
                    }
                }
                else if (pinfo.PropertyType.IsClass)
                {
                    // Recurses into the nested object with the same list. No pair is written for
                    // the class property's own ID.
                    Serializar(pinfo.GetValue(cfg, null), ref parametros);
                }
                else if (pinfo.PropertyType.IsEnum)
                {
                    int enumValue = (int)pinfo.GetValue(cfg, null);
                    parametros.Add(new ParConfig(idparam.Parametro, enumValue.ToString()));
                }
                else if (pinfo.PropertyType == typeof(bool))
                {
                    // Booleans travel as "1" or "0".
                    bool b = (bool)pinfo.GetValue(cfg, null);
                    if (b)
                    {
                        parametros.Add(new ParConfig(idparam.Parametro, "1"));
                    }
                    else
                    {
                        parametros.Add(new ParConfig(idparam.Parametro, "0"));
                    }
                }
                else if (pinfo.PropertyType == typeof(float))
                {
                    BitsPrecision bprecision = pinfo.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(BitsPrecision)) as BitsPrecision;
                    float valor = (float)pinfo.GetValue(cfg, null);
                    // Fixed-point encoding that requires a BitsPrecision attribute: value times
                    // 2^Precision, truncated toward zero. With Precision 8, 1.5 gives 384, and 1.3
                    // gives 332.8, stored as 332.
                    int valorint = (int)(valor * (1 << bprecision.Precision));
                    // Negative results are written as their unsigned 32-bit form: -384 becomes
                    // "4294966912". Deserializar undoes this by casting back to int.
                    parametros.Add(new ParConfig(idparam.Parametro, ((UInt32)valorint).ToString()));
                }
                else
                {
                    object valorcfg = pinfo.GetValue(cfg, null);
                    // The Max check applies only when the value's text parses as a long. Parse
                    // failures are ignored, and only a value above Maximo throws.
                    Max max= pinfo.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(Max)) as Max;
                    if (max != null)
                    {
                        // The ArgumentOutOfRangeException catch comes first and rethrows, so the
                        // bare catch after it does not swallow the range error.
                        try
                        {
                            long valorint = long.Parse(valorcfg.ToString());
                            if (valorint > max.Maximo)
                                throw new ArgumentOutOfRangeException(pinfo.Name, valorcfg, "Se ha excedido el valor máximo en el parámetro. Máximo: " + max.Maximo);
                        }
                        catch (ArgumentOutOfRangeException err)
                        {
                            throw err;
                        }
                        catch { }
                    }
                    if (pinfo.PropertyType == typeof(int))
                    {
                        // An int is written as its unsigned 32-bit text: -5 becomes "4294967291".
                        // Other types, such as byte or UInt32, use ToString directly.
                        parametros.Add(new ParConfig(idparam.Parametro, ((UInt32)(int)valorcfg).ToString()));
                    }
                    else
                        parametros.Add(new ParConfig(idparam.Parametro, valorcfg.ToString()));
                }
            }
        }

        public static void Deserializar(List<ParConfig> parametros, object cfg)
        {
            // Only properties whose pair is found are set; others keep their current value. The
            // same attribute rules as Serializar decide how each property is read.
            foreach (System.Reflection.PropertyInfo pinfo in cfg.GetType().GetProperties())
            {
                IDParametro idparam = pinfo.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(IDParametro)) as IDParametro;
                if (idparam == null)
                {
                    SerializadorPropio serpropio = pinfo.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(SerializadorPropio)) as SerializadorPropio;
                    if (serpropio != null)
                    {
                        if (pinfo.PropertyType.IsGenericType && pinfo.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
                        {
                            // The custom Deserializar receives the property's existing value, not
                            // a new object. It must fill that value in place, because the result
                            // is never assigned back.
                            System.Reflection.MethodInfo metodoser = pinfo.PropertyType.GetGenericArguments()[0].GetMethod("Deserializar", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
                            metodoser.Invoke(null, new object[] { pinfo.GetValue(cfg, null), parametros, true });
                        }
                        else
                        {
                            System.Reflection.MethodInfo metodoser = pinfo.PropertyType.GetMethod("Deserializar", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
                            metodoser.Invoke(null, new object[] { pinfo.GetValue(cfg, null), parametros, false });
                        }
                    }
                    continue;
                }
                if (pinfo.PropertyType.IsGenericType && pinfo.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
                {
                    Type tipoarray = pinfo.PropertyType.GetGenericArguments()[0];
                    // A fresh list always replaces the old one. Missing IDs are skipped rather
                    // than padded, so later elements shift down. Example: with only 101 and 103
                    // present, the result has 2 items.
                    System.Collections.IList arrayvalor = Activator.CreateInstance(pinfo.PropertyType) as System.Collections.IList;
                    int len = 99;
                    NumElementos nele = pinfo.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(NumElementos)) as NumElementos;
                    if (nele != null)
                        len = nele.Numero;
                    for (int i = 0; i < len; i++)
                    {
                        ParConfig parvalor = parametros.FirstOrDefault(x => x.IDParametro == idparam.Parametro + i + 1);
                        if (parvalor != null)
                        {
                            // Only UInt32, int and enum element types are restored; pairs for any
                            // other element type are ignored, leaving an empty list.
                            if (tipoarray == typeof(UInt32))
                            {
                                arrayvalor.Add(UInt32.Parse(parvalor.Valor));
                            }
                            else if(tipoarray== typeof(int))
                            {
                                arrayvalor.Add(int.Parse(parvalor.Valor));
                            }
                            else if (tipoarray.IsEnum)
                            {
                                arrayvalor.Add(Enum.Parse(tipoarray, parvalor.Valor));
                            }
                        }
                    }
                    pinfo.SetValue(cfg, arrayvalor, null);
                }
                else
                {
                    // If the same ID appears more than once, the first pair wins.
                    ParConfig par = parametros.FirstOrDefault(x => x.IDParametro == idparam.Parametro);
                    // Non-string class properties go ahead even without a pair, because their
                    // values live under their members' IDs, not their own.
                    if (par != null || (pinfo.PropertyType.IsClass && pinfo.PropertyType != typeof(string)))
                    {
                        if (pinfo.PropertyType == typeof(string))
                        {
                            pinfo.SetValue(cfg, par.Valor, null);
                        }
                        else if (pinfo.PropertyType.IsClass)
                        {

                            // Fills the existing nested object in place. Serializar writes no
                            // pair for the class property's own ID, so none is needed here.
                            Deserializar(parametros, pinfo.GetValue(cfg, null));
                        }
                        else if (pinfo.PropertyType.IsEnum)
                        {
                            pinfo.SetValue(cfg, Int32.Parse(par.Valor), null);
                        }
                        else if (pinfo.PropertyType == typeof(bool))
                        {
                            // Only exactly 1 means true; any other integer gives false.
                            // Non-numeric text throws FormatException.
                            int valor = Int32.Parse(par.Valor);
                            if (valor == 1)
                            {
                                pinfo.SetValue(cfg, true, null);
                            }
                            else
                            {
                                pinfo.SetValue(cfg, false, null);
                            }
                        }
                        else if (pinfo.PropertyType == typeof(byte))
                        {
                            pinfo.SetValue(cfg, byte.Parse(par.Valor), null);
                        }
                        else if (pinfo.PropertyType == typeof(UInt32))
                        {
                            pinfo.SetValue(cfg, UInt32.Parse(par.Valor), null);
                        }
                        else if (pinfo.PropertyType == typeof(float))
                        {
                            BitsPrecision bprecision = pinfo.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(BitsPrecision)) as BitsPrecision;
                            // Reverses the fixed-point encoding: "4294966912" parses to
                            // 4294966912, casts to -384, and with Precision 8 divides to -1.5.
                            int valor = (int)UInt32.Parse(par.Valor);
                            float valorrealfloat = ((float)valor) / (1 << bprecision.Precision);
                            pinfo.SetValue(cfg, valorrealfloat, null);
                        }
                        else
                        {
                            // The fallback treats the property as int, reading the unsigned text
                            // written by Serializar: "4294967291" becomes -5.
                            int valor = (int)UInt32.Parse(par.Valor);
                            pinfo.SetValue(cfg, valor, null);
                        }
                    }
                }
            }
        }

        public static List<ParConfig> Serializar(Configuracion cfg)
        {
            List<ParConfig> parametros = new List<ParConfig>();
            // Starts from an empty list, so the result holds only this object's pairs.
            Serializar(cfg, ref parametros);
            return parametros;
        }


        [Obsolete("Utilizar Deserializar(parametros,cfg)")]
        public static Configuracion Deserializar(List<ParConfig> parametros)
        {
            // Fills a new Configuracion with its default property values. Pairs not found leave
            // those defaults in place.
            Configuracion cfg = new Configuracion();
            Deserializar(parametros, cfg);
            return cfg;
        }


        public static string NombrePorParametro(object cfg, int idParametro)
        {
            // Matches only top-level properties by their own ID. Nested class members and list
            // slots at ID+i+1 are not found, and null is returned.
            foreach (System.Reflection.PropertyInfo pinfo in cfg.GetType().GetProperties())
            {
                IDParametro idparam = pinfo.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(IDParametro)) as IDParametro;
                if (idparam != null)
                {
                    if (idparam.Parametro == idParametro)
                    {
                        return pinfo.Name;
                    }
                }
            }
            return null;
        }

        public static int ParametroPorNombre(object cfg, string nombre)
        {
            // The name comparison is case-sensitive. The method returns -1 both when the property
            // is missing and when it has no IDParametro.
            System.Reflection.PropertyInfo propinfo = cfg.GetType().GetProperties().FirstOrDefault(z => z.Name == nombre);
            if (propinfo != null)
            {
                IDParametro idparam = propinfo.GetCustomAttributes(false).FirstOrDefault(x => x.GetType() == typeof(IDParametro)) as IDParametro;
                if (idparam == null)
                    return -1;
                return idparam.Parametro;
            }
            return -1;
        }



        /*Anotaciones para definir la configuracion para leer/almacenar en los parametros de los datos de controlador*/
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
        public sealed class IDParametro : Attribute
        {
            /// <summary>
            /// For a list property this is the base ID; its elements use base+1 onward.
            /// </summary>
            public int Parametro { get; set; }
            public IDParametro(int id)
            {
                this.Parametro = id;
            }
        }

        /*
         Indica cuantos elementos hay que serializar/deserializar (en caso de definir una lista no se sabe cuantos elementos habra)
         * el limite por defecto es de 99
         */
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
        public sealed class NumElementos : Attribute
        {
            /// <summary>
            /// Number of list slots written and read; exactly 99 when the attribute is absent.
            /// </summary>
            public int Numero { get; set; }
            public NumElementos(int num)
            {
                this.Numero = num;
            }
        }

        /*
         * definiciones utilizadas por los CFG para saber el maximo numero para el tipo uint de cada configuracion
         */
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
        internal sealed class Max : Attribute
        {
            /// <summary>
            /// Serializar throws ArgumentOutOfRangeException when a long-parsable value is above
            /// this limit.
            /// </summary>
            public int Maximo { get; set; }
            internal Max(int max)
            {
                this.Maximo = max;
            }
        }
        /*
         * definiciones utilizadas por los CFG para saber cuantos decimales tiene cada valor float de un archivo de configuracion
         */
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
        internal sealed class BitsPrecision : Attribute
        {
            /// <summary>
            /// Number of fractional bits in the fixed-point form of a float; the scale factor is 1
            /// &lt;&lt; Precision.
            /// </summary>
            public int Precision { get; set; }
            internal BitsPrecision(int bits)
            {
                this.Precision = bits;
            }
        }

        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
        public sealed class PorTerminal : Attribute
        {

        }

        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
        public sealed class Avanzada : Attribute
        {

        }
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
        public sealed class SerializadorPropio : Attribute
        {

        }
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
        public sealed class Version : Attribute
        {
            public UInt16 Ver { get; private set; }
            public Version(UInt16 v)
            {
                this.Ver = v;
            }
        }
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
        public sealed class MaxVersion : Attribute
        {
            public UInt16 Ver { get; private set; }
            public MaxVersion(UInt16 v)
            {
                this.Ver = v;
            }
        }

        /* Atributo utilizado para indicar que si guardan 
         * en un archivo CSV los datos de controlador una propiedad que se le aplica este atributo
         * debera ir en un fila nueva, no sobre la misma del anterior valor
         */
        [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
        public sealed class SaltoColumnaAttribute : Attribute
        {
        }


        /// <summary>
        /// The unit exchanged by Serializar and Deserializar: a numeric ID and its value kept as
        /// text in every case.
        /// </summary>
        public class ParConfig
        {
            public int IDParametro
            { get; set; }
            public String Valor { get; set; }

            public ParConfig(int parametro, String valor)
            {
                this.IDParametro = parametro;
                this.Valor = valor;
            }

            public ParConfig()
            { }
        }
    }
}
