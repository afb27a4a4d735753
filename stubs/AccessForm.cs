// Stand-in for a Microsoft Access form, a COM object of the host program that is not rebuilt here.
// It offers the connection point of the form's event interface (_FormEvents) and fires an event on
// every advised sink by name, as Access does through IDispatch::Invoke, handing back by-ref values.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace StandIns
{
    public class AccessForm : IConnectionPointContainer, IConnectionPoint
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private static readonly Guid FormEventsId = new Guid("331FDCFB-CF31-11CD-8701-00AA003F0F07");
        private readonly Dictionary<int, object> _sinks = new Dictionary<int, object>();
        private int _lastCookie;

        /// <summary>The cookies of the sinks advised now, in the order they were advised.</summary>
        public IList<int> Cookies { get { return _sinks.Keys.ToList(); } }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != FormEventsId)
            {
                throw new COMException("The form has no connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++_lastCookie;
            _sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!_sinks.Remove(dwCookie))
            {
                throw new COMException("No sink is advised with cookie " + dwCookie, CONNECT_E_NOCONNECTION);
            }
        }

        /// <summary>
        /// Calls the named event on every advised sink with the arguments, in advise order, and
        /// returns the arguments as the last sink left them.
        /// </summary>
        public object[] Fire(string eventName, params object[] args)
        {
            foreach (var sink in _sinks.Values.ToList())
            {
                sink.GetType().InvokeMember(eventName, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, sink, args);
            }
            return args;
        }

        public void GetConnectionInterface(out Guid pIID) { pIID = FormEventsId; }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }

        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }
    }
}
