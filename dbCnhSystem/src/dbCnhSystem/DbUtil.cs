/*
 * Returns a newly created en-US culture so formatted values do not follow the machine's settings.
 */
using System;
using System.Globalization;

namespace dbCnhSystem
{
    public static class DbUtil
    {
        public static IFormatProvider GetFormatProvider()
        {
            return CultureInfo.CreateSpecificCulture("en-US");
        }
    }
}
