/*
 * Wraps each fixed Portuguese user message of the application in a static method that forwards it
 * to DialogosCl.Show, together with a title, a dialog kind from TpDialogo, a color and an owner
 * form. Methods that ask the user something return the DialogResult from Show so the caller can
 * branch on the answer. Methods that only inform discard it. Most methods take the color and owner
 * form from the caller; the three that take neither pass Color.Empty and a null form instead. No
 * state is kept between calls.
 */
using Dialogos;
using System.Windows.Forms;
using System.Drawing;

namespace Mensagens
{
    public static class MostrarMensagens
    {
        /// <summary>
        /// Uses the Confirmation kind and returns the user's answer, so the caller decides from the
        /// DialogResult whether to run the database update or creation routine.
        /// </summary>
        public static DialogResult ConfirmacaoAtualizacaoDeBase(Color cl, Form frm)
        {
            return DialogosCl.Show("Tem certeza que deseja executar a rotina de atualização/criação da base de dados?", "Atenção!", cl, TpDialogo.Confirmation, frm);
        }
        
        /// <summary>
        /// Informational only: returns nothing, so the caller cannot react to how the dialog was
        /// closed.
        /// </summary>
        public static void InclusaoPermAdmin(Color cl, Form frm)
        {
            DialogosCl.Show("Grupos de administradores já têm permissões a todos itens de sistemas", "Atenção", cl, TpDialogo.Alerta, frm);
        }

        public static void PrivilegioInsuficiente(Color cl, Form frm)
        {
            DialogosCl.Show("Você não tem permissão para realizar essa ação!", "Atenção!", cl, TpDialogo.Alerta, frm);
        }

        /// <summary>
        /// The text is built by inserting item into "Informe o {0}.", so item "nome" shows "Informe
        /// o nome.". A null item is formatted by string.Format as an empty gap.
        /// </summary>
        public static void InformeO(string item, Color cl, Form frm)
        {
            DialogosCl.Show(string.Format("Informe o {0}.", item), "Atenção!", cl, TpDialogo.Alerta, frm);
        }

        public static void TentExclusaoPermOperDesenv(Color cl, Form frm)
        {
            DialogosCl.Show("Operador é um desenvolvedor e deve ter acesso a todos menus de sistema.", "Atenção", cl, TpDialogo.Alerta, frm);
        }

        /// <summary>
        /// The only message here shown with the Question kind; the returned answer tells the caller
        /// whether to leave and discard unprocessed entries.
        /// </summary>
        public static DialogResult DescartaTMP(Color cl, Form frm)
        {
            return DialogosCl.Show("Deseja sair e descartar as movimentações não processadas?", "Atenção!", cl, TpDialogo.Question, frm);
        }

        /// <summary>
        /// Pairs with TentExclusaoPermOperDesenv. This variant is for adding a permission, and its
        /// text says a developer operator should reach only system menus, while the exclusion
        /// variant says all of them.
        /// </summary>
        public static void TentInclusaoPermOperDesenv(Color cl, Form frm)
        {
            DialogosCl.Show("Operador é um desenvolvedor e deve ter acesso somente a menus de sistema.", "Atenção", cl, TpDialogo.Alerta, frm);
        }

        /// <summary>
        /// Uses the YesNo kind; the caller reads the returned DialogResult to decide whether to
        /// leave without saving.
        /// </summary>
        public static DialogResult DescartarModif(Color cl, Form frm)
        {
            return DialogosCl.Show("Existem modifições não salvas.\r\nDeseja descartá-las e sair?", "Atenção", cl, TpDialogo.YesNo, frm);
        }

        public static DialogResult DesfazerModif(Color cl, Form frm)
        {
            return DialogosCl.Show("Deseja realmente desfazer as modificações?", "Atenção", cl, TpDialogo.Confirmation, frm);
        }

        public static DialogResult SalvarAlteracoes(Color cl, Form frm)
        {
            return DialogosCl.Show("Existem modificações não salvas.\r\nDeseja salvá-las?", "Atenção", cl, TpDialogo.YesNo, frm);
        }
        /// <summary>
        /// Describes the same situation as RegistroEmConstrucao, but this one asks whether to save
        /// the new record, while that one asks whether to leave and abandon it. A Yes therefore
        /// means opposite actions in the two.
        /// </summary>
        public static DialogResult SalvarNovoRegistro(Color cl, Form frm)
        {
            return DialogosCl.Show("Um novo registro está em construção.\r\nDeseja salvá-lo?", "Atenção", cl, TpDialogo.YesNo, frm);
        }

        public static DialogResult ConfirmacaoExclusao(Color cl, Form frm)
        {
            return DialogosCl.Show("Deseja realmente excluir o registro?", "Atenção!", cl, TpDialogo.Confirmation, frm);
        }

        public static DialogResult ConfirmacaoNovo(Color cl, Form frm)
        {
            return DialogosCl.Show("Tem certeza que deseja criar um novo cadastro? Todas as informações não salvas serão perdidas.", "Atenção!", cl, TpDialogo.Confirmation, frm);
        }

        public static DialogResult RegistroEmConstrucao(Color cl, Form frm)
        {
            return DialogosCl.Show("Um novo registro está em construção. \r\n Deseja sair e abandonar as alterações?", "Atenção", cl, TpDialogo.YesNo, frm);
        }

        public static void CPFInvalido(Color cl, Form frm)
        {
            DialogosCl.Show("O CPF foi preenchido incorretamente!", "Atenção", cl, TpDialogo.Alerta, frm);
        }

        public static void DeleteItensSistema(Color cl, Form frm)
        {
            DialogosCl.Show("Itens de menu de sistema não podem ser deletados!", "Atenção!", cl, TpDialogo.Erro, frm);
        }

        /// <summary>
        /// Desc is appended right after the colon with no space, so Desc "Vendas" shows
        /// "...sistema:Vendas". It is shown with the Erro kind.
        /// </summary>
        public static void SistemaSemUsuarios(string Desc, Color cl, Form frm)
        {
            DialogosCl.Show("Não exitem usuários cadastrados para o sistema:" + Desc, "Atenção!", cl, TpDialogo.Erro, frm);
        }

        /// <summary>
        /// Returns the answer so the caller knows whether to open the connection setup. The text
        /// breaks its line with "\n" alone, and the title is "Aviso!".
        /// </summary>
        public static DialogResult ConfiguracaoBancoNecessaria(Color cl, Form frm)
        {
            return DialogosCl.Show("É necessário configurar a conexão com o banco de dados!\nDeseja efetuar a configuração?","Aviso!", cl, TpDialogo.Confirmation, frm);
        }

        public static void TentInclusaoPermAministradores(Color cl, Form frm)
        {
            DialogosCl.Show("Não é possível cadastrar permissões para Administradores.", "Atenção", cl, TpDialogo.Alerta, frm);
        }

        /// <summary>
        /// Shown with the Erro kind, whereas the similar administrator message above uses Alerta.
        /// </summary>
        public static void TentInclusaoPermOperadoresSis(Color cl, Form frm)
        {
            DialogosCl.Show("Operador é um desenvolvedor e já tem permissões a todos itens de sistemas", "Atenção", cl, TpDialogo.Erro, frm);
        }

        public static void CNPJInvalido(Color cl, Form frm)
        {
            DialogosCl.Show("O CNPJ foi preenchido incorretamente!", "Atenção", cl, TpDialogo.Alerta, frm);
        }

        /// <summary>
        /// Success is reported with the Alerta kind, the same kind used for warnings.
        /// </summary>
        public static void SucessoNaOperacao(Color cl, Form frm)
        {
            DialogosCl.Show("Alteração realizada com sucesso", "Processo concluído", cl, TpDialogo.Alerta, frm);
        }

        public static void ConexaoRealizadaExito(Color cl, Form frm)
        {
            DialogosCl.Show("Conexão efetuada com êxito", "Teste de conexão", cl, TpDialogo.Alerta, frm);
        }

        /// <summary>
        /// Shows the caller's text unchanged, with the Erro kind and a fixed title.
        /// </summary>
        public static void MostrarErro(string message, Color cl, Form frm)
        {
            DialogosCl.Show(message, "Atenção", cl, TpDialogo.Erro, frm);
        }

        public static void UsuarioOuSenhaIncorretos(Color cl, Form frm)
        {
            DialogosCl.Show("Usuário ou senha estão incorretos", "Atenção", cl, TpDialogo.Alerta, frm);
        }

        public static void UsuarioLogado(Color cl, Form frm)
        {
            DialogosCl.Show("Operador em atividade no sistema.\r\nPara entrar, feche a instância do sistema em que este operador esta em uso.", "Atenção", cl, TpDialogo.Alerta, frm);
        }

        public static void UsuarioNaoEAdministrador(Color cl, Form frm)
        {
            DialogosCl.Show("O usuário informado não é um administrador do sistema.", "Atenção", cl, TpDialogo.Alerta, frm);
        }

        /// <summary>
        /// Only shows the message; no key length is checked here.
        /// </summary>
        public static void TamanhoDeChaveInvalido(Color cl, Form frm)
        {
            DialogosCl.Show("A chave deve ter exatamente 8 cacteres", "Atenção!", cl, TpDialogo.Alerta, frm);
        }

        public static void EmpresaInexistente(Color cl, Form frm)
        {
            DialogosCl.Show("Empresa inxistente, entre em contato com o distribuidor", "Atenção", cl, TpDialogo.Alerta, frm);
        }

        public static void TesteBemSucedido(Color cl, Form frm)
        {
            DialogosCl.Show("Teste realizado com sucesso!", "Atenção", cl, TpDialogo.Alerta, frm);
        }

        public static void ImagemInvalidaParaBiometria(Color cl, Form frm)
        {
            DialogosCl.Show("A imagem não é válida para a extração do template biométrico.", "Atenção", cl, TpDialogo.Alerta, frm);
        }

        /// <summary>
        /// Has no color or owner parameters, so it passes Color.Empty and a null form. The text is
        /// placed after a fixed prefix.
        /// </summary>
        public static void MostraException(string text)
        {
            DialogosCl.Show(string.Format("Ocorreu uma exceção na execução da operação, texto retornado: {0}", text), "Atenção", Color.Empty, TpDialogo.Alerta, null);
        }
        
        public static void ImagemDeBaixaQualidade(Color cl, Form frm)
        {
            DialogosCl.Show("A qualidade da imagem não é boa o suficiente", "Atenção", cl, TpDialogo.Alerta, frm);
        }

        /// <summary>
        /// This method and the two after it differ only in the verb of the text: start, perform or
        /// stop the biometric verification. The returned mensagem is appended after the colon.
        /// </summary>
        public static void FalhaAoIniciarVerificacaoBiometrica(string mensagem, Color cl, Form frm)
        {
            DialogosCl.Show(string.Format("Não foi possível iniciar a verificação biométrica. Mensagem retornada: {0}", mensagem), "Atenção", cl, TpDialogo.Alerta, frm);
        }

        public static void FalhaAoEfetuarVerificacaoBiometrica(string mensagem, Color cl, Form frm)
        {
            DialogosCl.Show(string.Format("Não foi possível efetuar a verificação biométrica. Mensagem retornada: {0}", mensagem), "Atenção", cl, TpDialogo.Alerta, frm);
        }
        public static void FalhaAoPararVerificacaoBiometrica(string mensagem, Color cl, Form frm)
        {
            DialogosCl.Show(string.Format("Não foi possível parar a verificação biométrica. Mensagem retornada: {0}", mensagem), "Atenção", cl, TpDialogo.Alerta, frm);
        }
        /// <summary>
        /// The duplicated parameter name, passed as mensagem, is shown after the colon.
        /// </summary>
        public static void ParametroDuplicado(string mensagem, Color cl, Form frm)
        {
            DialogosCl.Show(string.Format("Já existe um parâmetro com esse nome: {0}", mensagem), "Atenção", cl, TpDialogo.Alerta, frm);
        }
        public static void ParametroVazio(string mensagem, Color cl, Form frm)
        {
            DialogosCl.Show(string.Format("Preencha o parâmetro para continuar: {0}", mensagem), "Atenção", cl, TpDialogo.Alerta, frm);
        }
   
        /// <summary>
        /// Returns the user's choice of whether a relative path should be used.
        /// </summary>
        public static DialogResult TipoGravacaoDot(Color cl, Form frm)
        {
            return DialogosCl.Show("Deseja usar caminho relativo?", "Questão!", cl, TpDialogo.Confirmation, frm);
        }

        public static void SalvoComSucesso(Color cl, Form frm)
        {
            DialogosCl.Show("Salvo com sucesso.", "Atenção", cl, TpDialogo.Alerta, frm);
        }
        /// <summary>
        /// Returns a DialogResult even though it uses the Alerta kind.
        /// </summary>
        public static DialogResult CaminhoInvalido(Color cl, Form frm)
        {
            return DialogosCl.Show("Impossível salvar arquivo nesse caminho", "Atenção!", cl, TpDialogo.Alerta, frm);
        }

        public static void FalhaAoCarregarListaScanner(Color cl, Form frm)
        {
            DialogosCl.Show("Não foi possível carregar a lista de scanners. \r\nTalvez não exista um instalado.", "Atenção", cl, TpDialogo.Alerta, frm);
        }
        public static void SelecioneItem(Color cl, Form frm)
        {
            DialogosCl.Show("Selecione um item antes de continuar!", "Atenção", cl, TpDialogo.Alerta, frm);

        }

        /// <summary>
        /// Like MostraException, it has no color or owner form and passes Color.Empty and null.
        /// </summary>
        public static void ErroExecucao()
        {
            DialogosCl.Show("Houve um problema na execução da operação, entre em contato com o suporte.", "Atenção", Color.Empty, TpDialogo.Alerta, null);
        }

        public static void ErroExecucaoSQL(string errobanco)
        {
            // Calls a six-argument Show overload, passing errobanco as the second argument right
            // after the fixed text, which ends in "Detalhes do erro: ", and before the title. The
            // "\r" alone breaks the line.
            DialogosCl.Show("Ocorreu uma falha na conexão. Por favor entre em contato com o suporte. \r Detalhes do erro: ", errobanco, "Atenção", Color.Empty, TpDialogo.Alerta, null);
        }

        public static void ErroCamera(Color cl, Form frm)
        {
            DialogosCl.Show("Não foi possível carregar um dispositivo de câmera.", "Atenção", cl, TpDialogo.Alerta, frm);
        }
    }
}
