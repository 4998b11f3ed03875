using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;

namespace Riverway.Tests
{
    /// <summary>
    /// Starts jobs as the host does: a drawing of the host stand-in opened as the active document,
    /// the user's answers on standard input, and a WinForms timer that works each dialog in turn.
    /// </summary>
    internal static class TestHost
    {
        public const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Every message box shown during the last Run.</summary>
        public static readonly List<string> Messages = new List<string>();

        public static string AddInFolder => Path.GetDirectoryName(typeof(RiverwayModel.RiverwayModel).Assembly.Location);

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "riverway-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static Document Open(string drawing)
        {
            string path = Path.Combine(NewFolder(), "drawing.dwg.txt");
            File.WriteAllText(path, drawing);
            return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.Open(path);
        }

        /// <summary>
        /// Runs the command with the given answers; each step works the dialog on top when its turn
        /// comes. Returns what the command printed.
        /// </summary>
        public static string Run(Action command, string input, params Action<Form>[] steps)
        {
            TextWriter console = Console.Out;
            var output = new StringWriter();
            var pending = new Queue<Action<Form>>(steps);
            Messages.Clear();
            Exception failure = null;
            bool busy = false;
            DateTime deadline = DateTime.Now.AddSeconds(30);
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    if (top == null)
                    {
                        return;
                    }
                    if (pending.Count == 0 || failure != null || DateTime.Now > deadline)
                    {
                        // A dialog that no step expects is left by a broken job: give it up.
                        failure = failure ?? new Exception("dialog left open: " + top.GetType().Name);
                        top.Close();
                        return;
                    }
                    if (top.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)top.GetType().GetField("msgbox_text", Private).GetValue(top));
                    }
                    if (busy)
                    {
                        return;
                    }
                    // The step runs after this tick, so a dialog that it opens has the timer again.
                    Action<Form> step = pending.Dequeue();
                    busy = true;
                    top.BeginInvoke((Action)(() =>
                    {
                        busy = false;
                        try
                        {
                            step(top);
                        }
                        catch (Exception ex)
                        {
                            failure = failure ?? ex;
                        }
                    }));
                };
                Console.SetIn(new StringReader(input));
                Console.SetOut(output);
                try
                {
                    timer.Start();
                    command();
                }
                finally
                {
                    Console.SetOut(console);
                }
            }
            if (failure != null)
            {
                throw new Exception("while working the dialogs", failure);
            }
            Assert.Empty(pending);
            return output.ToString();
        }

        public static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        /// <summary>Types the values into the form's text boxes, named by their fields.</summary>
        public static void Fill(Form form, params string[] fieldAndText)
        {
            for (int i = 0; i < fieldAndText.Length; i += 2)
            {
                Field<TextBox>(form, fieldAndText[i]).Text = fieldAndText[i + 1];
            }
        }

        public static Action<Form> Click(string button)
        {
            return form => Field<Button>(form, button).PerformClick();
        }

        /// <summary>Closes a message box, or a dialog that the user gives up on.</summary>
        public static void Close(Form form)
        {
            form.Close();
        }

        /// <summary>Answers a file dialog with the path, as typed into its file name box.</summary>
        public static Action<Form> ChooseFile(string path)
        {
            return form =>
            {
                form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                form.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }

        /// <summary>Picks a layout in a sheet dialog's template chooser.</summary>
        public static void PickLayout(Form form, string layout)
        {
            ComboBox chooser = Field<ComboBox>(form, "cmbTitle");
            chooser.SelectedIndex = chooser.Items.IndexOf(layout);
        }

        public static List<T> Objects<T>(Database db, ObjectId spaceId) where T : DBObject
        {
            var space = (BlockTableRecord)spaceId.GetObject(OpenMode.ForRead);
            return space.Cast<ObjectId>().Select(id => id.GetObject(OpenMode.ForRead)).OfType<T>().ToList();
        }
    }
}
