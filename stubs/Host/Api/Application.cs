// Stand-in for the host's API (AutoCAD .NET): Autodesk.AutoCAD.Runtime (add-in entry point and
// command attribute), Autodesk.AutoCAD.ApplicationServices (documents) and
// Autodesk.AutoCAD.ApplicationServices.Core (Application.DocumentManager).
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.Runtime
{
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    [Flags]
    public enum CommandFlags { Modal = 0, UsePickSet = 2 }

    /// <summary>Marks a method as the command of that name (the host program runs it).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName) : this(globalName, CommandFlags.Modal) { }
        public CommandMethodAttribute(string globalName, CommandFlags flags) { GlobalName = globalName; Flags = flags; }
        public string GlobalName { get; }
        public CommandFlags Flags { get; }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class Document
    {
        internal Document(Database db, string name) { Database = db; Name = name; Editor = new Editor(this); }
        public Database Database { get; }
        public Editor Editor { get; }
        public string Name { get; }
        public TransactionManager TransactionManager => Database.TransactionManager;
    }

    public class DocumentCollection
    {
        private readonly List<Document> documents = new List<Document>();
        private Document active;

        /// <summary>The active document; an empty drawing is opened when there is none.</summary>
        public Document MdiActiveDocument
        {
            get { return active ?? Open(null); }
            set { active = value; }
        }
        public int Count => documents.Count;

        /// <summary>Opens a drawing file of the stand-in's format (null: a new empty drawing)
        /// and makes it the active document.</summary>
        public Document Open(string fileName)
        {
            var db = new Database();
            if (fileName != null) db.ReadDwgFile(fileName, FileOpenMode.OpenForReadAndReadShare, false, null);
            var doc = new Document(db, fileName ?? "Drawing" + (documents.Count + 1) + ".dwg");
            documents.Add(doc);
            active = doc;
            return doc;
        }
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }
}
