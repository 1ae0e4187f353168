/*
 * Generic record pairing a command value with a ReturnType and an untyped argument, whose ToString
 * formats all three; Progress separately holds a type, stage and percent.
 */
using System;

namespace Quest.Tuning.Oracle.Common
{
    public class BaseCommandReturn<T>
    {
        public T Command;
        public ReturnType Type;
        public object Argument;
        public BaseCommandReturn(T aCommand, ReturnType aType, Object aArgument)
        {
            Command = aCommand;
            Type = aType;
            Argument = aArgument;
        }

        public override string ToString()
        {
            // Convert.ToString turns a null Command or Argument into an empty string, so
            // formatting does not throw on missing values.
            return string.Format("BaseCommandReturn: [{0} | {1} | {2}]",
                    Convert.ToString(Command),
                    Convert.ToString(Type),
                    Convert.ToString(Argument));
        }
    }


    public class Progress
    {
        public string Type;
        public string Stage;
        public double Percent;
    }
}
