/*
 * Turns a menu access entry into a ribbon button that, when clicked, loads a form class from an
 * external assembly named by the button's Tag and opens it as an MDI child of frmPrinc.
 * SetaVariaveis must run before Generate and before any click, because Generate reads Ma and the
 * opening path reads Ma, IdUsuario, IdSistema and frmPrinc. A click runs Click_Generico, then
 * OpenForm, then OpenChildFormFromExternalAssembly. That last method either reuses an open child
 * with the same Tag and parametro or creates, configures and shows a new one. Each form's window
 * state and position live in per-form user settings: CarregaSets creates them on first open, and
 * form_closed_generico saves them on close.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Elegant.Ui;
using System.Configuration;
using Util;


namespace MenuBase
{
    public class ButtonN : IControlMenu
    {
        /// <summary>
        /// The access entry for this button; its NOMEITEM, Parametro, IdProprietario, permission
        /// flags and special permissions are copied onto each form it opens.
        /// </summary>
        public MenuAcessos Ma {get;set;}
        public Int32 IdSistema { get; set; }
        public Int32 IdUsuario { get; set; }
        public System.Windows.Forms.Form frmPrinc { get; set; }

        public ButtonN()
        {
        }

        /// <summary>
        /// Fills the state that Generate and the click path depend on, so call it before either.
        /// </summary>
        public void SetaVariaveis(MenuAcessos Ma, Int32 IdSistema, Int32 IdUsuario, System.Windows.Forms.Form frmPrinc)
        {
            this.Ma = Ma;
            this.IdSistema = IdSistema;
            this.IdUsuario = IdUsuario;
            this.frmPrinc = frmPrinc;
        }

        #region IControlMenu Members

        public System.Windows.Forms.Control Generate(string Descricao, string Funcao, Image Icone, out System.ComponentModel.Component Container)
        {
            IdSistema = this.IdSistema;
            IdUsuario = this.IdUsuario;
            frmPrinc = this.frmPrinc;
            Util.Button btn = new Util.Button();
            btn.Text = Descricao;
            // The icon is resized to 24x24 for the large image slot.
            btn.LargeImages.Images.Add(new ControlImage("Normal", CsLibImag.ImgMngr.RedimensionarImagem(Icone, 24, 24)));
            btn.ImageAlign = ContentAlignment.TopCenter;
            btn.Name = "btn" + Ma.NOMEITEM;
            // Text is assigned a second time here, so the visible caption is Ma.NOMEITEM rather
            // than Descricao; Ma must be non-null here and on the line above.
            btn.Text = Ma.NOMEITEM;
            btn.Click += new EventHandler(Click_Generico);
            // Funcao travels in Tag and is read back by Click_Generico as the assembly file name,
            // e.g. "Vendas.dll".
            btn.Tag = Funcao;

            // Buttons have no inner container, so callers always get null.
            Container = null;

            return btn;
        }
        #endregion

        #region Form OPEN

        /// <summary>
        /// A null strDLL does nothing. Any exception raised while opening is shown to the user
        /// instead of being propagated.
        /// </summary>
        public void OpenForm(string strDLL, Util.Button Ctl)
        {
            if (strDLL != null)
            {
                strDLL = strDLL.Replace(".dll", "");
                try
                {
                    // Example: strDLL "Vendas.dll" becomes "Vendas", so the class requested is
                    // "Vendas.frmVendas" from assembly "Vendas" with neutral culture. The string
                    // "null" yields PublicKeyToken=null, an unsigned assembly, and false opens the
                    // form non-modal.
                    this.OpenChildFormFromExternalAssembly(strDLL + ".frm" + strDLL.ToString(), strDLL.ToString(), "neutral", "null", false, strDLL, Ctl);

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Arquivo:" + strDLL + " mensagem:" + ex.Message);
                    // Shows one message box per nested inner exception, outermost first, so the
                    // deepest cause appears last.
                    while (ex.InnerException != null)
                    {
                        MessageBox.Show(ex.InnerException.Message);
                        ex = ex.InnerException;
                    }
                }
            }
        }

        public void Click_Generico(object sender, EventArgs e)
        {
            Util.Button btn = new Util.Button();
            btn = (Util.Button)sender;
            // Buttons with no Tag are ignored.
            if (btn.Tag != null)
                this.OpenForm(btn.Tag.ToString(), btn);
        }

        #endregion

        #region MÉTODOS PARA OPENCHILD(InvokeMember)
        public delegate object CtorDelegate(string pars);

        /// <summary>
        /// If Type.GetType finds no such type it returns null, and nothing opens and no message is
        /// shown.
        /// </summary>
        private void OpenChildFormFromExternalAssembly(string Full_Namespace_Class, string Root_Namespace, string Assembly_Culture, string Assembly_PublicKeyToken, bool System_Modal, string tag, Util.Button Ctl)
        {
            Type externalType = Type.GetType(Full_Namespace_Class + ',' + Root_Namespace + ", Culture=" + Assembly_Culture + ", PublicKeyToken=" + Assembly_PublicKeyToken);
            if (externalType != null)
            {
                // The same Tag with a different Ma.Parametro counts as a different form, so one
                // assembly's form can be open several times with different parameters.
                BaseForm.frmBase Frm = ProcuraFormAberto(tag, Ma.Parametro);
                if (Frm == null)
                {
                    // The loaded type must derive from BaseForm.frmBase; otherwise this cast
                    // throws and OpenForm reports the exception.
                    Frm = (BaseForm.frmBase)Activator.CreateInstance(externalType);
                    Frm.btnCall = Ctl;
                    Frm.MinimizeBox = false;
                    Frm.parametro = Ma.Parametro;
                    Frm.WindowState = FormWindowState.Normal;
                    Frm.MdiParent = frmPrinc;
                    Frm.Tag = tag;
                    Frm.FormBorderStyle = FormBorderStyle.FixedSingle;
                    Frm.SizeGripStyle = SizeGripStyle.Hide;
                    Frm._id_oper_logado = Ma.IdProprietario;
                    Frm._id_usuario = IdUsuario;
                    Frm.id_programa = IdSistema;
                    // Each permission flag counts as granted only when it is 's' or 'S'.
                    Frm._Alterar = CharToBool(Ma.ALTERAR);
                    Frm._Excluir = CharToBool(Ma.EXCLUIR);
                    Frm._Imprimir = CharToBool(Ma.IMPRIMIR);
                    Frm._Incluir = CharToBool(Ma.INCLUIR);
                    Frm._TelaInicial = CharToBool(Ma.TELAINICIAL);
                    Frm.PermissoesEspeciais = Ma.PermissoesEspeciaisToKeyValuePair;
                    // Reads the saved state for the form's Name; FirstTime is true when any of the
                    // three settings had to be created just now.
                    ConfigTela ct = CarregaSets(Frm);
                    // The handler is subscribed before the form is shown, so the form's position
                    // is saved whenever it closes.
                    Frm.FormClosed += new FormClosedEventHandler(this.form_closed_generico);
                    // The form is centered only on its first open, when no saved position existed
                    // yet.
                    if (ct.FirstTime) Frm.StartPosition = FormStartPosition.CenterScreen;
                    if (System_Modal) Frm.ShowDialog(ct.State, ct.Top, ct.Left, frmPrinc.BackColor);
                    else Frm.Show(ct.State, ct.Top, ct.Left, frmPrinc.BackColor);

                    if (Ctl != null) Ctl.OPEN = true;

                    return;


                }
                else Frm.Activate();
            }
        }
        #endregion

        #region Funcoes Gerais

        private Boolean CharToBool(char Val)
        {
            return Val.ToString().ToUpper() == "S";
        }
        /// <summary>
        /// Scans frmPrinc's MDI children for a frmBase whose Tag string equals tag and whose
        /// parametro equals parametro. It returns the first match, or null if none matches.
        /// </summary>
        private BaseForm.frmBase ProcuraFormAberto(string tag, string parametro)
        {
            for (int i = 0; i < frmPrinc.MdiChildren.Length; i++)
            {
                if (frmPrinc.MdiChildren[i].Tag != null && frmPrinc.MdiChildren[i].Tag.ToString() == tag.ToString() && frmPrinc.MdiChildren[i] is BaseForm.frmBase)
                {
                    if (((BaseForm.frmBase)frmPrinc.MdiChildren[i]).parametro == parametro)
                        return ((BaseForm.frmBase)frmPrinc.MdiChildren[i]);
                }
            }
            return null;
        }
        /// <summary>
        /// Uses the form Name plus "WState", "Top" and "Left" as setting keys. Each missing key is
        /// registered as a user-scoped setting that defaults to the form's current value, so a
        /// first open keeps the form's own state and position.
        /// </summary>
        private ConfigTela CarregaSets(System.Windows.Forms.Form frm)
        {
            bool bwstate = false;
            bool btop = false;
            bool bleft = false;
            bool bsalvar = false;

            SettingsPropertyCollection propCol = MenuSet.Default.Properties;
            foreach (SettingsProperty sp1 in propCol)
            {
                if (sp1.Name == frm.Name + "WState")
                    bwstate = true;
                if (sp1.Name == frm.Name + "Top")
                    btop = true;
                if (sp1.Name == frm.Name + "Left")
                    bleft = true;
            }

            if (!bwstate)
            {
                System.Configuration.SettingsProperty mySetting = new System.Configuration.SettingsProperty(frm.Name + "WState");
                mySetting.IsReadOnly = false;
                mySetting.PropertyType = typeof(System.Windows.Forms.FormWindowState);
                mySetting.DefaultValue = frm.WindowState;
                // Uses the provider registered under "LocalFileSettingsProvider" in MenuSet.
                mySetting.Provider = MenuSet.Default.Providers["LocalFileSettingsProvider"];
                mySetting.Attributes.Add(typeof(UserScopedSettingAttribute), new UserScopedSettingAttribute());
                MenuSet.Default.Properties.Add(mySetting);
                bsalvar = true;

            }
            if (!btop)
            {
                System.Configuration.SettingsProperty mySetting = new System.Configuration.SettingsProperty(frm.Name + "Top");
                mySetting.IsReadOnly = false;
                mySetting.PropertyType = typeof(int);
                mySetting.DefaultValue = frm.Top;
                mySetting.Provider = MenuSet.Default.Providers["LocalFileSettingsProvider"];
                mySetting.Attributes.Add(typeof(UserScopedSettingAttribute), new UserScopedSettingAttribute());
                MenuSet.Default.Properties.Add(mySetting);
                bsalvar = true;
            }
            if (!bleft)
            {
                System.Configuration.SettingsProperty mySetting = new System.Configuration.SettingsProperty(frm.Name + "Left");
                mySetting.IsReadOnly = false;
                mySetting.PropertyType = typeof(int);
                mySetting.DefaultValue = frm.Left;
                mySetting.Provider = MenuSet.Default.Providers["LocalFileSettingsProvider"];
                mySetting.Attributes.Add(typeof(UserScopedSettingAttribute), new UserScopedSettingAttribute());
                MenuSet.Default.Properties.Add(mySetting);
                bsalvar = true;
            }

            // Reload drops cached values, so the reads below load every key, including those just
            // added, from the stored user settings or from their defaults.
            MenuSet.Default.Reload();
            // These casts rely on the PropertyType given to each key when it was created.
            return new ConfigTela
            {
                State = (FormWindowState)MenuSet.Default[frm.Name + "WState"],
                Top = (int)MenuSet.Default[frm.Name + "Top"],
                Left = (int)MenuSet.Default[frm.Name + "Left"],
                FirstTime = bsalvar
            };
        }

        /// <summary>
        /// Saves state and position under the same keys CarregaSets reads, so the next open
        /// restores them; the sender must be a frmBase.
        /// </summary>
        private void form_closed_generico(object sender, FormClosedEventArgs e)
        {
            BaseForm.frmBase frm = (BaseForm.frmBase)sender;
            MenuSet.Default[frm.Name + "WState"] = frm.WindowState;
            MenuSet.Default[frm.Name + "Top"] = frm.Top;
            MenuSet.Default[frm.Name + "Left"] = frm.Left;
            MenuSet.Default.Save();
        }
        #endregion
    }
}
