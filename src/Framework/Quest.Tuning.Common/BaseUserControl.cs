using System.Collections.Generic;
using Quest.Tuning.Common.Business.Concurrent;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The screen that owns a set of panels: it keeps the panels by their ID, the processes each
    /// set runs (so a second run of one set is refused), and passes commands between panels.
    /// </summary>
    public class BaseUserControl : BaseXtraUserControl
    {
        private readonly Dictionary<string, List<object>> FConcurrentSets = new Dictionary<string, List<object>>();
        private readonly Dictionary<object, AsyncOnSizeChangedBaseUserControlMidLvl> FUserControls = new Dictionary<object, AsyncOnSizeChangedBaseUserControlMidLvl>();

        /// <summary>
        /// Add: 0 when the process was added, 1 when the set already runs one. Remove: 0.
        /// HitTest: 0 when the set runs nothing, 1 when it does.
        /// </summary>
        public int Concurrent(string aSetID, object aProcess, ConcurrentAction aAction)
        {
            lock (FConcurrentSets)
            {
                List<object> running;
                if (!FConcurrentSets.TryGetValue(aSetID, out running))
                {
                    running = new List<object>();
                    FConcurrentSets.Add(aSetID, running);
                }
                switch (aAction)
                {
                    case ConcurrentAction.Add:
                        if (running.Count > 0)
                            return 1;
                        running.Add(aProcess);
                        return 0;
                    case ConcurrentAction.Remove:
                        running.Remove(aProcess);
                        return 0;
                    default:
                        return running.Count > 0 ? 1 : 0;
                }
            }
        }

        public void AddUserControl(object aID, AsyncOnSizeChangedBaseUserControlMidLvl aUserControl)
        {
            FUserControls[aID] = aUserControl;
        }

        /// <summary>
        /// Hands the content to the panel registered under the command's caller ID; null when no
        /// such panel is registered.
        /// </summary>
        public object ExecuteInUI(TCommandWithCallerID aCommand, object aContent)
        {
            AsyncOnSizeChangedBaseUserControlMidLvl destination;
            if (aCommand.CallerID != null && FUserControls.TryGetValue(aCommand.CallerID, out destination))
                return destination.ExecuteFromUI(aCommand.ActionCommand, aContent);
            return null;
        }
    }
}
