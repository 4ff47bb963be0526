/*
 * Wraps a path as an IContent whose GetContent returns a WebBrowserNavigation control pointed at
 * that location. The path is parsed into a Uri both in the constructor and on every Path
 * assignment, so an unparsable path fails at once with ArgumentException rather than when the
 * content is shown.
 */
using System;
using System.Windows.Forms;

namespace BaseForm
{
    public class ContentText : IContent
    {
        #region Atributos

        private string _Path;
        private Uri _uPath;

        #endregion

        #region Propriedades

        public string Path
        {
            get { return this._Path; }
            set 
            { 
              // Stored before SetUri runs, so if parsing throws, Path keeps the rejected value
              // while the Uri stays the previous one.
              this._Path = value;
              SetUri();  
            }
        }

        #endregion

        #region Construtor e Métodos Privados

        public ContentText(string Path)
        {
            this._Path = Path;
            SetUri();
        }

        private void SetUri()
        {
            try
            {
                this._uPath = new Uri(this._Path);
            }
            catch
            {
                // The original parse exception is discarded; null or relative paths also end up
                // here.
                throw new ArgumentException("Caminho inválido");
            }
        }


        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Método principal que retorna um control específico com o conteúdo desejado, definido na classe que o implementa.
        /// </summary>
        /// <returns></returns>
        public Control GetContent()
        {
            WebBrowserNavigation nav = new WebBrowserNavigation();
            nav.Url = this._uPath;

            return nav;
        }


        #endregion
    }
}
