/*
 * Drives the document generation screen by attaching handlers to the form's controls, filling the
 * template combo and configuring the student and process pickers. Choosing a student limits the
 * process search to that client, enables the process picker and renames the output file after the
 * student. Generating loads the client, process and template, checks that the template file exists
 * under the executable's Modelos folder, and opens a parameter dialog. Panel text boxes and fixed
 * fields resolved from the client, process and user records are then merged into parallel
 * name/value arrays for WordManager. The fields btnGerar_Click assigns must be set before
 * PreencheWord and DefineParametrosPadroes read them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BLBase;
using blCnhSystem;
using NorviTro;
using Dialogos;
using ListaPesquisas;
using MenuBase;
using TemplateParametros;
using UtilCNHSystem;
using UtilCNHSystem.Enums;
using Util;
using System.Collections.Generic;
using System.Linq;

namespace GeradorDocumentos
{
    /// <summary>
    /// Tela de geração de documentos
    /// </summary>
    public class frmGeradorDocumentosControl
    {
        #region Propriedades

        /// <summary>
        /// Form whose internal controls this class reads and wires directly.
        /// </summary>
        private frmGeradorDocumentos frm;
        /// <summary>
        /// These three are taken from the parameter dialog only when it closes with OK in
        /// btnGerar_Click; PreencheWord and DefineParametrosPadroes read them afterwards, so that
        /// order must hold.
        /// </summary>
        private FlowLayoutPanel flwParametros;
        private string[] ParametrosComuns;
        private string[] ParametrosPadroes;
        /// <summary>
        /// cli, processo and modelo are reloaded on every click of Gerar, while user is loaded once
        /// in the constructor and reused for the school fields.
        /// </summary>
        private Clientes cli;
        private Processo processo;
        private Usuarios user;
        private Modelos modelo;
        /// <summary>
        /// Process search filter shared with ldrProcesso; its IdClientes follows the selected
        /// student so the process search covers only that client.
        /// </summary>
        private ConfigPesqProcesso cfgProcesso;

        #endregion

        #region Construtor

        // Produz uma instância desta classe
        public frmGeradorDocumentosControl(frmGeradorDocumentos frm)
        {
            this.frm = frm;

            //Processo
            cfgProcesso = new ConfigPesqProcesso(0);

            // The process picker gets the form's user and program ids and stays disabled until a
            // student with a nonzero code is chosen.
            frm.ldrProcesso.setIdUsuario(frm._id_usuario);
            frm.ldrProcesso.setIdPrograma(frm.id_programa);
            frm.ldrProcesso.ConfigPesquisa = cfgProcesso;
            frm.ldrProcesso.Enabled = false;

            frm.btnPesquisarDir.Click += btnPesquisarDir_Click; //Evento do botão para escolher o diretório

            //Opcoes de visualizacao no Word
            frm.rdbWord.CheckedChanged += rdb_CheckedChanged;
            frm.rdbPDF.CheckedChanged += rdb_CheckedChanged;
            frm.rdbImprimir.CheckedChanged += rdb_CheckedChanged;

            //Modelos
            CarregaModelos();

            frm.btnGerar.Click += btnGerar_Click;
            // Loaded once here; the auto_escola, endereco_cfc, telefone_cfc and cidade_cfc fields
            // read this record when a document is generated.
            user = (Usuarios)new UsuariosControl().getById(frm._id_usuario);

            frm.ldrAluno.ConfigPesquisa = new ConfigPesqCliente();
            // Subscribed after both pickers are configured, so the handler finds cfgProcesso and
            // ldrProcesso ready.
            frm.ldrAluno.ObjChanged += ldrAluno_ObjChanged;
        }

       
        #endregion

        #region Eventos

        /// <summary>
        /// Keeps the process picker in step with the student: updates the filter, enables the
        /// picker only for a nonzero code, and clears it.
        /// </summary>
        private void ldrAluno_ObjChanged(object sender, EventArgs e)
        {
            cfgProcesso.IdClientes = frm.ldrAluno.Codigo;
            frm.ldrProcesso.Enabled = cfgProcesso.IdClientes != 0;
            // Clearing drops a process chosen for the previous student.
            frm.ldrProcesso.Clear();

            if (frm.ldrAluno.Codigo > 0)
            {
                ColocaNomeAlunoNoArquivo();
                // With exactly one process for the client it is selected automatically; with none
                // or several the user picks one.
                List<Processo> processos = new ProcessoControl().GetProcessosByClienteList(frm.ldrAluno.Codigo);
                if (processos.Count == 1)
                {
                    frm.ldrProcesso.SetaValor(processos[0]);
                }
            }
        }

        /// <summary>
        /// Método para preencher caminho
        /// </summary>
        private void ColocaNomeAlunoNoArquivo()
        {
            string val = "";
                        
            // Acts only when the path already holds a dot: it keeps everything up to the last
            // separator, uses the student's description as the file name, and appends four
            // characters from the last dot, e.g. "C:\docs\old.doc" with description "ALUNO1" gives
            // "C:\docs\ALUNO1.doc".
            string texto = frm.txtCaminho.Text;

            if (frm.txtCaminho.Text.Contains("."))
            {

                val = texto.Substring(0, texto.LastIndexOf(Path.DirectorySeparatorChar, texto.Length - 1) + 1) + frm.ldrAluno.Descricao + texto.Substring(texto.LastIndexOf('.',texto.Length-1),4);
                frm.txtCaminho.Text = val;
            }
        }


        // Evento do botão que gera o documento
        private void btnGerar_Click(object sender, EventArgs e)
        {
            //Get do cliente pelo autocomplete
            cli = new ClientesControl().Get(frm.ldrAluno.Codigo);
            processo = new ProcessoControl().Get(frm.ldrProcesso.Codigo);
            
            //Verifico se o arquivo existe no local indicado nas congiguracoes
            modelo = (Modelos)new ModelosControl().getById(int.Parse(frm.cmbModelo.Combo.SelectedValue.ToString()));
            // The template is resolved against the executable's folder: CaminhoModelo
            // "contrato.doc" with the program in C:\App is checked at C:\App\Modelos\contrato.doc.
            string caminhoModeloComExtensao = Path.Combine(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "Modelos"), modelo.CaminhoModelo);
            // Output path as chosen in btnPesquisarDir_Click and possibly rewritten by the radio
            // and student handlers.
            string caminhoEscolhido = frm.txtCaminho.Text;
            
            if (!File.Exists(caminhoModeloComExtensao))
            {
                DialogosCl.Show(
                    $"O arquivo do modelo não existe no local indicado na configuração de modelos.\r\n Coloque o arquivo correto no seguinte local:\r\n\"{caminhoModeloComExtensao}\"\r\n para poder realizar impressões."
                    , "Atenção", 
                    frm.BackColor, 
                    TpDialogo.Aviso,
                    frm
                );

                // A missing template stops here, before the parameter dialog opens.
                return;
            }

            //Crio e exibo o frmTemplateParametros
            frmTemplateParametros frmP = new frmTemplateParametros();
            frmP.id_modelo = modelo.IDModelo;
            // The template id and type "G" are handed to the dialog before it is shown.
            frmP.TipoTemplate = "G"; //Geração
            
            // Cancelling the dialog ends the click with no file created.
            if (frmP.ShowDialog() == DialogResult.OK)
            {
                flwParametros = frmP.flwParametros;
                ParametrosComuns = frmP.ParametrosComuns;
                ParametrosPadroes = frmP.ParametrosPadroes;

                //Criando o arquivo e checando se ja nao foi selecionado o doc
                try
                {
                    // Creates an empty file, truncating it if present, and closes the handle at
                    // once; the loop then polls every 400 ms until OperacoesIO.IsFileOpen returns
                    // false, with no time limit.
                    File.Create(caminhoEscolhido).Close();
                    while (OperacoesIO.IsFileOpen(caminhoEscolhido))
                    {
                        System.Threading.Thread.Sleep(400);
                    }      
                      

                    //Geração do documento
                    PreencheWord(caminhoEscolhido);

                    if (File.Exists(caminhoEscolhido))
                    {
                        // Printing goes through WordManager.Imprimir; with Word or PDF selected,
                        // Process.Start opens the file with the application registered for its
                        // extension.
                        if (frm.rdbImprimir.Checked)
                        {
                            WordManager.Imprimir(caminhoEscolhido);
                        }
                        else
                        {
                            System.Diagnostics.Process.Start(caminhoEscolhido);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are matched by message text, so these checks depend on the wording
                    // and language of exception messages. The first two checks are independent ifs
                    // and only the third has an else, so the generic dialog appears for any
                    // message without the third text, including after either warning above.
                    if (ex.Message.Contains("O índice e o comprimento devem se referir a um local"))
                    {
                        DialogosCl.Show("O modelo não foi encontrado.", "Atenção", frm.BackColor, TpDialogo.Aviso,frm);
                    }

                    if (ex.Message.ToUpper().Contains("RETRIEVING THE COM CLASS FACTORY FOR COMPONENT"))
                    {
                        DialogosCl.Show("Verifique se o Microsoft Office está instalado.", "Atenção", frm.BackColor, TpDialogo.Aviso,frm);
                    }

                    if (ex.Message.ToUpper().Contains("O PROCESSO NÃO PODE ACESSAR O ARQUIVO"))
                    {
                        DialogosCl.Show("Não foi possível acessar o arquivo do Word. Verifique se o documento está aberto."
                                        , "Atenção", 
                                        frm.BackColor, 
                                        TpDialogo.Aviso,
                                        frm
                        );
                    }
                    else
                    {
                        // The generic error dialog is centered on the form before being shown
                        // modally.
                        dlgErroGenerico er = new dlgErroGenerico(ex.Message);                        
                        LayoutHelper.CentralizeOnControl(frm, er);
                        er.ShowDialog();
                    }
                }
            }

            

        }

        /// <summary>
        /// Método para preencher o arquivo no Word
        /// </summary>               
        private void PreencheWord(string filename)
        {
            // Builds parallel name and value arrays, first from the panel's text boxes and then
            // from the standard parameters, and passes them with the template path and output
            // format to WordManager.
            WordManager word = new WordManager();
            // Both arrays are sized to every control in the panel, though only text boxes fill
            // them, so when the panel holds other controls the trailing entries stay null.
            string[] val1 = new string[flwParametros != null ? flwParametros.Controls.Count : 0], val2 = new string[flwParametros != null ? flwParametros.Controls.Count : 0];
            object[] val3, valores;
            string[] parametros_doc;

            //Preencher o arrays 1 e 2 com os dados
            if (flwParametros != null)
            {
                int i = 0;
                foreach (Control c in flwParametros.Controls)
                {
                    // Exact type comparison, so subclasses of CRIARTextBox are not collected.
                    if (c.GetType() == typeof(CRIARTextBox))
                    {
                        // Retirando o "_txt" do nome
                        val1[i] = "@_" + c.Name.Replace("_txt", "").Trim();
                        // A box named "local_txt" holding " Centro " yields name "@_local" and
                        // value "Centro".
                        val2[i] = c.Text.Trim();

                        i++;
                    }
                }
            }

            //Preencher com os valores da funçao que preenche e identifica os parametros instanciando os valores a serem enviados
            val3 = DefineParametrosPadroes();
            
            //Parametros do documento            
            parametros_doc = new string[val1.Length + ParametrosPadroes.Length];
            valores = new object[val2.Length + val3.Length];
            // Merge example: two user fields plus standard names {"nome","cpf"} give names [@_a,
            // @_b, @_nome, @_cpf] and values [va, vb, val3[0], val3[1]]; val1 and val2 share a
            // length, so i - val2.Length indexes val3 from zero.
            for (int i = 0; i < val1.Length + ParametrosPadroes.Length; i++)
            {
                if (i < val1.Length)
                {
                    //Nome + Valor dos campos adicionados pelo usuario
                    parametros_doc[i] = val1[i];
                    valores[i] = val2[i];
                }
                else
                {
                    //Nome + Valor dos campos padroes
                    parametros_doc[i] = "@_" + ParametrosPadroes[i - val1.Length];
                    valores[i] = val3[i - val2.Length];
                }
            }

            try
            {            
                // Format is "PDF" only when the PDF option is checked; the Word and print options
                // both pass "Word".
                word.PreencheWord(parametros_doc, valores, modelo.CaminhoModelo, filename, frm.rdbPDF.Checked ? "PDF" : "Word");
            }
            catch (Exception ex)
            {
                // Matching either substring catches both verb forms in the message.
                if (ex.Message.ToUpper().Contains("ENCONTRADO") || ex.Message.ToUpper().Contains("ENCONTRAR"))
                {
                    DialogosCl.Show("O modelo não foi encontrado no local indicado.", "Atenção", frm.BackColor, TpDialogo.Aviso, frm);
                }
                else if (ex.Message.StartsWith("O Word não pode salvar este arquivo porque", StringComparison.Ordinal))
                {
                    DialogosCl.Show("O Word não pode salvar este arquivo porque ele está aberto em outro local.", "Atenção", frm.BackColor, TpDialogo.Aviso, frm);
                }
                else if (ex.Message.ToUpper().Contains("RETRIEVING THE COM CLASS FACTORY FOR COMPONENT"))
                {
                    DialogosCl.Show("Verifique se o Microsoft Office está instalado.", "Atenção", frm.BackColor, TpDialogo.Aviso, frm);
                }
                else
                {
                    dlgErroGenerico er = new dlgErroGenerico(ex.Message);
                    LayoutHelper.CentralizeOnControl(frm, er);
                    er.ShowDialog();
                }
            }
            
        }

        /// <summary>
        /// Método que retorna dos parametros padroes ( Fixos ).
        /// </summary>        
        private object[] DefineParametrosPadroes()
        {
            // Returns one value per standard parameter name in the same order, so index i matches
            // ParametrosPadroes[i]; unmatched names leave null at their index. cli must be loaded,
            // and processo or user too when their fields are requested.
            object[] val2;

            if (ParametrosPadroes.Length > 0)
            {
                //Valores a serem retornados
                val2 = new object[ParametrosPadroes.Length];

                //Contador
                int i = 0;

                // The birthplace municipality is looked up once before the loop whenever any
                // standard parameter exists, even if naturalidade is not among them.
                Municipio municipio = (Municipio)new MunicipioControl().getById(cli.IDMunicipiosNaturalidade);
                
                //Percorrer o array de parametros padroes
                foreach (string item in ParametrosPadroes)
                {
                    switch (item)
                    {
                        case "nome":
                            val2[i] = cli.Nome;
                            break;
                        case "rg":
                            val2[i] = cli.Registro;
                            break;
                        case "renach":
                            val2[i] = processo.Renach;
                            break;
                        case "orgao_expedidor":
                            val2[i] = cli.RegistroOrgao;
                            break;
                        case "cpf":
                            val2[i] = cli.Inscricao;
                            break;
                        case "mae_nome":
                            val2[i] = cli.NomeMae;
                            break;
                        case "pai_nome":
                            val2[i] = cli.NomePai;
                            break;
                        case "data_nascimento":
                            // ToShortDateString formats with the current culture.
                            val2[i] = $"{cli.Nascimento.ToShortDateString()}";
                            break;
                        case "estado_civil":
                            EstadoCivil estado;
                            // The stored value is parsed into EstadoCivil from its string form; if
                            // parsing fails, estado holds the enum's default value and that
                            // value's description is used.
                            Enum.TryParse<EstadoCivil>(cli.EstadoCivil.ToString(), out estado);
                            val2[i] = EnumsCNHSystemHelper.GetEnumDescription(estado);
                            break;
                        case "naturalidade":
                            val2[i] = municipio._Municipio;
                            break;
                        case "endereco_aluno":
                            // Parts are joined with spaces and trimmed, so "Rua A", "10" and an
                            // empty complement give "Rua A 10".
                            val2[i] = val2[i] = (cli.EndCompleto.Logradouro + " " + cli.EndCompleto.Numero + " " + cli.EndCompleto.Complemento).ToString().Trim();
                            break;
                        case "categoria":
                            val2[i] = processo.CategoriaPretendida;
                            break;
                        case "valor":
                            // Sums ValorTotalComDesconto over the process items with plain
                            // ToString; vlr_extenso instead formats the same sum as currency for
                            // the current culture before spelling it out.
                            val2[i] = processo.ItensAgrupamentos.Sum(p => p.ValorTotalComDesconto).ToString();
                            break;
                        case "vlr_extenso":
                            val2[i] = Formatacoes.FormataValorPorExtenso(String.Format("{0:C}", processo.ItensAgrupamentos.Sum(p => p.ValorTotalComDesconto)));
                            break;
                        case "auto_escola":
                            val2[i] = user.NOME;
                            break;
                        case "endereco_cfc":
                            // The "\r" splits the address over two lines in the document; the city
                            // comes from the user's municipality id.
                            val2[i] = "Endereço: " + user.ENDERECO + " " + user.NUMERO + "\r" + user.BAIRRO + " " + ((Municipio)new MunicipioControl().getById(user.ID_MUNICIPIOS))._Municipio + "/" + user.UF + " CEP: " + Formatacoes.FormataCep(user.CEP);
                            break;
                        case "telefone_cfc":
                            // Needs at least ten characters: "1133334444" becomes "(11)
                            // 3333-4444", and anything shorter gives an empty string.
                            val2[i] =
                                user.TELEFONE.Length >= 10
                                ? $"({user.TELEFONE.Substring(0, 2)}) {user.TELEFONE.Substring(2, 4)}-{user.TELEFONE.Substring(6, 4)}"
                                : "";
                            break;
                        case "cidade_cfc":
                            val2[i] = ((Municipio)new MunicipioControl().getById(user.ID_MUNICIPIOS))._Municipio;
                            break;
                        case "cidade":
                            //Consulta do municipio do aluno
                            val2[i] = new MunicipioControl().Get(cli.EndCompleto.IDMunicipios)._Municipio;
                            break;
                        case "end_estado":
                            // The address municipality's UF is expanded to the full state name.
                            val2[i] =  retornar_estado(new MunicipioControl().Get(cli.EndCompleto.IDMunicipios).Uf);
                            break;
                        default:
                            break;
                    }

                    i++;
                }
            }
            else
            {
                // With no standard parameters an empty array is returned, so nothing follows the
                // user fields.
                val2 = new string[0];
            }

            return val2;
        }

        /// <summary>
        /// Retorna o estado de acordo com a UF
        /// </summary>
        /// <param name="uf"></param>
        /// <returns></returns>
        private string retornar_estado(string uf)
        {
            // Maps a two-letter state code to its name; matching is case-sensitive, and any other
            // input, null included, yields an empty string.
            string val = "";

            switch (uf)
            {
                case "AC":
                    val = "Acre";
                    break;
                case "AL":
                    val = "Alagoas";
                    break;
                case "AM":
                    val = "Amazonas";
                    break;
                case "AP":
                    val = "Amapá";
                    break;
                case "BA":
                    val = "Bahia";
                    break;
                case "CE":
                    val = "Ceará";
                    break;
                case "DF":
                    val = "Distrito Federal";
                    break;
                case "ES":
                    val = "Espírito Santo";
                    break;
                case "GO":
                    val = "Goiás";
                    break;
                case "MA":
                    val = "Maranhão";
                    break;
                case "MG":
                    val = "Minas Gerais";
                    break;
                case "MS":
                    val = "Mato Grosso do Sul";
                    break;
                case "MT":
                    val = "Mato Grosso";
                    break;
                case "PA":
                    val = "Pará";
                    break;
                case "PB":
                    val = "Paraíba";
                    break;
                case "PE":
                    val = "Pernambuco";
                    break;
                case "PI":
                    val = "Piauí";
                    break;
                case "PR":
                    val = "Paraná";
                    break;
                case "RJ":
                    val = "Rio de Janeiro";
                    break;
                case "RN":
                    val = "Rio Grande do Norte";
                    break;
                case "RO":
                    val = "Rondônia";
                    break;
                case "RR":
                    val = "Roraima";
                    break;
                case "RS":
                    val = "Rio Grande do Sul";
                    break;
                case "SC":
                    val = "Santa Catarina";
                    break;
                case "SE":
                    val = "Sergipe";
                    break;
                case "SP":
                    val = "São Paulo";
                    break;
                case "TO":
                    val = "Tocantíns";
                    break;
                default:
                    val = "";
                    break;
            }
            
            return val;
        }

        private void rdb_CheckedChanged(object sender, EventArgs e)
        {
            // Swaps the extension in the chosen path: with PDF checked every ".doc" becomes
            // ".pdf", otherwise every ".pdf" becomes ".doc", e.g. "C:\x\a.doc" becomes
            // "C:\x\a.pdf". Repeating the swap leaves the text unchanged, so handling both the
            // checked and unchecked buttons gives one result.
            if (frm.rdbPDF.Checked)
            {
                frm.txtCaminho.Text = frm.txtCaminho.Text.Length > 0 ? frm.txtCaminho.Text.Replace(".doc", ".pdf") : frm.txtCaminho.Text;
            }
            else
            {
                frm.txtCaminho.Text = frm.txtCaminho.Text.Length > 0 ? frm.txtCaminho.Text.Replace(".pdf", ".doc"): frm.txtCaminho.Text;
            }
        }

        private void CarregaModelos()
        {
            // The combo shows CaminhoModelo and uses IdModelo as its value, which btnGerar_Click
            // parses as an int.
            frm.cmbModelo.Combo.DataSource = null;
            frm.cmbModelo.Combo.DisplayMember = "CaminhoModelo";
            frm.cmbModelo.Combo.ValueMember = "IdModelo";

            // When the combo raises AtualizaDataSource, the list is reloaded and index 0 selected.
            frm.cmbModelo.AtualizaDataSource += AtualizaDataSourceModelos;

            CarregaModelosDataSource();
        }

        private void AtualizaDataSourceModelos(object sender, EventArgs e)
        {
            CarregaModelosDataSource();
            if (frm.cmbModelo.Combo.Items.Count > 0)
            {
                frm.cmbModelo.Combo.SelectedIndex = 0;
            }
        }

        private void CarregaModelosDataSource()
        {
            List<Modelos> val2 = new List<Modelos>();
            // The placeholder is inserted first, so index 0 of the list is never a real template.
            val2.Add(new Modelos() { CaminhoModelo = "Selecione..." });
            val2.AddRange(new ModelosControl().GetModelos());

            frm.cmbModelo.Combo.DataSource = val2;
        }

        private void btnPesquisarDir_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = @"c:\";
            // Word and print both save as .doc, PDF as .pdf; only the name is taken here, and
            // nothing is written until Gerar.
            if (frm.rdbWord.Checked || frm.rdbImprimir.Checked)
            {
                saveFileDialog.DefaultExt = "*.doc";
                saveFileDialog.Filter = "doc files (*.doc)|*.doc";
            }
            else if (frm.rdbPDF.Checked)
            {
                saveFileDialog.DefaultExt = "*.pdf";
                saveFileDialog.Filter = "pdf files (*.pdf)|*.pdf";
            }
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // A path picked here replaces any name set by ColocaNomeAlunoNoArquivo; choosing a
                // student afterwards renames the file again.
                frm.txtCaminho.Text = saveFileDialog.FileName;
            }   //if
        }
        #endregion
    }
}
