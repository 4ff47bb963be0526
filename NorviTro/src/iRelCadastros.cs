/*
 * Describes an object set up through properties (table, filter, fields, page, sort order, user and
 * program ids) and then opened with Show.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BLBase;

namespace NorviTro
{
    public interface IRelCadastros
    {
        Boolean Descending { get; set; }

        int IxColunaInicial { get; set; }

        /// <summary>
        /// Write-only, so callers can assign this restriction type but cannot read it back.
        /// </summary>
        TiposCompQuery TipoRestricaoAdicional { set; }

        Color Cor { set; get; }

        String FiltroFormatado { get; set; }

        int id_programa { get; set; }

        int id_usuario { get; set; }

        String FieldInativacao { get; set; }

        String FieldPk { get; set; }

        ListaBuscaPesq lstBusca { get; set; }

        int Pagina { get; set; }

        int IxFiltro { get; set; }

        String NomeRelatorio { get; set; }

        String Table { get; set; }

        String Filtro { get; set; }

        List<CamposRelatorio> Campos { get; set; }

        /// <summary>
        /// Takes no arguments, so its inputs come from the properties above.
        /// </summary>
        void Show();
    }
}
