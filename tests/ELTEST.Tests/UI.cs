/*
 * Reflection helpers that read and write the window's private fields and properties and call its
 * handlers by name, plus a wait that pumps the message loop. Test parallelization is switched off
 * for the whole assembly because the tests share port names, files, the current directory and
 * static state.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ELTEST.Tests
{
    /// <summary>
    /// Reaches the window's private controls and handlers by name, as the designer wires them.
    /// </summary>
    static class UI
    {
        /// <summary>
        /// Non-public and static members are included so private designer fields, handlers and
        /// statics are found.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name)
        {
            // Passing a Type reaches static members, which are then read with a null target.
            Type t = o as Type ?? o.GetType();
            // Walks up the base types because GetField does not return private members declared on
            // a base class.
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return (T)f.GetValue(o is Type ? null : o);
                PropertyInfo p = t.GetProperty(name, All);
                if (p != null) return (T)p.GetValue(o is Type ? null : o);
            }
            throw new MissingMemberException(name);
        }

        public static void Set(object o, string name, object value)
        {
            Type t = o as Type ?? o.GetType();
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                // Set writes fields only, never properties.
                if (f != null) { f.SetValue(o is Type ? null : o, value); return; }
            }
            throw new MissingMemberException(name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            Type t = o as Type ?? o.GetType();
            for (; t != null; t = t.BaseType)
            {
                // Matches by name and parameter count only, and the first match wins. A handler's
                // own exception comes back wrapped in TargetInvocationException.
                foreach (MethodInfo m in t.GetMethods(All))
                    if (m.Name == name && m.GetParameters().Length == args.Length)
                        return m.Invoke(o is Type ? null : o, args);
            }
            throw new MissingMethodException(name);
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> until, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                // DoEvents runs queued messages and timer ticks on the test thread, which the
                // windows need while a test waits.
                Application.DoEvents();
                if (until()) return true;
                Thread.Sleep(20);
            }
            // One last check after the deadline, so a condition that came true during the final
            // sleep still counts.
            return until();
        }
    }
}
