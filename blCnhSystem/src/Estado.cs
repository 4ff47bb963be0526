/*
 * Each call returns a new list of three state codes, MG, SP and RJ in that order, so callers may
 * change it without affecting other callers.
 */
using System.Collections.Generic;

namespace blCnhSystem
{
    public class Estado
    {
        public string Sigla { get; set; }

        public static List<Estado> getAll()
        {
            return new List<Estado>()
            {
                new Estado(){
                    Sigla = "MG"
                },
                new Estado(){
                    Sigla = "SP"
                },
                new Estado(){
                    Sigla = "RJ"
                },


            };
        }
    }
}
