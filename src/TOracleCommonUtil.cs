/*
 * A command arrives either as a bare value or wrapped in TCommandWithCallerID. IsCommand<T> tests
 * both forms, and ExtractCommand<T> unwraps the wrapper or casts the value directly.
 */
using Quest.Tuning.Common;
using Quest.Tuning.Common.DebugLog;


namespace Quest.Tuning.Oracle.Common
{
   public static class TOracleCommonUtil
   {
      public static bool IsCommand<T>(object aCommand)
      {
         if (aCommand is T)
         {
            return true;
         }
         else
         {
            if (aCommand is TCommandWithCallerID)
            {
               return ((TCommandWithCallerID)aCommand).ActionCommand is T;
            }
            else
            {
               return false;
            }
         }
      }

      public static T ExtractCommand<T>(object aCommandThatIsEitherAnEnumOrAnEnumInsideTCommandWithCallerID)
      {
         // The cast goes through object so ActionCommand can convert to any T. A mismatched type
         // throws InvalidCastException, so test with IsCommand first.
         if (aCommandThatIsEitherAnEnumOrAnEnumInsideTCommandWithCallerID is TCommandWithCallerID)
            return (T)(object)((TCommandWithCallerID)aCommandThatIsEitherAnEnumOrAnEnumInsideTCommandWithCallerID).ActionCommand;
         else
            return (T)aCommandThatIsEitherAnEnumOrAnEnumInsideTCommandWithCallerID;
      }
   }
}
