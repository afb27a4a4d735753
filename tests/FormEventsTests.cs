using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Access;
using StandIns;
using Xunit;

namespace Backend.Tests
{
    public class FormEventsTests
    {
        private readonly AccessForm _form = new AccessForm();

        /// <summary>The provider the runtime makes for a COM object cast to _FormEvents_Event.</summary>
        private static _FormEvents_Event Events(object form)
        {
            // ComEventInterfaceAttribute on the event interface names the provider type, whose
            // constructor takes the object whose connection points it will use: here the form
            // itself or a wrapper around it.
            var attribute = (ComEventInterfaceAttribute)typeof(_FormEvents_Event)
                .GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
            return (_FormEvents_Event)Activator.CreateInstance(attribute.EventProvider, form);
        }

        [Fact]
        public void FiredEventReachesOnlyItsOwnHandlersAndHandsBackByRefValues()
        {
            var events = Events(_form);
            int loads = 0;
            events.Load += () => loads++;
            events.BeforeUpdate += (ref short cancel) => cancel = -1;
            events.MouseDown += (ref short button, ref short shift, ref float x, ref float y) => { x += 1; y = 7; };

            // Three handlers on three different events give three cookies, so each add advises a
            // sink of its own.
            Assert.Equal(3, _form.Cookies.Count);
            Assert.Equal(new object[] { (short)-1 }, _form.Fire("BeforeUpdate", (short)0));
            Assert.Equal(0, loads);
            // MouseDown's handler moved x from 2 to 3 and set y to 7, while button and shift come
            // back as they were passed.
            Assert.Equal(new object[] { (short)1, (short)0, 3f, 7f }, _form.Fire("MouseDown", (short)1, (short)0, 2f, 0f));
            _form.Fire("Load");
            Assert.Equal(1, loads);
        }

        [Fact]
        public void RemoveUnadvisesOnlyTheFirstMatchingSink()
        {
            var events = Events(_form);
            int clicks = 0;
            _FormEvents_ClickEventHandler onClick = () => clicks++;
            events.Click += onClick;
            events.Click += onClick;
            var cookies = _form.Cookies;
            // Adding the same delegate twice connects two sinks with distinct cookies.
            Assert.NotEqual(cookies[0], cookies[1]);

            events.Click -= onClick;
            // One removal drops only the first of the two sinks, so one Click handler stays and a
            // fire counts once.
            Assert.Equal(new[] { cookies[1] }, _form.Cookies);
            _form.Fire("Click");
            Assert.Equal(1, clicks);

            events.Timer += () => { };
            // A new lambda is a different delegate, so neither this removal nor the Load one finds
            // a matching sink; the remaining Click cookie and the new Timer cookie make the two.
            events.Click -= () => clicks++;
            events.Load -= () => { };
            Assert.Equal(2, _form.Cookies.Count);
        }

        [Fact]
        public void FailedConnectionPointLookupLeavesNothingConnectedAndTheNextAddTriesAgain()
        {
            var container = new RefusingOnce(_form);
            var events = Events(container);

            // The failed lookup surfaces from the add itself, and no cookie is left on the form.
            Assert.Throws<COMException>(() => events.Load += () => { });
            Assert.Empty(_form.Cookies);
            events.Current += () => { };
            // Two lookups: the failure wasn't remembered, so the next add asked the container
            // again and then connected.
            Assert.Equal(2, container.Lookups);
            Assert.Single(_form.Cookies);
        }

        [Fact]
        public void DisposeUnadvisesEverySink()
        {
            var events = Events(_form);
            ((IDisposable)events).Dispose();
            events.Load += () => { };
            events.Close += () => { };

            // The release of the connection point needs a real COM object; the stand-in is none.
            Assert.Throws<ArgumentException>(() => ((IDisposable)events).Dispose());
            // Both sinks were unadvised before the release threw, so the form keeps no cookie.
            Assert.Empty(_form.Cookies);
        }

        /// <summary>
        /// A container whose first FindConnectionPoint throws a COMException and whose later calls
        /// pass through to the wrapped form; Lookups counts every call, the failed one included.
        /// </summary>
        private class RefusingOnce : IConnectionPointContainer
        {
            private readonly AccessForm _form;

            public RefusingOnce(AccessForm form)
            {
                _form = form;
            }

            public int Lookups { get; private set; }

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
            {
                if (++Lookups == 1)
                {
                    throw new COMException("busy");
                }
                _form.FindConnectionPoint(ref riid, out ppCP);
            }

            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
            {
                throw new NotImplementedException();
            }
        }
    }
}
