/*
 * Null-checked invoke helpers for Action delegates with zero, one or two arguments, so delegates
 * with no subscribers can be called without a separate null test.
 */
using System;

namespace Utility
{
    public static class ActionExtensions
    {
        public static void InvokeSafe(this Action action)
        {
            // The delegate is held in the parameter, so an unsubscribe elsewhere cannot null it
            // between the test and the call.
            if (action != null)
                action();
        }

        public static void InvokeSafe<T>(this Action<T> action, T param1)
        {
            if (action != null)
                action(param1);
        }

        public static void InvokeSafe<T1, T2>(this Action<T1, T2> action, T1 param1, T2 param2)
        {
            if (action != null)
                action(param1, param2);
        }
    }
}
