using System;
using System.Collections.Generic;

namespace Quest.Tuning.Common.Business
{
    /// <summary>
    /// The windows that receive workflow messages register here, by the location they show them
    /// in.
    /// </summary>
    public static class MessageEventLink
    {
        private static readonly HashSet<TMessageLocation> FHandlers = new HashSet<TMessageLocation>();

        /// <summary>
        /// Whether a window that handles the messages of aLocation is open.
        /// </summary>
        public static bool IsMessageHandlerExists(TMessageLocation aLocation)
        {
            lock (FHandlers)
                return FHandlers.Contains(aLocation);
        }
    }
}
