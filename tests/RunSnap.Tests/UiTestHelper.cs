using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RunSnap.Tests
{
    /// <summary>
    /// Drives RunSnap's forms as a user would: controls are found by name, buttons clicked, and
    /// each dialog that a click opens (a form or a message box) is handed to the next handler.
    /// </summary>
    internal static class Ui
    {
        public const string Db = "Server=127.0.0.1;Database=runsnap;User ID=runsnap;Password=runsnap";

        public static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        /// <summary>Clicks the menu item of that name in any of the form's menus.</summary>
        public static void Menu(Form form, string name)
        {
            Descendants(form).OfType<ToolStrip>().SelectMany(strip => Items(strip.Items)).First(item => item.Name == name).PerformClick();
        }

        public static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            return items.Cast<ToolStripItem>().SelectMany(item => new[] { item }.Concat(item is ToolStripMenuItem menu ? Items(menu.DropDownItems) : new ToolStripItem[0]));
        }

        /// <summary>The column of a grid, row by row, as text.</summary>
        public static string[] Column(DataGridView grid, string column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells[column].Value)).ToArray();
        }

        /// <summary>Runs the action; each dialog it opens goes to the next handler in turn.</summary>
        public static void WithDialogs(Action action, params Action<Form>[] handlers)
        {
            var pending = new Queue<Action<Form>>(handlers);
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Visible && seen.Add(form))
                    {
                        if (pending.Count == 0)
                        {
                            throw new InvalidOperationException("Unexpected dialog: " + form.Text + " " + MessageText(form));
                        }
                        pending.Dequeue()(form);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            Assert.Empty(pending);
        }

        /// <summary>A handler that answers a message box with the button of that text.</summary>
        public static Action<Form> Answer(string button, List<string> messages = null)
        {
            return form =>
            {
                messages?.Add(MessageText(form));
                form.DialogResult = (DialogResult)Enum.Parse(typeof(DialogResult), button);
                form.Close();
            };
        }

        public static string MessageText(Form form)
        {
            var field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field?.GetValue(form) as string ?? string.Empty;
        }
    }
}
