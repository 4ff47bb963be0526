namespace UtilCNHSystem
{
    using BLBase;
    using System;
    using System.Collections.Generic;

    public static class ExtensionsM
    {
        /// <summary>
        /// Builds a new instance for each element and copies it with FromOther. A null list throws.
        /// </summary>
        public static List<T> Clone<T>(this List<T> listToClone) where T: busMaster, new()
        {
            List<T> list = new List<T>();
            foreach (T local in listToClone)
            {
                T item = Activator.CreateInstance<T>();
                item.FromOther(local);
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// The text URL-encoded for a form body (hex in capitals, e.g. "=" as %3D, "&amp;" as %26, space as "+").
        /// </summary>
        public static string ToURLEncode(this string texto)
        {
            return System.Net.WebUtility.UrlEncode(texto);
        }
    }
}
