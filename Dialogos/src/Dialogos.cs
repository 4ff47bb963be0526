/*
 * Builds and shows modal message boxes at runtime. Every Show overload ends in the eight-argument
 * Show, which creates a skinned Form, sizes it, adds an icon picked by GetImage and a text label,
 * then calls GeraButtons to add the buttons for the dialog kind. Each button's click handler sets
 * the owning form's DialogResult and closes it, so ShowDialog returns the value of the button
 * pressed. For the "don't show again" kind, the checkbox is found by name after the dialog closes
 * and its state is handed back through an out parameter.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CsLibImag;
using Util;
using Dialogos.Properties;
using Elegant.Ui;

namespace Dialogos
{
    /// <summary>
    /// Only the first eight members are distinct values; every later name is an alias of one of
    /// them, so GetImage and GeraButtons only need to test those eight.
    /// </summary>
    public enum TpDialogo
    {
        dialogoYesNO,
        dialogoAlert,
        dialogoInformation,
        dialogoErro,
        dialogoErroYesNo,
        dialogoErroYesNoCancelar,
        dialogoYesNoCancelar,
        dialogoInformationNaoExibirNovamente,

        // The other names the callers give the same kinds.
        Pergunta = dialogoYesNO, YesNo = dialogoYesNO, YESNO = dialogoYesNO, YESNO_DIALOGO = dialogoYesNO,
        Confirmation = dialogoYesNO, Question = dialogoYesNO, SimNao = dialogoYesNO, AtencaoSimNao = dialogoYesNO,
        Alerta = dialogoAlert, alerta = dialogoAlert, Alert = dialogoAlert, Aviso = dialogoAlert, Warning = dialogoAlert,
        WAR = dialogoAlert, Atencao = dialogoAlert, Advertencia = dialogoAlert, Segundario = dialogoAlert, Confirmacao = dialogoAlert,
        Informacao = dialogoInformation, Information = dialogoInformation, Info = dialogoInformation, Informativo = dialogoInformation,
        Ok = dialogoInformation, OK = dialogoInformation, OK_DIALOGO = dialogoInformation, Message = dialogoInformation,
        Success = dialogoInformation, Show = dialogoInformation,
        Erro = dialogoErro, erro = dialogoErro, ERR = dialogoErro, Error = dialogoErro, Hand = dialogoErro, OK_Fail = dialogoErro
    }

    public class DialogosCl
    {
        /// <summary>
        /// Private constructor: the class is used only through its static members.
        /// </summary>
        private DialogosCl()
        {
        }

        #region Events

        /// <summary>
        /// All four handlers rely on the button having been added straight to the dialog form, so
        /// the button's Parent is that form; setting DialogResult is what ShowDialog hands back to
        /// the caller.
        /// </summary>
        static void btnNao_Click(object sender, EventArgs e)
        {
            (((Elegant.Ui.Button)sender).Parent as Form).DialogResult = DialogResult.No;
            (((Elegant.Ui.Button)sender).Parent as Form).Close();
        }

        static void btnSim_Click(object sender, EventArgs e)
        {
            (((Elegant.Ui.Button)sender).Parent as Form).DialogResult = DialogResult.Yes;
            (((Elegant.Ui.Button)sender).Parent as Form).Close();
        }

        static void btnOk_Click(object sender, EventArgs e)
        {
            (((Elegant.Ui.Button)sender).Parent as Form).DialogResult = DialogResult.OK;
            (((Elegant.Ui.Button)sender).Parent as Form).Close();
        }

        static void btnCancelar_Click(object sender, EventArgs e)
        {
            (((Elegant.Ui.Button)sender).Parent as Form).DialogResult = DialogResult.Cancel;
            (((Elegant.Ui.Button)sender).Parent as Form).Close();
        }

        #endregion

        #region Shows

        /// <summary>
        /// A width or height of zero selects the default size; nao_exibir_novamente is true only
        /// when the dialog had the checkbox and it was ticked.
        /// </summary>
        public static DialogResult Show
        (
                string texto,
                string cabecalho,
                Color cl,
                TpDialogo tp,
                System.Windows.Forms.Form Parent,
                int width,
                int height,
                out bool nao_exibir_novamente
        )
        {
            Form frm = new Form();
            // The skinner is attached before any other setup, so it draws the frame of this form.
            FormFrameSkinner f = new FormFrameSkinner();
            f.Form = frm;

            frm.BackColor = cl;
            frm.FormBorderStyle = FormBorderStyle.Fixed3D;
            frm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            frm.AutoSize = false;
            frm.Text = cabecalho;
            frm.MinimizeBox = false;
            frm.MaximizeBox = false;
            frm.Icon = ImgMngr.ParseIcon(Resources.baloon, 32, false);
            // Zero means default: 300 wide and 160 high. Any other value, including a negative
            // one, is assigned as given.
            frm.Width = width == 0 ? 300 : width;
            frm.Height = height == 0 ? 160 : height;
            frm.TopMost = true;
            frm.DialogResult = DialogResult.Cancel;

            // With no parent the form centres itself on screen. With a parent the position is
            // Manual, so the placement done by LayoutHelper.CentralizeOnControl just before
            // ShowDialog is not overridden at startup.
            if (Parent == null)
            {

                frm.StartPosition = FormStartPosition.CenterScreen;

            }
            else
            {

                frm.StartPosition = FormStartPosition.Manual;

            }


            //picturebox
            PictureBox p = new PictureBox();
          
                // The icon is scaled to 32x32 whatever the size of the resource image.
                p.Image = ImgMngr.RedimensionarImagem(
                    GetImage(tp), 32, 32);
           

            p.SizeMode = PictureBoxSizeMode.StretchImage;
            p.Width = 32;
            p.Height = 32;
            p.Left = 5;

            //corpo
            Elegant.Ui.Label l = new Elegant.Ui.Label();
            l.Text = texto;
            l.AutoSize = false;
            l.Top = 0;
            // The label takes the top two thirds of the client height and leaves the bottom third
            // for the buttons; for a client height of 120 the label is 120 - 40 = 80 high.
            l.Height = frm.ClientSize.Height - frm.ClientSize.Height / 3;
            l.Left = p.Width + 10;
            // The label starts at 32 + 10 = 42 and is client width minus 52 wide, so it ends 10
            // pixels before the right edge.
            l.Width = frm.ClientSize.Width - p.Width - 20;
            l.TextAlignment = ContentAlignment.MiddleCenter;
            // Centres the icon vertically on the label: with a label 80 high the icon top is 40 -
            // 16 = 24.
            p.Top = l.ClientSize.Height / 2 - p.ClientSize.Height / 2;


            frm.Controls.Add(l);
            frm.Controls.Add(p);


            // Buttons are placed from frm.ClientSize, so this call must come after the form's
            // final width and height are set.
            GeraButtons(tp, frm);

            DialogResult r = DialogResult.None;

            if (Parent != null)
            {
                LayoutHelper.CentralizeOnControl(Parent,frm);
                r = frm.ShowDialog(Parent);
            }
            else
            {
                r = frm.ShowDialog();
            }

            // Controls is looked up by key, which gives null when no control has that name; only
            // the dialogoInformationNaoExibirNovamente kind adds the checkbox, so every other kind
            // reports false.
            nao_exibir_novamente = ((Elegant.Ui.CheckBox)frm.Controls["cnkNaoExibirNovamente"]) != null ? ((Elegant.Ui.CheckBox)frm.Controls["cnkNaoExibirNovamente"]).Checked : false;;
            return r;
        }

        public static DialogResult Show(string texto, string cabecalho, Color cl, TpDialogo tp, Form Parent, int width, int height)
        {
            bool naoExibirNovamente;
            // The overload exists for callers that do not need the "don't show again" flag; the
            // value is discarded.
            return Show(texto, cabecalho, cl, tp, Parent, width, height, out naoExibirNovamente);
        }

        /// <summary>
        /// Shows the details below the message.
        /// </summary>
        public static DialogResult Show(string texto, string detalhes, string cabecalho, Color cl, TpDialogo tp, Form Parent)
        {
            // The details go on a new line below the text, in the same label, at the default size.
            return Show(texto + "\r\n" + detalhes, cabecalho, cl, tp, Parent);
        }

        public static DialogResult Show(string texto, string cabecalho, Color cl, TpDialogo tp)
        {
            // No parent, so the dialog is centred on the screen.
            return Show(texto, cabecalho, cl, tp, null);
        }

        public static DialogResult Show(string texto, string cabecalho, Color cl, TpDialogo tp, Form Parent)
        {
            bool naoExibirNovamente;
            // Zeros select the default 300x160 size.
            return Show(texto, cabecalho, cl, tp, Parent, 0, 0, out naoExibirNovamente);
        }

        public static DialogResult Show(string texto, string cabecalho, Color cl, TpDialogo tp, Form Parent, out bool nao_exibir_novamente)
        {
            return Show(texto, cabecalho, cl, tp, Parent, 0, 0, out nao_exibir_novamente);

        }

        #endregion

        #region Aux functions

        /// <summary>
        /// Error kinds get the error image, dialogoAlert gets the alert image, and the rest get the
        /// info image. A value outside the eight base members gives null.
        /// </summary>
        static Image GetImage(TpDialogo tp)
        {
            switch (tp)
            {
                case TpDialogo.dialogoYesNO:
                    return Resources.info;
                case TpDialogo.dialogoAlert:
                    return Resources.alert;
                case TpDialogo.dialogoInformation:
                    return Resources.info;
                case TpDialogo.dialogoErro:
                    return Resources.erro;
                case TpDialogo.dialogoErroYesNo:
                    return Resources.erro;
                case TpDialogo.dialogoErroYesNoCancelar:
                    return Resources.erro;
                case TpDialogo.dialogoYesNoCancelar:
                    return Resources.info;
                case TpDialogo.dialogoInformationNaoExibirNovamente:
                    return Resources.info;

                default:
                    return null;
            }
        }

        /// <summary>
        /// The three blocks are independent ifs: the two Cancelar kinds pass both the Yes/No block
        /// and the Cancel block. The OK block excludes all Yes/No kinds.
        /// </summary>
        static void GeraButtons(TpDialogo tp, Form frm)
        {

            if (tp == TpDialogo.dialogoAlert || tp == TpDialogo.dialogoInformation
                    || tp == TpDialogo.dialogoErro || tp == TpDialogo.dialogoInformationNaoExibirNovamente)
            {

                //botao ok
                Elegant.Ui.Button b = new Elegant.Ui.Button();
                b.Text = "OK";
                frm.AcceptButton = b;
                // The OK button is 1.5 times the text height and 3 times the text width; for text
                // measuring 20x13 it is 60x19, centred horizontally, with its bottom 20 pixels
                // above the client bottom.
                Size size = TextRenderer.MeasureText(b.Text, b.Font);
                b.Height = size.Height + (size.Height / 2);
                b.Width = size.Width * 3;
                b.Anchor = AnchorStyles.Bottom;
                b.TabIndex = 0;
                b.Click += new EventHandler(btnOk_Click);
                b.Left = ((frm.ClientSize.Width / 2) - (b.Width / 2));
                b.Top = frm.ClientSize.Height - b.Height - 20;

                frm.Controls.Add(b);

                //botao "Não exibir novamente"
                if (tp == TpDialogo.dialogoInformationNaoExibirNovamente)
                {
                    Elegant.Ui.CheckBox c = new Elegant.Ui.CheckBox();
                    // This name is the key Show uses to find the checkbox after the dialog closes,
                    // so the two must stay in step.
                    c.Name = "cnkNaoExibirNovamente";
                    c.Text = "Não exibir novamente";
                    Size size1 = TextRenderer.MeasureText(c.Text, c.Font);
                    c.Height = size1.Height + (size1.Height / 2);
                    c.Width = size1.Width + 20;
                    c.Anchor = AnchorStyles.Bottom;
                    c.TabIndex = 1;
                    c.Left = (frm.ClientSize.Width / 2) - (c.Width / 2);
                    // The checkbox is centred and placed at the very bottom of the client area, in
                    // the space below the OK button.
                    c.Top = frm.ClientSize.Height - c.Height;

                    frm.Controls.Add(c);
                }
                

            }

            if (tp == TpDialogo.dialogoErroYesNo || tp == TpDialogo.dialogoErroYesNoCancelar
                        || tp == TpDialogo.dialogoYesNO || tp == TpDialogo.dialogoYesNoCancelar)
            {

                //botao 'Cancelar' - definição do tamanho dos botões
                Elegant.Ui.Button auxBtn = new Elegant.Ui.Button();
                // Sim, Não and Cancelar are all sized from the text "Cancelar", so the three
                // buttons have the same size. auxBtn is created only to supply the font for that
                // measurement.
                Size size = TextRenderer.MeasureText("Cancelar", auxBtn.Font);
                //botao sim
                Elegant.Ui.Button b = new Elegant.Ui.Button();
                b.Text = "&Sim";
                b.Height = size.Height + (size.Height / 2);
                // Width is 1.5 times the measured width; for a width of 50 this gives 50 + 25 =
                // 75.
                b.Width = size.Width + size.Width / 2;
                b.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                b.Click += new EventHandler(btnSim_Click);
                b.Left = 10;
                b.TabIndex = 1;
                b.Top = frm.ClientSize.Height - b.Height - 10;

                frm.Controls.Add(b);

                //botao nao
                Elegant.Ui.Button b1 = new Elegant.Ui.Button();
                b1.Text = "&Não";
                b1.TabIndex = 2;
                b1.Height = size.Height + (size.Height / 2);
                b1.Width = size.Width + (size.Width / 2);
                b1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                b1.Click += new EventHandler(btnNao_Click);
                // With two buttons, Não sits on the right edge with a 10-pixel margin. With three
                // buttons it is centred, because Cancelar takes the right edge.
                if (tp == TpDialogo.dialogoYesNO || tp == TpDialogo.dialogoErroYesNo)
                {
                    b1.Left = ((frm.ClientSize.Width - 10) - b1.Width);
                }
                else
                {
                    b1.Left = ((frm.ClientSize.Width / 2) - (b1.Width / 2));
                    b1.Anchor = AnchorStyles.Bottom;
                }
                b1.Top = frm.ClientSize.Height - b1.Height - 10;

                frm.Controls.Add(b1);

            }

            if (tp == TpDialogo.dialogoErroYesNoCancelar || tp == TpDialogo.dialogoYesNoCancelar)
            {

                //botao cancelar
                Elegant.Ui.Button b2 = new Elegant.Ui.Button();
                b2.Text = "Cancelar";
                // Esc then acts as a click on Cancelar, which sets the Cancel result.
                frm.CancelButton = b2;
                b2.TabIndex = 3;
                Size size3 = TextRenderer.MeasureText(b2.Text, b2.Font);
                b2.Height = size3.Height + (size3.Height / 2);
                b2.Width = size3.Width + (size3.Width / 2);
                b2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                b2.Click += new EventHandler(btnCancelar_Click);
                b2.Left = frm.ClientSize.Width - 10 - b2.Width;
                b2.Top = frm.ClientSize.Height - b2.Height - 10;

                frm.Controls.Add(b2);

            }


        }

        #endregion

    }

}
