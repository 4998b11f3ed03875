// Stand-in for the host's API (AutoCAD .NET): Autodesk.AutoCAD.DatabaseServices — the drawing
// database: handles and ObjectIds, objects, transactions, the block table and its records
// (model space, paper spaces, block definitions), layouts and the layout dictionary.
// Transactions hand out the objects themselves; Commit and Abort do nothing (no rollback).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode { ForRead, ForWrite, ForNotify }
    public enum FileOpenMode { OpenForReadAndReadShare, OpenForReadAndWriteNoShare, OpenForReadAndAllShare, OpenTryForReadShare }

    public struct Handle
    {
        public Handle(long value) { Value = value; }
        public long Value { get; }
        public override string ToString() { return Value.ToString("X"); }
    }

    public struct ObjectId : IEquatable<ObjectId>
    {
        private readonly long h;
        internal ObjectId(Database db, long handle) { Database = db; h = handle; }
        public static ObjectId Null => new ObjectId();
        public Database Database { get; }
        public Handle Handle => new Handle(h);
        public bool IsNull => Database == null;
        public bool IsValid => !IsNull && Database.Find(h) != null;
        public bool IsErased => IsValid && Database.Find(h).IsErased;
        /// <summary>
        /// The mode is ignored here. An object opened ForRead can still be changed, and no open
        /// transaction is needed. AutoCAD throws when an object opened for read is modified.
        /// </summary>
        public DBObject GetObject(OpenMode mode)
        {
            DBObject o = IsNull ? null : Database.Find(h);
            if (o == null) throw new InvalidOperationException("eNullObjectId / no object with handle " + Handle);
            return o;
        }
        public bool Equals(ObjectId o) { return Database == o.Database && h == o.h; }
        public override bool Equals(object o) { return o is ObjectId id && Equals(id); }
        public override int GetHashCode() { return h.GetHashCode(); }
        public static bool operator ==(ObjectId a, ObjectId b) { return a.Equals(b); }
        public static bool operator !=(ObjectId a, ObjectId b) { return !a.Equals(b); }
        public override string ToString() { return "(" + Handle + ")"; }
    }

    public class ObjectIdCollection : IEnumerable<ObjectId>
    {
        private readonly List<ObjectId> ids = new List<ObjectId>();
        public ObjectIdCollection() { }
        public ObjectIdCollection(IEnumerable<ObjectId> ids) { this.ids.AddRange(ids); }
        public int Count => ids.Count;
        public ObjectId this[int i] => ids[i];
        public void Add(ObjectId id) { ids.Add(id); }
        public IEnumerator<ObjectId> GetEnumerator() { return ids.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public abstract class DBObject : IDisposable
    {
        public ObjectId ObjectId { get; internal set; }
        public Handle Handle => ObjectId.Handle;
        public Database Database => ObjectId.Database;
        public ObjectId OwnerId { get; internal set; }
        public bool IsErased { get; private set; }
        public void Erase() { Erase(true); }
        public void Erase(bool erasing) { IsErased = erasing; }
        /// <summary>Does nothing: an object stays in its database after `using`.</summary>
        public void Dispose() { }
    }

    public class Database : IDisposable
    {
        private readonly Dictionary<long, DBObject> objects = new Dictionary<long, DBObject>();
        private long next = 1;

        public Database() { Reset(true); }
        internal Database(bool buildDefault) { Reset(buildDefault); }

        public ObjectId BlockTableId { get; private set; }
        public ObjectId LayoutDictionaryId { get; private set; }
        public ObjectId CurrentSpaceId { get; internal set; }
        public TransactionManager TransactionManager => new TransactionManager();
        internal IEnumerable<DBObject> Objects => objects.Values.OrderBy(o => o.Handle.Value).ToList();
        internal BlockTable BlockTable => (BlockTable)BlockTableId.GetObject(OpenMode.ForRead);
        internal DBDictionary Layouts => (DBDictionary)LayoutDictionaryId.GetObject(OpenMode.ForRead);
        internal ObjectId ModelSpaceId => BlockTable[BlockTableRecord.ModelSpace];

        /// <summary>The id of the object with that handle (ObjectId.Null when there is none).</summary>
        public ObjectId GetObjectId(bool createIfNotFound, Handle objHandle, int identifier)
        {
            return Find(objHandle.Value) != null ? new ObjectId(this, objHandle.Value) : ObjectId.Null;
        }

        internal DBObject Find(long h) { objects.TryGetValue(h, out DBObject o); return o; }

        /// <summary>Adds an object to the database (an entity goes into a space by AppendEntity).</summary>
        public ObjectId AddDBObject(DBObject obj) { return Add(obj, 0); }

        internal ObjectId Add(DBObject obj, long handle)
        {
            // An object already in a database gives back its existing id. So appending the same
            // entity twice lists it twice in its block, whereas AutoCAD throws because the object
            // is already in the database.
            if (!obj.ObjectId.IsNull) return obj.ObjectId;
            if (handle == 0) handle = next;
            if (objects.ContainsKey(handle)) throw new InvalidOperationException("duplicate handle " + handle.ToString("X"));
            next = Math.Max(next, handle + 1);
            objects[handle] = obj;
            obj.ObjectId = new ObjectId(this, handle);
            return obj.ObjectId;
        }

        /// <summary>Empties the database; with buildDefault, adds model space, "Model" and
        /// "Layout1" (a paper space with one viewport), model space current.</summary>
        internal void Reset(bool buildDefault)
        {
            objects.Clear();
            next = 1;
            BlockTableId = LayoutDictionaryId = CurrentSpaceId = ObjectId.Null;
            if (!buildDefault) return;
            Complete();
            new LayoutManager(this).CreateLayout("Layout1");
        }

        /// <summary>Adds what a drawing always has, when missing: block table, layout dictionary,
        /// model space and its "Model" layout.</summary>
        internal void Complete()
        {
            bool fresh = BlockTableId.IsNull;
            if (fresh)
            {
                BlockTableId = Add(new BlockTable(), 0);
                LayoutDictionaryId = Add(new DBDictionary(), 0);
                foreach (BlockTableRecord r in objects.Values.OfType<BlockTableRecord>().OrderBy(r => r.Handle.Value).ToList())
                    BlockTable.Add(r);
                foreach (Layout l in objects.Values.OfType<Layout>().OrderBy(l => l.TabOrder).ThenBy(l => l.Handle.Value).ToList())
                    Layouts.SetAt(l.LayoutName, l.ObjectId);
            }
            if (!BlockTable.Has(BlockTableRecord.ModelSpace))
                BlockTable.Add(new BlockTableRecord { Name = BlockTableRecord.ModelSpace });
            if (!Layouts.Contains("Model"))
            {
                var model = new Layout { LayoutName = "Model", BlockTableRecordId = ModelSpaceId };
                Add(model, 0);
                Layouts.SetAt("Model", model.ObjectId, true);
            }
            if (CurrentSpaceId.IsNull) CurrentSpaceId = ModelSpaceId;
        }

        /// <summary>Copies the block definition sourceBlockName of sourceDb into this database under
        /// destinationBlockName (nested block definitions come along by name); returns its id.</summary>
        public ObjectId Insert(string sourceBlockName, string destinationBlockName, Database sourceDb, bool preserveSourceDatabase)
        {
            BlockTable st = sourceDb.BlockTable;
            if (!st.Has(sourceBlockName)) throw new ArgumentException("no block " + sourceBlockName + " in the source database");
            return CopyBlock((BlockTableRecord)st[sourceBlockName].GetObject(OpenMode.ForRead), destinationBlockName);
        }

        private ObjectId CopyBlock(BlockTableRecord source, string name)
        {
            var btr = new BlockTableRecord { Name = name };
            ObjectId id = BlockTable.Add(btr);
            foreach (ObjectId eid in source)
            {
                Entity copy = ((Entity)eid.GetObject(OpenMode.ForRead)).Transformed(Xform.Identity);
                if (copy is BlockReference br && br.BlockTableRecord.Database != this)
                {
                    var inner = (BlockTableRecord)br.BlockTableRecord.GetObject(OpenMode.ForRead);
                    br.BlockTableRecord = BlockTable.Has(inner.Name) ? BlockTable[inner.Name] : CopyBlock(inner, inner.Name);
                }
                btr.AppendEntity(copy);
            }
            return id;
        }

        /// <summary>Reads a drawing file of the stand-in's text format (see DrawingFile.cs).</summary>
        public void ReadDwgFile(string fileName, FileOpenMode mode, bool allowCPConversion, string password)
        {
            DrawingFile.Read(this, fileName);
        }

        /// <summary>Writes every object of the drawing in the stand-in's text format.</summary>
        public void SaveAs(string fileName) { DrawingFile.Write(this, fileName); }

        public void Dispose() { }
    }

    public class TransactionManager
    {
        public Transaction StartTransaction() { return new Transaction(); }
    }

    public class Transaction : IDisposable
    {
        public DBObject GetObject(ObjectId id, OpenMode mode) { return id.GetObject(mode); }
        /// <summary>
        /// This does nothing here, because AppendEntity and AddDBObject have already stored the
        /// object. In AutoCAD, this call is what ties a new object to the transaction.
        /// </summary>
        public void AddNewlyCreatedDBObject(DBObject obj, bool add) { }
        public void Commit() { }
        public void Abort() { }
        public void Dispose() { }
    }

    public class BlockTable : DBObject
    {
        private readonly List<ObjectId> records = new List<ObjectId>();
        private BlockTableRecord Find(string name) =>
            records.Select(r => (BlockTableRecord)r.GetObject(OpenMode.ForRead))
                   .FirstOrDefault(r => !r.IsErased && string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));
        public bool Has(string name) { return Find(name) != null; }
        public ObjectId this[string name] => Find(name)?.ObjectId ?? throw new KeyNotFoundException("no block " + name);
        /// <summary>
        /// Names are not checked here, so a second record with an existing name is accepted and
        /// lookups return the first one. AutoCAD refuses a duplicate record name.
        /// </summary>
        public ObjectId Add(BlockTableRecord record)
        {
            ObjectId id = Database.Add(record, 0);
            record.OwnerId = ObjectId;
            if (!records.Contains(id)) records.Add(id);
            return id;
        }
        internal IEnumerable<BlockTableRecord> Records =>
            records.Select(r => (BlockTableRecord)r.GetObject(OpenMode.ForRead)).Where(r => !r.IsErased).ToList();
    }

    /// <summary>A block definition, model space or a paper space. Enumerating gives the ids of
    /// its entities that are not erased, from a snapshot (erasing while enumerating works).</summary>
    public class BlockTableRecord : DBObject, IEnumerable<ObjectId>
    {
        public const string ModelSpace = "*Model_Space";
        public const string PaperSpace = "*Paper_Space";
        internal readonly List<ObjectId> Entities = new List<ObjectId>();
        public string Name { get; set; }

        public ObjectId AppendEntity(Entity entity)
        {
            if (Database == null) throw new InvalidOperationException("the block table record is not in a database");
            ObjectId id = Database.Add(entity, 0);
            entity.OwnerId = ObjectId;
            Entities.Add(id);
            return id;
        }

        public IEnumerator<ObjectId> GetEnumerator()
        {
            return Entities.Where(id => !id.GetObject(OpenMode.ForRead).IsErased).ToList().GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public struct DBDictionaryEntry
    {
        public DBDictionaryEntry(string key, ObjectId value) { Key = key; Value = value; }
        public string Key { get; }
        public ObjectId Value { get; }
    }

    public class DBDictionary : DBObject, IEnumerable<DBDictionaryEntry>
    {
        private readonly List<DBDictionaryEntry> entries = new List<DBDictionaryEntry>();
        public int Count => entries.Count;
        /// <summary>
        /// Keys are compared case-sensitively here. AutoCAD's dictionary keys ignore case.
        /// </summary>
        public bool Contains(string key) { return entries.Any(e => e.Key == key); }
        public ObjectId GetAt(string key)
        {
            foreach (var e in entries) if (e.Key == key) return e.Value;
            throw new KeyNotFoundException("no entry " + key);
        }
        public ObjectId SetAt(string key, ObjectId value) { return SetAt(key, value, false); }
        internal ObjectId SetAt(string key, ObjectId value, bool first)
        {
            entries.RemoveAll(e => e.Key == key);
            entries.Insert(first ? 0 : entries.Count, new DBDictionaryEntry(key, value));
            return value;
        }
        public IEnumerator<DBDictionaryEntry> GetEnumerator() { return entries.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Layout : DBObject
    {
        public string LayoutName { get; set; }
        public ObjectId BlockTableRecordId { get; set; }
        public int TabOrder { get; set; }
        /// <summary>True for the current layout (its space is the database's current space).</summary>
        public bool TabSelected => Database != null && Database.CurrentSpaceId == BlockTableRecordId;
    }

    /// <summary>Layouts of the working database.</summary>
    public class LayoutManager
    {
        private readonly Database db;
        internal LayoutManager(Database db) { this.db = db; }
        public static LayoutManager Current => new LayoutManager(HostApplicationServices.WorkingDatabase);

        /// <summary>A new layout whose paper space holds one viewport (the paper's own).</summary>
        public ObjectId CreateLayout(string name)
        {
            if (db.Layouts.Contains(name)) throw new ArgumentException("layout " + name + " exists");
            string blockName = BlockTableRecord.PaperSpace;
            for (int i = 0; db.BlockTable.Has(blockName); i++) blockName = BlockTableRecord.PaperSpace + i;
            var space = new BlockTableRecord { Name = blockName };
            db.BlockTable.Add(space);
            space.AppendEntity(new Viewport { CenterPoint = new Point3d(5.25, 4, 0), Width = 12.5, Height = 9.5, On = true });
            var layout = new Layout { LayoutName = name, BlockTableRecordId = space.ObjectId, TabOrder = db.Layouts.Count };
            db.Add(layout, 0);
            return db.Layouts.SetAt(name, layout.ObjectId);
        }

        /// <summary>The current layout's name; setting it makes that layout's space current.</summary>
        public string CurrentLayout
        {
            get { return db.Layouts.Select(e => (Layout)e.Value.GetObject(OpenMode.ForRead)).First(l => l.TabSelected).LayoutName; }
            set { db.CurrentSpaceId = ((Layout)db.Layouts.GetAt(value).GetObject(OpenMode.ForRead)).BlockTableRecordId; }
        }
    }

    public static class HostApplicationServices
    {
        public static Database WorkingDatabase =>
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
    }
}
