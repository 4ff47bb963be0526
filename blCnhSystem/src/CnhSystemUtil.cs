/*
 * Static helpers that read the current date and time from the database and insert parenthesis
 * formatting into a phone number string.
 */
using System;
using dbCnhSystem;
using System.Windows.Forms;
using System.Data;

namespace blCnhSystem
{
    public static class CnhSystemUtil
    {
        static public DateTime GetDataAtual()
        {
            DataTable dt = DbCnhSystemUtil.GetDataAtual();
            return Util.Util.ParseDateTime(dt.Rows[0][0]);
        }

        /// <summary>
        /// Works character by character: "(" goes before the first character and ") " before the
        /// third. So "1234" becomes "(12) 34", and an empty string stays empty.
        /// </summary>
        static public string FormataTelefone(string str)
        {
            int i = 0;
            string strReturn=string.Empty;
            foreach (var item in str)
            {
                if (i == 0)
                    strReturn += "(";
                if (i == 2)
                    strReturn += ") ";

                strReturn += item.ToString();
                i++;
            }

            return strReturn;
        }
    }
}
