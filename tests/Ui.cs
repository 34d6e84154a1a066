using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Drives Windows Forms under Mono the way a user would: answers the modal boxes and file
    /// dialogs that an action opens, and clicks grid cells with the mouse.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Runs the action; every message box that it shows is recorded (with its icon, as
        /// "Warning: text", where icons is set) and closed. A file dialog, when given, is answered
        /// with fileName as if typed into it and confirmed. Echo prints each box as it is closed.
        /// </summary>
        public static List<string> Run(Action action, FileDialog dialog = null, string fileName = null, bool icons = false, bool echo = false)
        {
            List<string> shown = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        string text = Get<string>(box, "msgbox_text");
                        shown.Add(icons ? Get<object>(box, "alert_type") + ": " + text : text);
                        if (echo)
                        {
                            Console.WriteLine(shown.Last());
                        }
                        box.Close();
                    }
                    if (dialog != null && Get<Button>(dialog, "openSaveButton").Visible)
                    {
                        Get<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
                        Get<Button>(dialog, "openSaveButton").PerformClick();
                        dialog = null;
                    }
                };
                timer.Start();
                action();
                Application.DoEvents();
            }
            return shown;
        }

        /// <summary>
        /// Presses the left mouse button on the middle of a cell's content and lets it go: a click.
        /// </summary>
        public static List<string> Click(DataGridView grid, string column, int row, FileDialog dialog = null, string fileName = null)
        {
            DataGridViewCell cell = grid.Rows[row].Cells[column];
            Rectangle bounds = grid.GetCellDisplayRectangle(cell.ColumnIndex, row, false);
            Rectangle content = cell.ContentBounds;
            MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1,
                bounds.X + content.X + content.Width / 2, bounds.Y + content.Y + content.Height / 2, 0);
            return Run(() =>
            {
                Call(grid, "OnMouseDown", mouse);
                Call(grid, "OnMouseUp", mouse);
                Call(grid, "OnMouseClick", mouse);
            }, dialog, fileName);
        }

        /// <summary>
        /// Starts a program of the tests' folder under mono, its output read by the test.
        /// </summary>
        public static Process Mono(string program, params string[] args)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Join(" ",
                new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program) }.Concat(args).Select(arg => "\"" + arg + "\"")));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            return Process.Start(start);
        }

        /// <summary>
        /// A private field of the object or of one of its base classes.
        /// </summary>
        public static T Get<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                {
                    return (T)field.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>
        /// Calls a non-public method of the object, or a protected one of its base classes.
        /// </summary>
        public static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }
    }
}
