/*
 * Static pass-throughs that forward MD5 hashing and the current date-time lookup to dbFunction in
 * dbBase.
 */
using System;
using dbBase;

namespace BLBase
{
    public static class Functions
    {
        public static String MD5(String Entry)
        {
            return dbFunction.MD5(Entry);
        }

        public static DateTime GetDataHoraAtual()
        {
            return dbFunction.GetDataHoraAtual();
        }
    }
}
