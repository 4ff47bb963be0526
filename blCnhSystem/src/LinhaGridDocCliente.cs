/*
 * Turns client artefacts into grid rows holding the decoded image, the document type description
 * and the file extension.
 */
using System.Collections.Generic;
using System.Drawing;
using CsLibImag;

namespace blCnhSystem
{
    public class LinhaGridDocCliente
    {
        public LinhaGridDocCliente(Image ImgDoc, string TpDoc, string Extensao)
        {
            this.ImgDoc = ImgDoc;
            this.TpDoc = TpDoc;
            this.Extensao = Extensao;
        }

        public Image ImgDoc { get; set; }

        public string TpDoc { get; set; }

        public string Extensao { get; set; }

        public static List<LinhaGridDocCliente> FromArtefatos(List<ClientesArtefatos> lst)
        {
          List<LinhaGridDocCliente> lstOut = new List<LinhaGridDocCliente>();
          TiposDocumentoControl ctrldoc = new TiposDocumentoControl();
          foreach (ClientesArtefatos cli in lst)
          {
              // The image comes from ImgMngr.ParseImage over the stored Conteudo, and the type
              // description from one TiposDocumentoControl.getById call per artefact. Rows keep
              // the input order.
              lstOut.Add(new LinhaGridDocCliente(ImgMngr.ParseImage(cli.Conteudo), ctrldoc.getById(cli.IDTiposDocumentos).GetDescription(),cli.Extensao));
          }
          return lstOut;
        }
    }
}
