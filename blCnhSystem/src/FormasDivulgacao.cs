/*
 * Holds a FormasDivulgacao record (id, description and a Situacao char) and exposes its key and
 * values to busMaster, while FormasDivulgacaoControl builds and validates it.
 */
using BLBase;
using System;

namespace blCnhSystem
{
        public class FormasDivulgacao : busMaster
        {
            public int IDFormasDivulgacao { get; set; }
            public string Descricao { get; set; }
            public char Situacao { get; set; }

            #region Construtores

            /// <summary>
            /// Situacao stays '\0' until it is set.
            /// </summary>
            public FormasDivulgacao()
            {
                this.IDFormasDivulgacao = 0;
                this.Descricao = "";
            }

            #endregion
            public override string GetDescription()
            {
                throw new NotImplementedException();
            }

            public override int GetPK()
            {
                return IDFormasDivulgacao;
            }

            public override void SetPK(int Valor)
            {
                IDFormasDivulgacao = Valor;
            }

            public override object[] GetValues()
            {
                // Values follow declaration order: id, description, Situacao.
                return new object[]{this.IDFormasDivulgacao, 
                                    this.Descricao, 
                                    this.Situacao};
            }
        }
}
