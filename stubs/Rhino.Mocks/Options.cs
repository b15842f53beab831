// Replacement for Rhino Mocks (outside test library): Expect, LastCall, SetupResult and the event raiser, written from the tests' calls.
using System;
using Rhino.Mocks.Interfaces;

namespace Rhino.Mocks.Interfaces
{
    public interface IEventRaiser
    {
        void Raise(params object[] args);
    }
}

namespace Rhino.Mocks
{
    /// <summary>
    /// The library's IMethodOptions also offers repeat counts, constraints and callbacks, but this
    /// stub has only Return, Throw, IgnoreArguments and GetEventRaiser.
    /// </summary>
    public interface IMethodOptions<T>
    {
        IMethodOptions<T> Return(T value);
        IMethodOptions<T> Throw(Exception error);
        IMethodOptions<T> IgnoreArguments();
        IEventRaiser GetEventRaiser();
    }

    internal class MethodOptions<T> : IMethodOptions<T>
    {
        private readonly Expectation expectation;

        public MethodOptions(Expectation expectation)
        {
            if (expectation == null)
            {
                throw new InvalidOperationException("No call on a mock was recorded (is the member virtual?)");
            }
            this.expectation = expectation;
        }

        public IMethodOptions<T> Return(T value)
        {
            expectation.HasReturn = true;
            expectation.ReturnValue = value;
            return this;
        }

        public IMethodOptions<T> Throw(Exception error)
        {
            expectation.Error = error;
            return this;
        }

        public IMethodOptions<T> IgnoreArguments()
        {
            expectation.IgnoreArguments = true;
            return this;
        }

        public IEventRaiser GetEventRaiser()
        {
            return expectation;
        }
    }

    public static class Expect
    {
        public static IMethodOptions<T> Call<T>(T ignored)
        {
            IMethodOptions<T> options = new MethodOptions<T>(MockRepository.LastRecorded);
            MockRepository.LastRecorded = null;
            return options;
        }
    }

    public static class SetupResult
    {
        public static IMethodOptions<T> For<T>(T ignored)
        {
            Expectation recorded = MockRepository.LastRecorded;
            IMethodOptions<T> options = Expect.Call(ignored);
            recorded.AnyTimes = true;
            return options;
        }
    }

    /// <summary>
    /// The library's LastCall also has Return, Repeat and more, but this stub has only Throw and
    /// IgnoreArguments.
    /// </summary>
    public static class LastCall
    {
        public static IMethodOptions<object> Throw(Exception error)
        {
            return Last().Throw(error);
        }

        public static IMethodOptions<object> IgnoreArguments()
        {
            return Last().IgnoreArguments();
        }

        private static IMethodOptions<object> Last()
        {
            return new MethodOptions<object>(MockRepository.LastRecorded);
        }
    }
}
