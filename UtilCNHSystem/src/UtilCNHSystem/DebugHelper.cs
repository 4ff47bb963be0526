using System;
using System.Reflection;
using Util.Annotations;

namespace UtilCNHSystem
{
    /// <summary>
    /// Classe auxiliar de operações de debug
    /// </summary>
    public static class DebugHelper
    {

        /// <summary>
        /// objBase must not be null, since GetType is called on it. Properties without IsComparable
        /// are compared; those marked with COMPARAVEL false are skipped.
        /// </summary>
        public static Boolean MyEquals(object objBase, object objComp)
        {
            if (objComp == null || objBase.GetType() != objComp.GetType())
                return false;

            PropertyInfo[] propriedades = objBase.GetType().GetProperties();
            for (var i = 0; i < propriedades.Length; i++)
            {
                // Obtém todos os atributos de uma propriedade. Caso esta propriedade possua o
                // atributo IsComparable, será retornado objAttribs com o tamanho de 1
                var objAttribs = propriedades[i].GetCustomAttributes(typeof(IsComparable), false);
                var comparavel = true;

                // Caso possua, obtém o valor da propriedade COMPARAVEL e guarda em "comparavel"
                if (objAttribs.Length != 0)
                    comparavel = ((IsComparable)objAttribs[0]).COMPARAVEL;

                // Caso seja comparável, compara os valores da propriedade do objeto base com o objeto a ser comparado
                // retornando false caso seja diferente, pois sendo o valor de "propriedades[i]" do perfil anterior
                // igual a null, seu método Equals iria gerar uma exceção, sendo assim, primeiramente verificamos se
                // trata-se de um objeto nulo e atribuindo false em outros casos
                if (comparavel)
                {
                    // Both null counts as equal; only base null with a non-null value on the other
                    // side fails.
                    if (propriedades[i].GetValue(objBase, null) == null && propriedades[i].GetValue(objComp, null) != null)
                        return false;

                    // Uses the value's own Equals, so types that do not override it compare by
                    // reference.
                    if (propriedades[i].GetValue(objBase, null) != null && propriedades[i].GetValue(objBase, null).Equals(propriedades[i].GetValue(objComp, null)) == false)
                        return false;
                }
            }

            // Reached only when every comparable public property matched.
            return true;
        }
    }
}
