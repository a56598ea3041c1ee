// PLACEHOLDER stand-in for the TaskScheduler package: to be completed.
using System;
using System.Collections.Generic;

namespace Microsoft.Win32.TaskScheduler
{
    public enum TaskTriggerType { Event = 0, Time = 1, Daily = 2, Weekly = 3, Monthly = 4 }

    public class TaskService : IDisposable
    {
        public TaskFolder GetFolder(string folderName) { return new TaskFolder(); }
        public void Dispose() { }
    }

    public class TaskFolder
    {
        public IEnumerable<Task> AllTasks { get { return new List<Task>(); } }
    }

    public class Task
    {
        public string Name { get; set; }
        public TaskDefinition Definition { get; } = new TaskDefinition();
    }

    public class TaskDefinition
    {
        public List<Trigger> Triggers { get; } = new List<Trigger>();
    }

    public abstract class Trigger
    {
        public TaskTriggerType TriggerType { get; protected set; }
        public bool Enabled { get; set; } = true;
    }
}
