/*
 * Declares enums for document-issuing bodies and nationality; each Nacionalidade member stores a
 * numeric code string as its Description.
 */
using System.Web;
using System.ComponentModel;

namespace blCnhSystem.OperacoesXML
{
    public enum OrgaoExpedidor { SSP, CREC, CFA, CRA, CREA, CRAS, CRB, CRC, CRE, CREN, CRF, CRM, CRMV, CRO, CRP, CRQ, CORE, CRTA, DPF, DRE, IFP, IPF, MA, MEC, ME, MF, MJ, MM, MRE, MT, OAB, PM }
    public enum Nacionalidade{ [Description("2")]Brasileira, [Description("4")]Estrangeira}
}
