using System;
using System.ComponentModel;
using System.Reflection;

namespace blCnhSystem
{
    /// <summary>
    /// Converts text to enum values and reads Description attributes.
    /// </summary>
    public static class EnumsCNHSystemHelper
    {
        /// <summary>
        /// The char is parsed through its string form, so 'A' must match a member name or a numeric
        /// value.
        /// </summary>
        public static T StringToEnum<T>(char value) where T : struct, IConvertible
        {
            return StringToEnum<T>(value.ToString());
        }


        /// <summary>
        /// Cria Valor do enum
        /// </summary>
        /// <param name="value">Fornece Valor para converter em enum</param>
        /// <returns>enum</returns>
        public static T StringToEnum<T>(this string value)
            where T : struct, IConvertible
        {
            // Enum.Parse is case-sensitive here; null, empty or unknown text gives default(T),
            // which is the member whose value is 0.
            try
            {
                return (T)Enum.Parse(typeof(T), value);
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                return Activator.CreateInstance<T>();
            }
        }


        /// <summary>
        /// Cria Valor do enum
        /// </summary>
        /// <param name="value">Fornece Valor para converter em enum</param>
        /// <returns>enum</returns>
        public static T? StringToEnumNullable<T>(string value)
            where T : struct, IConvertible
        {
            // Unlike StringToEnum, a failed parse returns null, so callers can tell it apart from
            // a real zero member.
            try
            {
                return (T)Enum.Parse(typeof(T), value) as T?;
            }
            catch 
            {
                return null;
            }
        }

        /// <summary>
        /// Obtém a descrição do valor do enum
        /// </summary>
        /// <param name="value">Valor do enum</param>
        /// <returns>Descrição do valor ou o seu nome</returns>
        public static string GetEnumDescription(Enum value)
        {
            Type type = value.GetType();
            // Vai ao tipo, e retorna o campo publico cujo nome é igual a value
            string name = value.ToString();
            // A value that is not a named member, such as a combination of flags or an undefined
            // number, gives a null field here and GetCustomAttributes then throws.
            FieldInfo fieldInfo = type.GetField(name);

            // Obtém os atributos da descrição.
            DescriptionAttribute[] attrs = fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];

            // Se não for nulo retorna o valor
            return ((attrs != null && attrs.Length > 0) ? attrs[0].Description : value.ToString());
        }
    }
}
