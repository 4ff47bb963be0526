/*
 * Issuing bodies for identity documents. Each member name is a short code, and its Description
 * holds the full Portuguese name.
 */
namespace UtilCNHSystem.Enums
{
    public enum OrgaoExp
    {
        /// <summary>
        /// S is 0 and is the "Selecione..." prompt, so an unset value shows the prompt.
        /// </summary>
        [System.ComponentModel.Description("Selecione...")]
        S,
        /// <summary>
        /// Values are implicit and follow declaration order, starting with SSP at 1 and PC at 2.
        /// Inserting or moving a member changes the number of every member after it, and any number
        /// stored earlier would then map to a different body.
        /// </summary>
        [System.ComponentModel.Description("Secretaria de Segurança Pública")]
        SSP,
        [System.ComponentModel.Description("Polícia Civil")]
        PC,
        /// <summary>
        /// The descriptions are free text with uneven abbreviation, so they should not be parsed
        /// back into codes.
        /// </summary>
        [System.ComponentModel.Description("Cons. Corretores Imobiliários")]
        CREC,
        [System.ComponentModel.Description("Cons.Federal Administração")]
        CFA,
        [System.ComponentModel.Description("Cons.Regional de Administração")]
        CRA,
        [System.ComponentModel.Description("Cons.Regional de Arquitetura")]
        CREA,
        [System.ComponentModel.Description("Cons.Regional Assistente Social")]
        CRAS,
        [System.ComponentModel.Description("Cons.Regional de Biblioteconomia")]
        CRB,
        [System.ComponentModel.Description("Cons.Regional de Contabilidade")]
        CRC,
        [System.ComponentModel.Description("Cons.Regional de Economia")]
        CRE,
        [System.ComponentModel.Description("Cons.Regional de Enfermagem")]
        CREN,
        [System.ComponentModel.Description("Cons.Regional de Farmácia")]
        CRF,
        [System.ComponentModel.Description("Cons.Regional de Medicina")]
        CRM,
        [System.ComponentModel.Description("Cons.Regional Médico Veterinário")]
        CRMV,
        [System.ComponentModel.Description("Cons.Regional de Odontologia")]
        CRO,
        [System.ComponentModel.Description("Cons.Regional de Psicologia")]
        CRP,
        [System.ComponentModel.Description("Cons.Regional de Química")]
        CRQ,
        [System.ComponentModel.Description("Cons.Regional Representante Comercial")]
        CORE,
        [System.ComponentModel.Description("Cons.Regional Téc.de Adm")]
        CRTA,
        [System.ComponentModel.Description("Departamento de Polícia Federal")]
        DPF,
        [System.ComponentModel.Description("Departamento Registro Estrangeiro")]
        DRE,
        [System.ComponentModel.Description("Instituto Felix Pacheco")]
        IFP,
        [System.ComponentModel.Description("Instituto Pereira Faustino")]
        IPF,
        [System.ComponentModel.Description("Ministério da Aeronaútica")]
        MA,
        [System.ComponentModel.Description("Ministério da Educação e Cultura")]
        MEC,
        [System.ComponentModel.Description("Ministério do Exército")]
        ME,
        [System.ComponentModel.Description("Ministério da Fazenda")]
        MF,
        [System.ComponentModel.Description("Ministério da Justiça")]
        MJ,
        [System.ComponentModel.Description("Ministério da Marinha")]
        MM,
        [System.ComponentModel.Description("Ministério das Relações Exteriores")]
        MRE,
        [System.ComponentModel.Description("Ministério do Trabalho")]
        MT,
        [System.ComponentModel.Description("Ordem dos Advogados do Brasil")]
        OAB,
        /// <summary>
        /// PM is the last real body, at value 33.
        /// </summary>
        [System.ComponentModel.Description("Polícia Militar")]
        PM,
        /// <summary>
        /// Nenhum repeats the value 0 and the description of S. Both names parse to 0, and ToString
        /// for 0 may return either name.
        /// </summary>
        [System.ComponentModel.Description("Selecione...")]
        Nenhum = S // the name Processos uses for the prompt
    }
}
