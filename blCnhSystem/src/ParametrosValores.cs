/*
 * ParValComparer makes two ParametrosValores equal when their DataBase dates match, ignoring every
 * other field, so a hash set or Distinct using it keeps one value per date. ParametrosValores
 * holds a parameter value with its base date, registration time and user and operator ids. It
 * looks up the operator's name each time NomeUsuario is read.
 */
using System;

using Serializacao;
using Serializacao.io;
using dbCnhSystem;
using BLBase;
using MenuBase;

using Util;
using System.Collections.Generic;

namespace blCnhSystem
{
    public class ParValComparer : IEqualityComparer<ParametrosValores>
    {
        public bool Equals(ParametrosValores x, ParametrosValores y)
        {
            // Both arguments must be non-null, because DataBase is read from each one.
            return x.DataBase == y.DataBase;
        }

        public int GetHashCode(ParametrosValores obj)
        {
            // Casting Ticks to int keeps only the low 32 bits, so different dates can share a
            // hash; Equals then separates them. Equal dates always give equal hashes.
            return (int)obj.DataBase.Ticks;
        }
    }
    public class ParametrosValores : busMaster
    {
        #region Atributos
        public int IDParametrosValores { get; set; }
        public int IDParametros { get; set; }
        public String Valor { get; set; }
        public DateTime DataBase { get; set; }
        public DateTime DataHoraCadastro { get; set; }
        public int IDUsuarios { get; set; }
        public int IDOperadores { get; set; }

        /// <summary>
        /// Each read creates a new OperadoresControl and fetches the operator by IDOperadores;
        /// nothing is cached.
        /// </summary>
        public String NomeUsuario
        {
            get
            {
                Operadores usuario = (Operadores)(new OperadoresControl()).getById(IDOperadores);
                return usuario.NOME;
            }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// DataBase and DataHoraCadastro stay at DateTime.MinValue, which ParametrosValoresControl
        /// validation treats as a missing base date.
        /// </summary>
        public ParametrosValores()
        {
            IDParametrosValores = 0;
            IDParametros = 0;
            Valor = "";
            IDUsuarios = 0;
        }
        #endregion

        #region Overridees
        public override int GetPK()
        {
            return IDParametrosValores;
        }
        public override void SetPK(int Valor)
        {
            this.IDParametrosValores = Valor;
        }

        /// <summary>
        /// Because NomeUsuario is included, each call performs the operator lookup.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] { 
                this.IDParametrosValores, 
                this.IDParametros,
                this.Valor,
                this.DataBase,
                this.DataHoraCadastro,
                this.IDUsuarios,
                this.IDOperadores,
                this.NomeUsuario
            };
        }
        #endregion
    }
}
