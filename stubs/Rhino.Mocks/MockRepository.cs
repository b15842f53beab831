// Replacement for Rhino Mocks (outside test library): small record/replay mock library on Castle DynamicProxy, written from the tests' calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Castle.DynamicProxy;
using Rhino.Mocks.Interfaces;

namespace Rhino.Mocks
{
    public class ExpectationViolationException : Exception
    {
        public ExpectationViolationException(string message) : base(message)
        {
        }
    }

    public class MockRepository
    {
        private static readonly ProxyGenerator Generator = new ProxyGenerator();
        internal static Expectation LastRecorded;
        internal readonly List<Expectation> Expectations = new List<Expectation>();
        internal bool Replaying;
        internal string Violation;

        public T CreateMock<T>(params object[] constructorArguments)
        {
            Mock mock = new Mock(this);
            object proxy = typeof(T).IsInterface
                ? Generator.CreateInterfaceProxyWithoutTarget(typeof(T), mock)
                : Generator.CreateClassProxy(typeof(T), constructorArguments, mock);
            mock.Ready = true;
            LastRecorded = null;
            return (T)proxy;
        }

        public void ReplayAll()
        {
            Replaying = true;
            LastRecorded = null;
        }

        public void VerifyAll()
        {
            if (Violation != null)
            {
                throw new ExpectationViolationException(Violation);
            }
            string missing = string.Join("\n", Expectations.Where(e => !e.AnyTimes && e.Calls == 0).Select(e => e.ToString()));
            if (missing.Length > 0)
            {
                // Rhino Mocks reports each unmet expectation with its expected and actual call
                // counts, while this message only lists the calls that were never made.
                throw new ExpectationViolationException("Expected calls not made:\n" + missing);
            }
        }
    }

    internal class Mock : IInterceptor
    {
        private readonly MockRepository repository;
        private readonly Dictionary<string, Delegate> handlers = new Dictionary<string, Delegate>();
        internal bool Ready;

        public Mock(MockRepository repository)
        {
            this.repository = repository;
        }

        public void Intercept(IInvocation invocation)
        {
            MethodInfo method = invocation.Method;
            object[] args = invocation.Arguments;
            Type type = method.ReturnType;
            invocation.ReturnValue = type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            bool objectMethod = method.GetBaseDefinition().DeclaringType == typeof(object);
            if (objectMethod && method.Name == "Equals")
            {
                invocation.ReturnValue = ReferenceEquals(invocation.Proxy, args[0]);
                return;
            }
            if (objectMethod && method.Name == "GetHashCode")
            {
                invocation.ReturnValue = RuntimeHelpers.GetHashCode(invocation.Proxy);
                return;
            }
            if (!Ready || objectMethod)
            {
                if (!method.IsAbstract)
                {
                    invocation.Proceed();
                }
                return;
            }
            if (!repository.Replaying)
            {
                Expectation recorded = new Expectation(this, method, args);
                repository.Expectations.Add(recorded);
                MockRepository.LastRecorded = recorded;
                return;
            }
            Expectation expected = repository.Expectations.Where(e => e.Matches(this, method, args)).OrderBy(e => e.AnyTimes).FirstOrDefault();
            if (expected == null)
            {
                string call = new Expectation(this, method, args).ToString();
                repository.Violation = repository.Violation ?? "Unexpected call: " + call;
                // Rhino Mocks also throws ExpectationViolationException on an unexpected call to a
                // strict mock, but its message gives the call with its expected and actual call
                // counts rather than this "Unexpected call:" text.
                throw new ExpectationViolationException("Unexpected call: " + call);
            }
            expected.Calls++;
            if (expected.Error != null)
            {
                throw expected.Error;
            }
            // A matched expectation that set no return value gives the return type's default here
            // (null, or zero for a value type, as set at the start of this method), while Rhino
            // Mocks rejects a non-void expectation left without a return value or an exception.
            if (expected.HasReturn)
            {
                invocation.ReturnValue = expected.ReturnValue;
            }
            if (method.IsSpecialName && (method.Name.StartsWith("add_") || method.Name.StartsWith("remove_")))
            {
                string name = method.Name.Substring(method.Name.IndexOf('_') + 1);
                Delegate current;
                handlers.TryGetValue(name, out current);
                handlers[name] = method.Name.StartsWith("add_") ? Delegate.Combine(current, (Delegate)args[0]) : Delegate.Remove(current, (Delegate)args[0]);
            }
        }

        internal void Raise(string eventName, object[] args)
        {
            Delegate handler;
            if (handlers.TryGetValue(eventName, out handler) && handler != null)
            {
                try
                {
                    handler.DynamicInvoke(args);
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }
    }

    internal class Expectation : IEventRaiser
    {
        internal readonly Mock Mock;
        internal readonly MethodInfo Method;
        internal readonly object[] Arguments;
        internal bool IgnoreArguments;
        internal bool AnyTimes;
        internal bool HasReturn;
        internal object ReturnValue;
        internal Exception Error;
        internal int Calls;

        public Expectation(Mock mock, MethodInfo method, object[] arguments)
        {
            Mock = mock;
            Method = method;
            Arguments = arguments;
        }

        public bool Matches(Mock mock, MethodInfo method, object[] arguments)
        {
            return mock == Mock && method == Method && (AnyTimes || Calls == 0)
                && (IgnoreArguments || Arguments.SequenceEqual(arguments));
        }

        public void Raise(params object[] args)
        {
            Mock.Raise(Method.Name.Substring(Method.Name.IndexOf('_') + 1), args);
        }

        public override string ToString()
        {
            return Method.DeclaringType.Name + "." + Method.Name + "(" + string.Join(", ", Arguments.Select(a => a ?? "null")) + ");";
        }
    }
}
