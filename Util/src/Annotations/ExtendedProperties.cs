/*
 * Every constructor chains into the six-argument one, which sets the name, the special permissions
 * and the four rights. The shorter forms fill in an empty special-permission list and grant all
 * four rights. The constructors taking parameters store them only after that chain has run.
 */
using System;

namespace Util.Annotations
{
    /// <summary>
    /// Describes a module's form to the menu screens: its identifying name, which of the four
    /// rights apply (all by default), its special permissions and the parameters it accepts.
    /// </summary>
    public class ExtendedProperties : Attribute
    {
        public ExtendedProperties(string identifyingName)
            : this(new string[0], identifyingName, true, true, true, true)
        {
        }

        public ExtendedProperties(string identifyingName, bool incluir, bool alterar, bool excluir, bool imprimir)
            : this(new string[0], identifyingName, incluir, alterar, excluir, imprimir)
        {
        }

        public ExtendedProperties(string[] specialPermissions, string identifyingName)
            : this(specialPermissions, identifyingName, true, true, true, true)
        {
        }

        public ExtendedProperties(string identifyingName, string[] parameters)
            : this(new string[0], identifyingName, parameters)
        {
        }

        /// <summary>
        /// This assignment has to come after the chained constructor, which first sets
        /// lstParameters to an empty array; it replaces that array with the given list.
        /// </summary>
        public ExtendedProperties(string[] specialPermissions, string identifyingName, string[] parameters)
            : this(specialPermissions, identifyingName, true, true, true, true)
        {
            lstParameters = parameters;
        }

        public ExtendedProperties(string[] specialPermissions, string identifyingName, bool incluir, bool alterar, bool excluir, bool imprimir)
        {
            SpecialPermissions = specialPermissions;
            IdentifyingName = identifyingName;
            Incluir = incluir;
            Alterar = alterar;
            Excluir = excluir;
            Imprimir = imprimir;
            // The list starts empty rather than null, so HasParameters can read its Length. Only
            // the constructor above replaces it.
            lstParameters = new string[0];
        }

        public string IdentifyingName { get; private set; }
        public string[] SpecialPermissions { get; private set; }
        public string[] lstParameters { get; private set; }
        /// <summary>
        /// This is true only when the parameter list has at least one entry. Constructors without a
        /// parameter list leave it false.
        /// </summary>
        public bool HasParameters { get { return lstParameters.Length > 0; } }
        public bool Incluir { get; private set; }
        public bool Alterar { get; private set; }
        public bool Excluir { get; private set; }
        public bool Imprimir { get; private set; }
    }
}
