// Stands in for the TaskScheduler package's actions (Microsoft.Win32.TaskScheduler) off Windows:
// the program a task would start, kept with the task and never run.
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Microsoft.Win32.TaskScheduler
{
    public abstract class Action
    {
        internal abstract XElement Write();
    }

    public class ExecAction : Action
    {
        private readonly string _path;
        private readonly string _arguments;
        private readonly string _workingDirectory;

        public ExecAction(string path, string arguments = null, string workingDirectory = null)
        {
            _path = path;
            _arguments = arguments;
            _workingDirectory = workingDirectory;
        }

        internal override XElement Write()
        {
            return new XElement("Exec", new XAttribute("Path", _path ?? string.Empty),
                new XAttribute("Arguments", _arguments ?? string.Empty), new XAttribute("WorkingDirectory", _workingDirectory ?? string.Empty));
        }
    }

    public sealed class ActionCollection : IEnumerable<Action>
    {
        private readonly List<Action> _actions = new List<Action>();

        /// <summary>
        /// The package's ActionCollection also offers counting, indexing and removal; this stub can
        /// only add and enumerate.
        /// </summary>
        public TAction Add<TAction>(TAction action) where TAction : Action
        {
            _actions.Add(action);
            return action;
        }

        public IEnumerator<Action> GetEnumerator()
        {
            return _actions.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
