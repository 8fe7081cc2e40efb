// Stand-in for the CCR (Concurrency and Coordination Runtime): ports, receivers, choices,
// interleaves and iterators, run on the .NET thread pool. Written from the callers in this
// solution; it holds only what they use.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Microsoft.Ccr.Core
{
    public delegate void Handler();
    public delegate void Handler<T>(T parameter);
    public delegate IEnumerator<ITask> IteratorHandler();
    public delegate IEnumerator<ITask> IteratorHandler<T>(T parameter);
    public delegate IEnumerator<ITask> IteratorHandler<T0, T1>(T0 parameter0, T1 parameter1);
    public delegate IEnumerator<ITask> IteratorHandler<T0, T1, T2>(T0 parameter0, T1 parameter1, T2 parameter2);

    /// <summary>Something that can be activated: a receiver, a choice or an interleave.</summary>
    public interface ITask { }

    internal interface IActivatable
    {
        /// <summary>Starts listening; calls continuation once the task has run (receivers and choices).</summary>
        void Activate(Action continuation);
    }

    public interface IPort
    {
        void PostUnknownType(object item);
        bool TryPostUnknownType(object item);
    }

    internal interface IPortReceive
    {
        Type ItemType { get; }
        void Attach(ReceiverTask receiver);
        void Detach(ReceiverTask receiver);
        /// <summary>A receiver whose handler runs at once on the posting thread.</summary>
        ReceiverTask InlineReceiver(bool persist, Action<object> handler);
    }

    /// <summary>Runs work on the thread pool and drives iterators.</summary>
    internal static class Dispatch
    {
        public static void Run(Action action)
        {
            ThreadPool.QueueUserWorkItem(delegate { Safe(action); });
        }

        public static void Safe(Action action)
        {
            try { action(); }
            catch (Exception e) { Report(e); }
        }

        public static void Report(Exception e)
        {
            Console.Error.WriteLine("*** Unhandled exception in a handler: " + e);
        }

        /// <summary>Steps the iterator until it yields a task, which resumes it after it ran.</summary>
        public static void RunIterator(IEnumerator<ITask> iterator, Action done)
        {
            while (true)
            {
                bool more;
                try { more = iterator.MoveNext(); }
                catch (Exception e) { Report(e); more = false; }
                if (!more)
                {
                    if (done != null) done();
                    return;
                }
                IActivatable task = iterator.Current as IActivatable;
                // A yielded task that cannot be activated is skipped here, and the iterator moves
                // on at once. The CCR instead activates each task the iterator yields and resumes
                // the iterator only after that task has run.
                if (task == null) continue;
                task.Activate(delegate { RunIterator(iterator, done); });
                return;
            }
        }
    }

    public class EmptyValue
    {
        public static readonly EmptyValue SharedInstance = new EmptyValue();
    }

    public class SuccessResult
    {
        public static readonly SuccessResult Instance = new SuccessResult();
    }

    public class SuccessFailurePort : PortSet<SuccessResult, Exception>
    {
    }

    public class Tuple<T0, T1>
    {
        public Tuple() { }
        public Tuple(T0 item0, T1 item1) { Item0 = item0; Item1 = item1; }
        public T0 Item0 { get; set; }
        public T1 Item1 { get; set; }
    }

    public class Port<T> : IPort, IPortReceive
    {
        readonly object _sync = new object();
        readonly Queue<T> _items = new Queue<T>();
        readonly List<ReceiverTask> _receivers = new List<ReceiverTask>();

        Type IPortReceive.ItemType { get { return typeof(T); } }

        public void Post(T item)
        {
            ReceiverTask receiver = null;
            lock (_sync)
            {
                receiver = Claim();
                if (receiver == null) _items.Enqueue(item);
            }
            if (receiver != null) receiver.Deliver(item);
        }

        // The project's own receivers come first; the service's default handlers take what they leave.
        ReceiverTask Claim()
        {
            for (int pass = 0; pass < 2; pass++)
            {
                foreach (ReceiverTask r in _receivers)
                {
                    if (r.IsDefault != (pass == 1)) continue;
                    if (r.TryClaim())
                    {
                        if (!r.Persist) _receivers.Remove(r);
                        return r;
                    }
                }
            }
            return null;
        }

        void IPortReceive.Attach(ReceiverTask receiver)
        {
            List<T> taken = new List<T>();
            lock (_sync)
            {
                while (_items.Count > 0 && receiver.TryClaim())
                {
                    taken.Add(_items.Dequeue());
                    if (!receiver.Persist) break;
                }
                if (receiver.Alive && (receiver.Persist || taken.Count == 0)) _receivers.Add(receiver);
            }
            foreach (T item in taken) receiver.Deliver(item);
        }

        void IPortReceive.Detach(ReceiverTask receiver)
        {
            lock (_sync) _receivers.Remove(receiver);
        }

        ReceiverTask IPortReceive.InlineReceiver(bool persist, Action<object> handler)
        {
            return new Receiver<T>(persist, this, delegate(T item) { handler(item); return null; }) { Inline = true };
        }

        public int ItemCount { get { lock (_sync) return _items.Count; } }

        public void Clear() { lock (_sync) _items.Clear(); }

        public T Test()
        {
            T item;
            Test(out item);
            return item;
        }

        public bool Test(out T item)
        {
            lock (_sync)
            {
                if (_items.Count > 0) { item = _items.Dequeue(); return true; }
            }
            item = default(T);
            return false;
        }

        public void PostUnknownType(object item) { Post((T)item); }

        public bool TryPostUnknownType(object item)
        {
            if (!(item is T)) return false;
            Post((T)item);
            return true;
        }
    }

    public abstract class ReceiverTask : ITask, IActivatable
    {
        internal enum Kind { None, Teardown, Exclusive, Concurrent }

        internal IPortReceive Port;
        internal bool Persist;
        internal bool IsDefault;
        internal Interleave Arbiter;
        internal Kind Group;
        internal Choice Choice;
        internal Action Continuation;
        internal bool Inline;
        int _fired;

        internal bool Alive
        {
            get
            {
                if (Choice != null) return !Choice.HasFired;
                if (Arbiter != null && Arbiter.Retired) return false;
                return Persist || _fired == 0;
            }
        }

        internal bool TryClaim()
        {
            if (Choice != null) return Choice.TryFire(this);
            if (Arbiter != null && Arbiter.Retired) return false;
            return Persist || Interlocked.CompareExchange(ref _fired, 1, 0) == 0;
        }

        internal abstract IEnumerator<ITask> Invoke(object item);

        internal void Deliver(object item)
        {
            if (Arbiter != null) Arbiter.Submit(this, item);
            else if (Inline) Dispatch.Safe(delegate { Execute(item, null); });
            else Dispatch.Run(delegate { Execute(item, null); });
        }

        /// <summary>Runs the handler (an iterator to its end), then done, then the continuation.</summary>
        internal void Execute(object item, Action done)
        {
            Action after = delegate
            {
                if (done != null) done();
                Action next = Choice != null ? Choice.Continuation : Continuation;
                if (next != null) next();
            };
            IEnumerator<ITask> iterator = null;
            try { iterator = Invoke(item); }
            catch (Exception e) { Dispatch.Report(e); }
            if (iterator != null) Dispatch.RunIterator(iterator, after);
            else after();
        }

        void IActivatable.Activate(Action continuation)
        {
            Continuation = continuation;
            Port.Attach(this);
        }
    }

    public class Receiver<T> : ReceiverTask
    {
        readonly Func<T, IEnumerator<ITask>> _handler;

        internal Receiver(bool persist, Port<T> port, Func<T, IEnumerator<ITask>> handler)
        {
            Persist = persist;
            Port = port;
            _handler = handler;
        }

        internal override IEnumerator<ITask> Invoke(object item) { return _handler((T)item); }
    }

    /// <summary>Runs exactly one of its branches: the first whose port has a message.</summary>
    public class Choice : ITask, IActivatable
    {
        readonly ReceiverTask[] _branches;
        int _fired;
        internal Action Continuation;

        internal Choice(params ReceiverTask[] branches)
        {
            _branches = branches;
            foreach (ReceiverTask r in branches) { r.Choice = this; r.Persist = false; }
        }

        internal bool HasFired { get { return _fired != 0; } }

        internal bool TryFire(ReceiverTask winner)
        {
            if (Interlocked.CompareExchange(ref _fired, 1, 0) != 0) return false;
            foreach (ReceiverTask r in _branches)
                if (r != winner) r.Port.Detach(r);
            return true;
        }

        void IActivatable.Activate(Action continuation)
        {
            Continuation = continuation;
            foreach (ReceiverTask r in _branches)
            {
                if (HasFired) break;
                r.Port.Attach(r);
            }
        }

        /// <summary>A choice that waits for either port of the set and leaves the message where it is.</summary>
        internal static Choice Waiting<T0, T1>(PortSet<T0, T1> portSet)
        {
            return new Choice(
                new Receiver<T0>(false, portSet.P0, delegate(T0 item) { portSet.P0.Post(item); return null; }),
                new Receiver<T1>(false, portSet.P1, delegate(T1 item) { portSet.P1.Post(item); return null; }));
        }
    }

    public class TeardownReceiverGroup
    {
        internal readonly ReceiverTask[] Receivers;
        public TeardownReceiverGroup(params ReceiverTask[] receivers) { Receivers = receivers; }
    }

    public class ExclusiveReceiverGroup
    {
        internal readonly ReceiverTask[] Receivers;
        public ExclusiveReceiverGroup(params ReceiverTask[] receivers) { Receivers = receivers; }
    }

    public class ConcurrentReceiverGroup
    {
        internal readonly ReceiverTask[] Receivers;
        public ConcurrentReceiverGroup(params ReceiverTask[] receivers) { Receivers = receivers; }
    }

    /// <summary>
    /// Arbitrates its receivers: exclusive handlers run alone (an iterator until it ends),
    /// concurrent ones together, and a teardown handler runs alone and then retires the interleave.
    /// </summary>
    public class Interleave : ITask, IActivatable
    {
        readonly object _sync = new object();
        readonly List<ReceiverTask> _receivers = new List<ReceiverTask>();
        readonly Queue<KeyValuePair<ReceiverTask, object>> _pendingExclusive = new Queue<KeyValuePair<ReceiverTask, object>>();
        readonly Queue<KeyValuePair<ReceiverTask, object>> _pendingConcurrent = new Queue<KeyValuePair<ReceiverTask, object>>();
        int _concurrentRunning;
        bool _exclusiveRunning;
        bool _active;
        internal volatile bool Retired;

        public Interleave(TeardownReceiverGroup teardown, ExclusiveReceiverGroup exclusive, ConcurrentReceiverGroup concurrent)
        {
            Add(teardown.Receivers, ReceiverTask.Kind.Teardown);
            Add(exclusive.Receivers, ReceiverTask.Kind.Exclusive);
            Add(concurrent.Receivers, ReceiverTask.Kind.Concurrent);
        }

        void Add(IEnumerable<ReceiverTask> receivers, ReceiverTask.Kind kind)
        {
            foreach (ReceiverTask r in receivers)
            {
                r.Arbiter = this;
                r.Group = kind;
                _receivers.Add(r);
            }
        }

        internal void Add(ReceiverTask receiver, ReceiverTask.Kind kind)
        {
            bool active;
            lock (_sync)
            {
                Add(new ReceiverTask[] { receiver }, kind);
                active = _active;
            }
            if (active) receiver.Port.Attach(receiver);
        }

        internal IEnumerable<ReceiverTask> Receivers { get { lock (_sync) return _receivers.ToArray(); } }

        public void CombineWith(Interleave other)
        {
            foreach (ReceiverTask r in other.Receivers) Add(r, r.Group);
        }

        void IActivatable.Activate(Action continuation)
        {
            ReceiverTask[] receivers;
            lock (_sync)
            {
                _active = true;
                receivers = _receivers.ToArray();
            }
            foreach (ReceiverTask r in receivers) r.Port.Attach(r);
        }

        internal void Retire()
        {
            ReceiverTask[] receivers;
            lock (_sync)
            {
                Retired = true;
                _pendingConcurrent.Clear();
                _pendingExclusive.Clear();
                receivers = _receivers.ToArray();
            }
            foreach (ReceiverTask r in receivers) r.Port.Detach(r);
        }

        internal void Submit(ReceiverTask receiver, object item)
        {
            KeyValuePair<ReceiverTask, object> work = new KeyValuePair<ReceiverTask, object>(receiver, item);
            lock (_sync)
            {
                if (Retired) return;
                if (receiver.Group == ReceiverTask.Kind.Concurrent)
                {
                    if (_exclusiveRunning || _pendingExclusive.Count > 0) { _pendingConcurrent.Enqueue(work); return; }
                    _concurrentRunning++;
                }
                else
                {
                    if (_exclusiveRunning || _concurrentRunning > 0) { _pendingExclusive.Enqueue(work); return; }
                    _exclusiveRunning = true;
                }
            }
            Start(work);
        }

        void Start(KeyValuePair<ReceiverTask, object> work)
        {
            Dispatch.Run(delegate { work.Key.Execute(work.Value, delegate { Done(work.Key); }); });
        }

        void Done(ReceiverTask receiver)
        {
            List<KeyValuePair<ReceiverTask, object>> next = new List<KeyValuePair<ReceiverTask, object>>();
            lock (_sync)
            {
                if (receiver.Group == ReceiverTask.Kind.Concurrent) _concurrentRunning--;
                else _exclusiveRunning = false;
                if (receiver.Group == ReceiverTask.Kind.Teardown)
                {
                    Retired = true;
                }
                else if (!Retired)
                {
                    if (_concurrentRunning == 0 && !_exclusiveRunning && _pendingExclusive.Count > 0)
                    {
                        _exclusiveRunning = true;
                        next.Add(_pendingExclusive.Dequeue());
                    }
                    else if (!_exclusiveRunning && _pendingExclusive.Count == 0)
                    {
                        while (_pendingConcurrent.Count > 0)
                        {
                            _concurrentRunning++;
                            next.Add(_pendingConcurrent.Dequeue());
                        }
                    }
                }
            }
            if (Retired) Retire();
            foreach (KeyValuePair<ReceiverTask, object> work in next) Start(work);
        }
    }

    public static class Arbiter
    {
        public static Receiver<T> Receive<T>(bool persist, Port<T> port, Handler<T> handler)
        {
            return new Receiver<T>(persist, port, delegate(T item) { handler(item); return null; });
        }

        public static Receiver<T> ReceiveWithIterator<T>(bool persist, Port<T> port, IteratorHandler<T> handler)
        {
            return new Receiver<T>(persist, port, delegate(T item) { return handler(item); });
        }

        public static Choice Choice<T0, T1>(PortSet<T0, T1> resultPort, Handler<T0> handler0, Handler<T1> handler1)
        {
            return new Choice(Receive(false, resultPort.P0, handler0), Receive(false, resultPort.P1, handler1));
        }

        public static Interleave Interleave(TeardownReceiverGroup teardown, ExclusiveReceiverGroup exclusive, ConcurrentReceiverGroup concurrent)
        {
            return new Interleave(teardown, exclusive, concurrent);
        }

        /// <summary>
        /// Takes a single task and no dispatcher queue. The public CCR Arbiter.Activate takes a
        /// DispatcherQueue plus any number of tasks, and it schedules them on that queue's
        /// dispatcher.
        /// </summary>
        internal static void Activate(ITask task)
        {
            IActivatable activatable = task as IActivatable;
            if (activatable != null) activatable.Activate(null);
        }
    }
}
