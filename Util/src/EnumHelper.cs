using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;

namespace Util
{
    public static class EnumHelper
    {
        /// <summary>
        /// Text of the member's [Description], or its name when it has none. An alias member
        /// (another name for the same value) has none: the value's described name gives it.
        /// </summary>
        public static string GetDescription(this Enum valor)
        {
            foreach (var campo in valor.GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                if (!Equals(campo.GetValue(null), valor))
                    continue;
                var attrs = (DescriptionAttribute[])campo.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attrs.Length > 0) return attrs[0].Description;
            }
            return valor.ToString();
        }

        /// <summary>
        /// Members of the enum type in value order, for combo boxes bound with ValueMember "Key"
        /// (the boxed member) and DisplayMember "Value" (its description).
        /// </summary>
        public static List<KeyValuePair<Enum, string>> ToList(Type tipo)
        {
            var lista = new List<KeyValuePair<Enum, string>>();
            // An alias member repeats its value in GetValues: each value is listed once.
            foreach (Enum valor in Enum.GetValues(tipo).Cast<Enum>().Distinct())
                lista.Add(new KeyValuePair<Enum, string>(valor, GetDescription(valor)));
            return lista;
        }
    }
}
