/*
 * Holds one special permission: a key, whether it grants access, and the id of the permission
 * record it belongs to.
 */
using System;
using BLBase;

namespace MenuBase
{
    /// <summary>
    /// Classe utilizada para controle de permissões especiais do usuário dentro de um formulário
    /// que extenda de frmBase
    /// </summary>
    public class MenuPermEspecial : busMaster
    {
        #region overrides

        public int IDMenuPermEspecial { get; set; }
        public string Chave { get; set; }
        /// <summary>
        /// Neither constructor sets this, so new objects start as false.
        /// </summary>
        public Boolean Acessa { get; set; }
        public int IDMenuPermissao { get; set; }

        public  MenuPermEspecial()
        {
            IDMenuPermEspecial = 0;
            Chave = "";
            IDMenuPermissao = 0;
        }

        public MenuPermEspecial(string pChave, int pIDMenuPermissao)
        {
            IDMenuPermEspecial = 0;
            Chave = pChave;
            IDMenuPermissao = pIDMenuPermissao;
        }

        public override string GetDescription()
        {
            return this.Chave;
        }

        public override int GetPK()
        {
            return this.IDMenuPermEspecial;
        }

        public override void SetPK(int Valor)
        {
            this.IDMenuPermEspecial = Valor;
        }

        public override object[] GetValues()
        {
            // The values come out in the order id, key, access flag, permission id. Acessa is
            // written as 'S' or 'N', the same encoding the control class reads back, where only
            // 'S' means true.
            return new object[] { IDMenuPermEspecial, Chave, Acessa ? 'S':'N', IDMenuPermissao };
        }


        #endregion
    }
}
