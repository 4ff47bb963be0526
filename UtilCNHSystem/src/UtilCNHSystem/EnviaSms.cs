/*
 * Sends one SMS text to a comma-separated list of numbers through the SMS service, using the
 * stored account of a given user. The user's record supplies the login and password. A login reply
 * must come back before the send. Its first element's code becomes the sender of every message.
 * Each accepted message is stored as an Sms record. The outcome is reported in Portuguese through
 * the two out strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Web.UI.WebControls;
using System.Security.Cryptography;

using Util;


using blCnhSystem;
using MenuBase;

using BLBase;

namespace UtilCNHSystem
{
    public class EnviaSms
    {
        /// <summary>
        /// Método de envio de SMS
        /// </summary>
        public void EnviaSMS (int id_usuario, string destinatarios, string mensagem, out string msgRet, out string confirmRet)
        {
            UsuariosControl uscon = new UsuariosControl();
            Usuarios us = (Usuarios)uscon.getById(id_usuario);
            // The service login is the user name and domain joined with "@", and the same pair is
            // sent again with the messages.
            string login_AltarType = us.USUARIO + "@" + us.DOMINIO;
            string pass_AltarType = us.SENHA;

            msgRet = string.Empty;
            
            SMSResposta _retorno = new SMSResposta();

            //Logando com o usuário definido acima
            _retorno = new SMSComunicacao().logar(login_AltarType, pass_AltarType);

            //Verificando se o login foi realizado com sucesso
            if (_retorno == null || _retorno.elementos.Count() == 0)
            {
                msgRet = "Erro no login com o servidor!";
                confirmRet = string.Empty;
                return;
            }

            //Criando a mensagem de envio com o id do logn realizado com sucesso
            SMSEnvio _envio = new SMSEnvio();

            // The sender code comes only from the first element of the login reply; any other
            // elements are ignored.
            string cdfrom = _retorno.elementos[0].codigo;

            _envio.id = _retorno.id;
            _envio.operacao = "mensagens";
            _envio.elementos = new SMSAcesso();
            SMSEnvio.Mensagem mensageiro = null;
            _envio.mensagem = new List<SMSEnvio.Mensagem>();
            // Split does not trim, so a space after a comma stays in that destination, and an
            // empty list still yields one message with an empty destination.
            foreach (string destino in destinatarios.Split(','))
            {
                mensageiro = new SMSEnvio.Mensagem("1", "", cdfrom , destino.ToString(), mensagem);
                _envio.mensagem.Add(mensageiro);
            }

            _envio.elementos.usuario = login_AltarType;
            _envio.elementos.senha = pass_AltarType;
            
            string msSecun;
            _retorno = new SMSComunicacao().enviarSMS(_envio, out msSecun);

            int countSucess = 0;
            int countTotal = _envio.mensagem.Count;
            // Replies are matched to sent messages by position, so if the counts differ nothing is
            // stored, even if some messages were delivered.
            if (_retorno != null && _retorno.mensagem.Count == _envio.mensagem.Count)
            {
                SmsControl controlSms = new SmsControl();
                for (int i = 0; i < _envio.mensagem.Count; i++)
                {
                    //retorno para codigo = "100" -> mensagem aceita
                    if (_retorno.mensagem[i].codigo == "100")
                    {
                        countSucess++;
                        // Only accepted messages reach this point, so rejected ones leave no Sms
                        // record.
                        Sms sms = new Sms(0, cdfrom, _envio.mensagem[i].destinatario, _envio.mensagem[i].mensagem, DateTime.Now, _retorno.mensagem[i].codigo == "100" ? 1 : 0);
                        controlSms.write(sms);
                    }
                }

                if (countSucess == _envio.mensagem.Count)
                {
                    confirmRet = "Todas mensagens enviadas com sucesso";
                }
                else if (countSucess > 0)
                {
                    // With 3 of 5 messages accepted this reads "Mensagens enviadas com sucesso:
                    // 3/5".
                    confirmRet = "Mensagens enviadas com sucesso: " + countSucess + "/" + countTotal;
                }
                else
                {
                    confirmRet = string.Format("Mensagem(s) não enviada(s). Retorno:{0}", msSecun);
                }
            }
            else
            {
                confirmRet = string.Format("Erro na comunicação do servidor.\r\nAlgumas mensagens podem não ter sido enviadas.\r\nRetorno:{0}", msSecun);
            }
        }
    }
}
