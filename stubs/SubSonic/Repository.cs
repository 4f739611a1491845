// Stand-in for SubSonic 2, written for this project (no registry serves it).
// Shapes named only by the unused DB class in src/PelriBex.cs: they compile,
// and the parts that would need a real implementation say so when called.
using System;

namespace SubSonic
{
    public class Aggregate { }
    public class Update { }
    public class Insert { }
    public class Delete { }
    public class InlineQuery { }

    public interface ISubSonicRepository
    {
        Select SelectAllColumnsFrom<T>() where T : RecordBase<T>, new();
        Select Select();
        Select Select(params string[] columns);
        Select Select(params Aggregate[] aggregates);
        Update Update<T>() where T : RecordBase<T>, new();
        Insert Insert();
        Delete Delete();
        InlineQuery Query();
    }

    public class SubSonicRepository : ISubSonicRepository
    {
        public SubSonicRepository(DataProvider provider) { Provider = provider; }

        public DataProvider Provider { get; private set; }

        public Select SelectAllColumnsFrom<T>() where T : RecordBase<T>, new()
        {
            Select s = new Select();
            s.From<T>();
            return s;
        }

        public Select Select() { return new Select(); }
        public Select Select(params string[] columns) { throw NotHere(); }
        public Select Select(params Aggregate[] aggregates) { throw NotHere(); }
        public Update Update<T>() where T : RecordBase<T>, new() { throw NotHere(); }
        public Insert Insert() { throw NotHere(); }
        public Delete Delete() { throw NotHere(); }
        public InlineQuery Query() { throw NotHere(); }

        private static Exception NotHere()
        {
            return new NotSupportedException("Not part of the SubSonic stand-in: nothing in PelriBex calls it.");
        }
    }
}

namespace SubSonic.Utilities
{
    /// <summary>The generated classes import this namespace; they call nothing in it.</summary>
    public static class Utility { }
}
