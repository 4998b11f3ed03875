// Stand-in for the host's API (AutoCAD .NET): Autodesk.AutoCAD.EditorInput — the command line.
// A prompt prints its message to Console.Out and reads the user's answer from Console.In (taken
// afresh at each prompt): an object's handle (hex), a point "x,y[,z]", an empty line for none,
// end of input for cancel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus { None = 5000, OK = 5100, Error = -5001, Cancel = -5002 }

    public abstract class PromptOptions
    {
        protected PromptOptions(string message) { Message = message; }
        public string Message { get; set; }
        public bool AllowNone { get; set; }
    }

    public class PromptEntityOptions : PromptOptions
    {
        internal readonly List<Tuple<Type, bool>> Allowed = new List<Tuple<Type, bool>>();
        internal string RejectMessage = "Object of the wrong type.";
        public PromptEntityOptions(string message) : base(message) { }
        public void SetRejectMessage(string message) { RejectMessage = message; }
        /// <summary>exactMatch: only that class, else also classes derived from it.</summary>
        public void AddAllowedClass(Type type, bool exactMatch) { Allowed.Add(Tuple.Create(type, exactMatch)); }
        internal bool Allows(Type t) => Allowed.Count == 0 || Allowed.Any(a => a.Item2 ? a.Item1 == t : a.Item1.IsAssignableFrom(t));
    }

    public class PromptPointOptions : PromptOptions
    {
        public PromptPointOptions(string message) : base(message) { }
    }

    public abstract class PromptResult
    {
        public PromptStatus Status { get; internal set; }
    }

    public class PromptEntityResult : PromptResult
    {
        public ObjectId ObjectId { get; internal set; }
    }

    public class PromptPointResult : PromptResult
    {
        public Point3d Value { get; internal set; }
    }

    public class SelectedObject
    {
        internal SelectedObject(ObjectId id) { ObjectId = id; }
        public ObjectId ObjectId { get; }
    }

    public class SelectionSet : IEnumerable
    {
        private readonly ObjectId[] ids;
        internal SelectionSet(ObjectId[] ids) { this.ids = ids; }
        public int Count => ids.Length;
        public ObjectId[] GetObjectIds() { return (ObjectId[])ids.Clone(); }
        public IEnumerator GetEnumerator() { return ids.Select(i => new SelectedObject(i)).GetEnumerator(); }
    }

    public class PromptSelectionResult : PromptResult
    {
        public SelectionSet Value { get; internal set; }
    }

    public class Editor
    {
        private readonly Document document;
        private ObjectId[] implied = new ObjectId[0];
        internal Editor(Document document) { this.document = document; }
        public Document Document => document;

        /// <summary>Prints the message (formatted when arguments are given) on a line of its own.</summary>
        public void WriteMessage(string message, params object[] parameter)
        {
            string text = parameter != null && parameter.Length > 0 ? string.Format(message, parameter) : message;
            Console.Out.WriteLine(text.Trim('\r', '\n'));
        }

        /// <summary>Passes a command to the host, which says that it ran it.</summary>
        public void Command(params object[] parameter)
        {
            Console.Out.WriteLine("[host] ran command: " + string.Join(" ", parameter.Select(p => Convert.ToString(p, CultureInfo.InvariantCulture))));
        }

        /// <summary>Prints the prompt and reads an answer; null at end of input.</summary>
        private static string Ask(PromptOptions options)
        {
            Console.Out.WriteLine(options.Message.Trim('\r', '\n'));
            return Console.In.ReadLine()?.Trim();
        }

        /// <summary>Reads an object's handle; refuses (and asks again) an unknown handle or an
        /// object of a class the options do not allow.</summary>
        public PromptEntityResult GetEntity(PromptEntityOptions options)
        {
            while (true)
            {
                string answer = Ask(options);
                if (answer == null) return new PromptEntityResult { Status = PromptStatus.Cancel };
                if (answer.Length == 0)
                {
                    if (options.AllowNone) return new PromptEntityResult { Status = PromptStatus.None };
                    continue;
                }
                Entity entity = null;
                if (long.TryParse(answer, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out long h) && h > 0)
                {
                    ObjectId id = document.Database.GetObjectId(false, new Handle(h), 0);
                    if (id.IsValid && !id.IsErased) entity = id.GetObject(OpenMode.ForRead) as Entity;
                }
                if (entity == null) { WriteMessage("No object with handle " + answer + "."); continue; }
                if (!options.Allows(entity.GetType())) { WriteMessage(options.RejectMessage); continue; }
                return new PromptEntityResult { Status = PromptStatus.OK, ObjectId = entity.ObjectId };
            }
        }

        /// <summary>Reads a point "x,y[,z]".</summary>
        public PromptPointResult GetPoint(PromptPointOptions options)
        {
            while (true)
            {
                string answer = Ask(options);
                if (answer == null) return new PromptPointResult { Status = PromptStatus.Cancel };
                if (answer.Length == 0)
                {
                    if (options.AllowNone) return new PromptPointResult { Status = PromptStatus.None };
                    continue;
                }
                string[] f = answer.Split(',');
                var v = new double[3];
                bool ok = f.Length == 2 || f.Length == 3;
                for (int i = 0; ok && i < f.Length; i++)
                    ok = double.TryParse(f[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v[i]);
                if (ok) return new PromptPointResult { Status = PromptStatus.OK, Value = new Point3d(v[0], v[1], v[2]) };
                WriteMessage("Point or option keyword required.");
            }
        }

        /// <summary>The objects selected before the command (status Error when none).</summary>
        public PromptSelectionResult SelectImplied()
        {
            ObjectId[] ids = implied.Where(i => i.IsValid && !i.IsErased).ToArray();
            return ids.Length == 0 ? new PromptSelectionResult { Status = PromptStatus.Error }
                                   : new PromptSelectionResult { Status = PromptStatus.OK, Value = new SelectionSet(ids) };
        }

        /// <summary>Sets the objects selected before the next command (an empty array clears them).</summary>
        public void SetImpliedSelection(ObjectId[] selectedObjects) { implied = selectedObjects ?? new ObjectId[0]; }
    }
}
