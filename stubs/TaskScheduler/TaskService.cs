// Stands in for the TaskScheduler package (Microsoft.Win32.TaskScheduler) off Windows: the task
// service, folders, tasks and task definitions that RunSnap uses, with the package's signatures.
// Registered tasks are kept in an XML file per user; nothing is ever run.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Win32.TaskScheduler
{
    public sealed class TaskService : Component
    {
        public TaskFolder GetFolder(string folderName)
        {
            // The root "\" always exists; another folder exists while a task is registered in it.
            string path = folderName.TrimEnd('\\');
            if (path.Length > 0 && !TaskStore.Load().Any(t => ((string)t.Attribute("Path")).StartsWith(path + "\\")))
            {
                throw new DirectoryNotFoundException("The folder " + folderName + " does not exist.");
            }
            return new TaskFolder(path);
        }

        public TaskDefinition NewTask()
        {
            return new TaskDefinition();
        }
    }

    public sealed class TaskFolder
    {
        private readonly string _path;

        internal TaskFolder(string path)
        {
            _path = path;
        }

        public IEnumerable<Task> AllTasks
        {
            get
            {
                return TaskStore.Load().Where(t => ((string)t.Attribute("Path")).StartsWith(_path + "\\"))
                    .Select(t => new Task((string)t.Attribute("Path"), TaskDefinition.Read(t))).ToList();
            }
        }

        public Task RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            Task task = new Task(_path + "\\" + path, definition);
            task.RegisterChanges();
            return task;
        }

        public void DeleteTask(string name, bool exceptionOnNotExists = true)
        {
            if (!TaskStore.Save(_path + "\\" + name, null) && exceptionOnNotExists)
            {
                throw new FileNotFoundException("The task " + name + " does not exist.");
            }
        }
    }

    public class Task
    {
        private readonly string _path;

        internal Task(string path, TaskDefinition definition)
        {
            _path = path;
            Definition = definition;
        }

        public string Name
        {
            get { return _path.Substring(_path.LastIndexOf('\\') + 1); }
        }

        public TaskDefinition Definition { get; }

        public void RegisterChanges()
        {
            TaskStore.Save(_path, Definition.Write());
        }
    }

    public sealed class TaskDefinition
    {
        public ActionCollection Actions { get; } = new ActionCollection();

        public TriggerCollection Triggers { get; } = new TriggerCollection();

        internal XElement Write()
        {
            return new XElement("Task", Actions.Select(a => a.Write()), Triggers.Select(t => t.Write()));
        }

        internal static TaskDefinition Read(XElement task)
        {
            TaskDefinition definition = new TaskDefinition();
            foreach (XElement action in task.Elements("Exec"))
            {
                definition.Actions.Add(new ExecAction((string)action.Attribute("Path"), (string)action.Attribute("Arguments"), (string)action.Attribute("WorkingDirectory")));
            }
            foreach (XElement trigger in task.Elements("Trigger"))
            {
                definition.Triggers.Add(Trigger.Read(trigger));
            }
            return definition;
        }
    }

    /// <summary>The file of registered tasks: a Task element, with its full path, per task.</summary>
    internal static class TaskStore
    {
        private static readonly string StoreFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RunSnap", "TaskScheduler.xml");

        internal static IEnumerable<XElement> Load()
        {
            return File.Exists(StoreFile) ? XDocument.Load(StoreFile).Root.Elements("Task") : Enumerable.Empty<XElement>();
        }

        /// <summary>Puts the task at the path (or removes it when task is null); tells whether one was there.</summary>
        internal static bool Save(string path, XElement task)
        {
            List<XElement> tasks = Load().ToList();
            int removed = tasks.RemoveAll(t => (string)t.Attribute("Path") == path);
            if (task != null)
            {
                task.SetAttributeValue("Path", path);
                tasks.Add(task);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(StoreFile));
            // Written aside and then moved in, so that a reader never sees half a file.
            string temp = StoreFile + "." + Guid.NewGuid().ToString("N");
            new XDocument(new XElement("Tasks", tasks)).Save(temp);
            if (File.Exists(StoreFile))
            {
                File.Replace(temp, StoreFile, null);
            }
            else
            {
                File.Move(temp, StoreFile);
            }
            return removed > 0;
        }
    }
}
