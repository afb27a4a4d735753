using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Access;
using StandIns;

namespace AccessExample
{
    /// <summary>
    /// Handles a form's Load and BeforeUpdate events through the interop library, on the stand-in form.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var form = new AccessForm();
            // The runtime makes this provider for a COM object cast to _FormEvents_Event.
            var provider = ((ComEventInterfaceAttribute)typeof(_FormEvents_Event)
                .GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0]).EventProvider;
            var events = (_FormEvents_Event)Activator.CreateInstance(provider, form);

            _FormEvents_LoadEventHandler onLoad = () => Console.WriteLine("Load handled");
            _FormEvents_BeforeUpdateEventHandler onBeforeUpdate = (ref short cancel) =>
            {
                Console.WriteLine("BeforeUpdate handled, Cancel was " + cancel);
                cancel = -1;
            };
            events.Load += onLoad;
            events.BeforeUpdate += onBeforeUpdate;

            form.Fire("Load");
            Console.WriteLine("The form got back Cancel = " + form.Fire("BeforeUpdate", (short)0)[0]);

            events.Load -= onLoad;
            form.Fire("Load");
            Console.WriteLine("After removing the Load handler, " + form.Cookies.Count + " sink is advised");
        }
    }
}
