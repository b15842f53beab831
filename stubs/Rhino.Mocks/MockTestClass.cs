// Replacement for X-Rite's MockTestClass test helper (outside code): small working version written from the tests' calls.
using System;
using NUnit.Framework;
using Rhino.Mocks;

namespace XRite.Utility.Rhino
{
    public abstract class MockTestClass
    {
        private Action constructor;

        protected MockRepository Mocks { get; private set; }

        [SetUp]
        public void SetUp()
        {
            Mocks = new MockRepository();
            constructor = null;
            SetupImpl();
        }

        protected abstract void SetupImpl();

        protected void StoreConstructor(Action create)
        {
            constructor = create;
        }

        protected void ReplayAndVerify(Action test)
        {
            Mocks.ReplayAll();
            if (constructor != null)
            {
                constructor();
            }
            test();
            Mocks.VerifyAll();
        }
    }
}
