using System;
using System.Collections.Generic;
using System.Linq;

namespace BLBase
{
    /// <summary>
    /// Serializes the public properties of a record into one semicolon-separated line and reads
    /// such lines back, checking each field against the type of the property's current value.
    /// </summary>
    public abstract class Textualizavel<T> : busMaster
    {
        /// <summary>
        /// Transforma este obj em uma string separada por ';'
        /// </summary>
        /// <returns></returns>
        public string Textualizar()
        {
            return Textualizar(this);
        }

        /// <summary>
        /// Converte uma lista de tudo o que for herdado de 
        /// Textualizavel para uma string no formato textual separado por ';'
        /// Este formato pode ser gravado direto em um arquivo
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="lista"></param>
        /// <returns></returns>
        public static string Textualizar(List<T> lista)
        {
            string saida = "";
            foreach(var item in lista)
            {
                // Each line ends with "\r\n", so a standard line reader gets one record a line and
                // the import screen (drop '\n', split on '\r') reads the same lines.
                saida += Textualizar(item) + "\r\n";
            }
            return saida;
        }

        /// <summary>
        /// Converte um item generico para uma string no formato textual separado por ';'
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        /// <returns></returns>
        public static string Textualizar<T>(T item)
        {
            var props = item.GetType().GetProperties();
            int i = 0;
            string linha = "";
            foreach(var prop in props)
            {
                // A null value adds nothing, so it becomes an empty field between two separators.
                linha += item.GetType().GetProperty(prop.Name).GetValue(item, null);
                // A separator goes between fields only, so three properties produce "a;b;c".
                if(i++<props.Count()-1)
                {
                    linha += ";";
                }
            }
            return linha;
        }

        /// <summary>
        /// Converte uma string no formato separado por ';' em um
        /// objeto generico do tipo da classe
        /// </summary>
        /// <param name="linha"></param>
        /// <returns></returns>
        public static T Destextualizar(string linha)
        {
            // Values that contain ';' split into extra fields, which then fails the field count
            // check.
            var strs = linha.Split(';');
            var valores = new object[strs.Length];
            // T needs a public parameterless constructor.
            T item = Activator.CreateInstance<T>();
            for(int i=0; i<strs.Length;i++)
            {
                valores[i] = strs[i].Trim();
            }
            // IsValid either returns true or throws, so this early return is never taken and
            // errors reach the caller as exceptions.
            if (!IsValid(item,valores))
            {
                return  item;
            }

            // Values are matched to properties by position, so the order of GetProperties must be
            // the same when writing and when reading.
            PreencheValores(item,valores);
            return item;
        }

        /// <summary>
        /// Converte um vetor de strings textualizadas em uma lista de objetos.
        /// Caso existam erros, eles vão ser colocados em uma lista "erros" em
        /// forma de exceção. Apesar disso, os elementos corretos vão ser retornados
        /// na lista
        /// </summary>
        /// <param name="linhas"></param>
        /// <param name="erros"></param>
        /// <returns></returns>
        public static List<T> Destextualizar(string[] linhas, out List<string> erros)
        {            
            erros = new List<string>();
            List<T> lista = new List<T>();
            // Error messages count lines from 1, and the finally block advances the counter even
            // when a line fails.
            int i = 1;
            foreach(var str in linhas)
            {
                try
                {                
                    // A line that fails is left out of the list, so the output can have fewer
                    // items than the input.
                    lista.Add(Destextualizar(str));
                }
                catch(Exception e)
                {
                    erros.Add("Linha " + (i) + " - " + e.Message);
                }
                finally
                {
                    i++;
                }
            }
            return lista;
        }

        /// <summary>
        /// Converte um vetor de strings textualizadas em uma lista de objetos
        /// </summary>
        /// <param name="linhas"></param>
        /// <returns></returns>
        public static List<T> Destextualizar(string[] linhas)
        {
            List<T> lista = new List<T>();
            foreach (var str in linhas)
            {
                // The first bad line throws and discards every item read so far.
                lista.Add(Destextualizar(str));
            }
            return lista;
        }


        /// <summary>
        /// Destextualiza o objeto corrente
        /// </summary>
        /// <param name="linha"></param>
        public void DestextualizarThis(string linha)
        {
            var strs = linha.Split(';');
            var valores = new object[strs.Length];

            for (int i = 0; i < strs.Length; i++)
            {
                valores[i] = strs[i].Trim();
            }
            if (!IsValid(valores))
            {
                return;
            }

            PreencheValores(this,valores);
        }


        /// <summary>
        /// Preenche o objeto generico com os valores informados do textualizado
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="valores"></param>
        public static void PreencheValores<T>(T item, object[] valores)
        {
            var props = item.GetType().GetProperties();
            int i = 0;
            foreach (var prop in props)
            {
                // The type comes from the property's current value, so a property holding null
                // throws here; a default instance must give every property a non-null value.
                var tipo = item.GetType().GetProperty(prop.Name).GetValue(item, null).GetType().ToString();
                switch (tipo)
                {
                    case "System.Char":
                        item.GetType().GetProperty(prop.Name).SetValue(item, char.Parse(valores[i].ToString()),null);
                        break;
                    case "System.Int32":
                        item.GetType().GetProperty(prop.Name).SetValue(item, int.Parse(valores[i].ToString()),null);
                        break;
                    case "System.Double":
                        item.GetType().GetProperty(prop.Name).SetValue(item, double.Parse(valores[i].ToString()),null);
                        break;
                    case "System.String":
                        item.GetType().GetProperty(prop.Name).SetValue(item, valores[i].ToString(),null);
                        break;
                    case "System.DateTime":
                        // DateTime and double parsing use the current culture, so text written on
                        // a machine with another culture may not read back.
                        item.GetType().GetProperty(prop.Name).SetValue(item, DateTime.Parse(valores[i].ToString()),null);
                        break;
                    case "System.Boolean":
                        item.GetType().GetProperty(prop.Name).SetValue(item, bool.Parse(valores[i].ToString()),null);
                        break;
                    case "System.Decimal":
                        item.GetType().GetProperty(prop.Name).SetValue(item, decimal.Parse(valores[i].ToString()),null);
                        break;
                    case "System.Int64":
                        item.GetType().GetProperty(prop.Name).SetValue(item, long.Parse(valores[i].ToString()),null);
                        break;
                    default:
                        // Properties of any other type, enums aside, are not set and keep their
                        // default value, but their position still consumes a field.
                        if (prop.PropertyType.IsEnum)
                        {
                            item.GetType().GetProperty(prop.Name).SetValue(item, Enum.Parse(prop.PropertyType, valores[i].ToString()),null);
                        }
                        break;
                }
                i++;
            }
        }

        /// <summary>
        /// Valida os valores adequadamente
        /// </summary>
        /// <param name="valores"></param>
        /// <returns></returns>
        private bool IsValid(object[] valores)
        {
            return IsValid(this, valores);
        }

        private static bool IsValid<T>(T obj, object[] valores)
        {
            var props = obj.GetType().GetProperties();

            // The field count must equal the property count exactly, and an empty line gives one
            // field.
            if (props.Length != valores.Length)
            {
                throw new Exception("A quantidade de campos na linha é diferente do esperado");
            }


            return ValidaCampos(obj,valores);
        }

        /// <summary>
        /// Valida os campos de "valores" com base nas props de obj
        /// Adiciona todos os erros em uma lista, caso existam e dispara uma exceção 
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="valores"></param>
        /// <returns></returns>
        private static bool ValidaCampos<T>(T item, object[] valores)
        {
            var props = item.GetType().GetProperties();
            var erros = new List<string>();
            int i = 0;
            foreach (var prop in props)
            {
                var tipo = item.GetType().GetProperty(prop.Name).GetValue(item, null).GetType().ToString();
                var valor = valores[i].ToString();
                // Only the Int32 message uses the Display name; the others use the property name.
                var nomeAtributo = GetNomePropriedade(prop);
                switch (tipo)
                {
                    case "System.Double":
                        double d;
                        if (!double.TryParse(valor, out d))
                        {
                            erros.Add("Campo " + prop.Name + " com tipo inválido");
                        }
                        break;
                    case "System.DateTime":
                        DateTime dt;
                        if (!DateTime.TryParse(valor, out dt))
                        {
                            erros.Add("Campo " + prop.Name + " com tipo inválido");
                        }
                        break;

                    case "System.Int32":
                        int inte;
                        if (!Int32.TryParse(valor,out inte))
                        {
                            erros.Add("Campo " + nomeAtributo + " com tipo inválido");
                        }
                        
                        break;

                }

                i++;
            }
            // All field errors are gathered into one exception, one per line, so a single message
            // lists every bad field of the record.
            if(erros.Count>0)
            {
                string saida = "";
                foreach(var erro in erros)
                {
                    saida += erro + "\r\n";
                }
                throw new Exception(saida);
            }
            return true;
        }

        /// <summary>
        /// Retorna o atributo display do campo
        /// </summary>
        /// <param name="pi"></param>
        /// <returns></returns>
        public static string GetNomePropriedade(System.Reflection.PropertyInfo pi)
        {
            // Falls back to the property name when no DisplayAttribute is present.
            string ret = "";

            // Retrieve the display name attribute.
            object[] attributes = pi.GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.DisplayAttribute), false);

            if (attributes.Length > 0)
                ret = ((System.ComponentModel.DataAnnotations.DisplayAttribute)attributes[0]).Name;
            else
                ret = pi.Name;

            return ret;
        }

    }
}
