/*
 * Converts an object to bool leniently. Null gives false and trimmed "1" gives true. Otherwise
 * bool.TryParse decides, and unparsable text gives false.
 */
using Microsoft.VisualBasic;

namespace GardeRo.WinClient.Classes
{
    public static class VbConversions
    {

        public static bool ToBoolean(object obj)
        {
            if (obj == null)
                return false;
            var retVal = false;
            if (obj.ToString().Trim() == "1")
                return true;
            if (bool.TryParse(obj.ToString(), out retVal))
                return retVal;
            return false;
        }
    }
}
