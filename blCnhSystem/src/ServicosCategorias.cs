/*
 * Holds one category link of a service, plus ServCatCompare, which treats two links as equal when
 * their Categoria text matches. ServicosControl uses that comparer to decide which categories to
 * add and which to remove.
 */
using System;
using System.Collections.Generic;
using Util;
using BLBase;
using dbCnhSystem;

namespace blCnhSystem
{
    public class ServicosCategorias : busMaster
    {
        #region Gets e Sets
        public int IDServicosCategorias { get; set; }
        public int IDServicos { get; set; }
        public string Categoria { get; set; }
        #endregion

        // Inicialização do objeto.
        public ServicosCategorias()
        {
            // Atributos do próprio objeto.
            IDServicosCategorias = 0;
            IDServicos = 0;
            Categoria = "";
        }

        #region busMaster Members

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return this.IDServicosCategorias;
        }

        public override void SetPK(int Valor)
        {
            this.IDServicosCategorias = Valor;
        }

        public override object[] GetValues()
        {
            return new object[]
			{IDServicosCategorias, 
			IDServicos, 
			Categoria};
        }

        #endregion

    }

    public class ServCatCompare : IEqualityComparer<ServicosCategorias>
    {

        public bool Equals(ServicosCategorias x, ServicosCategorias y)
        {
            bool result = x.Categoria == y.Categoria;
            return result;
        }

        /// <summary>
        /// The hash is 1000 times the character count plus the sum of the character codes; for "AB"
        /// that is 2000 + 65 + 66 = 2131. Equal Categoria strings always get equal hashes, which
        /// Except relies on, while different strings may collide.
        /// </summary>
        public int GetHashCode(ServicosCategorias obj)
        {
            int contChar = 0;
            int hashCode = 0;
            foreach (char c in obj.Categoria.ToCharArray())
            {
                contChar += 1;

                hashCode += c;
            }
            contChar *= 1000;
            return contChar + hashCode;
        }
    }

}
