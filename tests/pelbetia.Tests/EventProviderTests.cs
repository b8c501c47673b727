/*
 * Checks the COM event provider for _DPrineDexEvents without a real COM server. FakeContainer
 * hands out a FakeConnectionPoint, which keeps every advised sink in a dictionary keyed by its
 * cookie. The test subscribes two handlers and calls each sink directly to show that the events
 * reach the handlers. It then removes one handler and disposes the provider, and checks after each
 * step how many sinks are still advised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using FennoTro;
using Xunit;

namespace pelbetia.Tests
{
    public class EventProviderTests
    {
        /// <summary>
        /// Cookies count up from 1. Advise fails on a duplicate cookie, and Unadvise with a cookie
        /// it does not know does nothing.
        /// </summary>
        class FakeConnectionPoint : IConnectionPoint
        {
            public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
            private int lastCookie;

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++lastCookie;
                Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                Sinks.Remove(dwCookie);
            }

            public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
        }

        class FakeContainer : IConnectionPointContainer
        {
            public readonly FakeConnectionPoint Point = new FakeConnectionPoint();
            /// <summary>
            /// Keeps the interface ID of the last FindConnectionPoint call, so the test can check
            /// which event interface the provider asked for.
            /// </summary>
            public Guid Asked;

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
            {
                Asked = riid;
                ppCP = Point;
            }

            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
        }

        [Fact]
        public void Subscriptions_advise_sinks_that_reach_their_handlers_and_unadvise_them_again()
        {
            FakeContainer container = new FakeContainer();
            _DPrineDexEvents_EventProvider provider = new _DPrineDexEvents_EventProvider(container);
            string gpsInfo = null;
            short arrivedWnd = 0;
            _DPrineDexEvents_DeviceGPSInfoEventHandler onGps = info => gpsInfo = info;
            provider.add_DeviceGPSInfo(onGps);
            provider.add_VideoArrived(wnd => arrivedWnd = wnd);

            // The provider must have asked for the connection point with this interface ID.
            Assert.Equal(new Guid("1193E196-1EDF-4F7E-B484-AE7F7977BFEF"), container.Asked);
            // The sinks are copied first, so calling a sink cannot change the dictionary while the
            // loop walks it.
            foreach (_DPrineDexEvents sink in container.Point.Sinks.Values.ToList())
            {
                sink.DeviceGPSInfo("25.2048,55.2708");
                sink.VideoArrived(3);
            }
            Assert.Equal("25.2048,55.2708", gpsInfo);
            Assert.Equal(3, arrivedWnd);

            // Removing the GPS handler unadvises only its own sink, which leaves the one for
            // VideoArrived.
            provider.remove_DeviceGPSInfo(onGps);
            Assert.Single(container.Point.Sinks);

            // Dispose unadvises the rest; releasing the connection point then needs a COM object.
            Assert.Throws<ArgumentException>(() => provider.Dispose());
            Assert.Empty(container.Point.Sinks);
        }
    }
}
