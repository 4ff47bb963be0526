/*
 * Collects validation error texts for a form in a fixed-size array and, on request, shows them all
 * together in a dlgIsValid dialog. The caller creates an instance with a capacity, calls a SetErro
 * method for each problem found, and then calls VerificaValido to display the errors and learn
 * whether validation passed. Every SetErro method follows the same steps: advance LastIndex, store
 * a text in that slot, and set Valido to false.
 */
using System.Windows.Forms;
using System.Drawing;
using Dialogos;

namespace Mensagens
{
    public class isValidControl
    {
        /// <summary>
        /// Holds one text per recorded error, in order. Slots after LastIndex stay null and are
        /// still passed to the dialog: with Tamanho 3 and two errors, Erros[0] and Erros[1] are set
        /// and Erros[2] is null.
        /// </summary>
        private string[] Erros;
        /// <summary>
        /// Index of the last filled slot. The value -1 means none yet, so the first SetErro call
        /// writes slot 0. A call beyond the capacity throws IndexOutOfRangeException.
        /// </summary>
        private int LastIndex = -1;

        public isValidControl(int Tamanho)
        {
            SetTamahoArrayErros(Tamanho);
        }
        /// <summary>
        /// Replaces the array with a new empty one, but leaves LastIndex and Valido unchanged, so
        /// the next error goes into the slot after the previous count.
        /// </summary>
        public void SetTamahoArrayErros(int Tamanho)
        {
            Erros = new string[Tamanho];
        }

        /// <summary>
        /// Starts true and is only ever set to false here, so a single recorded error keeps the
        /// instance invalid for good.
        /// </summary>
        private bool Valido = true;
        /// <summary>
        /// Stores Campo as given, with no surrounding template.
        /// </summary>
        public void SetErroLivre(string Campo)
        {
            LastIndex++;
            Erros[LastIndex] = Campo;
            Valido = false;
        }
        public void SetErroInformeCampo(string Campo)
        {
            LastIndex++;
            Erros[LastIndex] = string.Format("Informe o campo {0}", Campo);
            Valido = false;
        }
        public void SetErroInformeO(string Elemento)
        {
            LastIndex++;
            Erros[LastIndex] = string.Format("Informe o {0}", Elemento);
            Valido = false;
        }
        public void SetErroDuplicado(string Elemento)
        {
            LastIndex++;
            Erros[LastIndex] = string.Format("{0} duplicado.", Elemento);
            Valido = false;
        }
        public void SetErroInsiraO(string Elemento)
        {
            LastIndex++;
            Erros[LastIndex] = string.Format("Insira o {0}", Elemento);
            Valido = false;
        }
        public void SetErroInformeA(string Elemento)
        {
            LastIndex++;
            Erros[LastIndex] = string.Format("Informe a {0}", Elemento);
            Valido = false;
        }
        public void SetErroNaoPreenchida(string Elemento)
        {
            LastIndex++;
            Erros[LastIndex] = string.Format("{0} não preenchida!", Elemento);
            Valido = false;
        }
        public void SetErroNaoPreenchido(string Elemento)
        {
            LastIndex++;
            Erros[LastIndex] = string.Format("{0} não preenchido!", Elemento);
            Valido = false;
        }
        public void SetErroInexistente(string Elemento)
        {
            LastIndex++;
            Erros[LastIndex] = string.Format("{0} inexistente!", Elemento);
            Valido = false;
        }
        public void SetErroSistema()
        {
            LastIndex++;
            Erros[LastIndex] = "Erro de sistemas, informe o suporte!";
            Valido = false;
        }
        /// <summary>
        /// The dialog is modal, so this returns only after the user closes it. If no error was
        /// recorded, nothing is shown and true is returned.
        /// </summary>
        public bool VerificaValido()
        {
            if (!Valido)
            {
                dlgIsValid MensagensErro = new dlgIsValid(Erros);
                MensagensErro.ShowDialog();
            }
            return Valido;
        }
        public bool VerificaValido(Color BackColor)
        {
            if (!Valido)
            {
                dlgIsValid MensagensErro = new dlgIsValid(Erros);
                // BackColor is set before ShowDialog so that the color is already applied when the
                // dialog appears.
                MensagensErro.BackColor = BackColor;
                MensagensErro.ShowDialog();
            }
            return Valido;
        }

        public void SetErroItensSemNome()
        {
            LastIndex++;
            Erros[LastIndex] = "Existem itens sem nome";
            Valido = false;
        }

        public void SetErroItensSemFuncao(string Item)
        {
            LastIndex++;
            // Item is appended directly after the colon of the fixed text.
            Erros[LastIndex] = "Informe a função para o item: " + Item;
            Valido = false;
        }

        public void SetErroOperadorSemUsuarios()
        {
            LastIndex++;
            Erros[LastIndex] = "Informe o usuário a que este operador pertence!";
            Valido = false;
        }

        public void SetErroSenhasNaoCorrespondentes()
        {
            LastIndex++;
            Erros[LastIndex] = "A senha não correponde com a confirmação";
            Valido = false;
        }

        public void SetErroEtapaNaoSelecionada()
        {
            LastIndex++;
            Erros[LastIndex] = "É necessário selecionar uma etapa!";
            Valido = false;
        }
    }
}
