/*
 * Logging overloads that the service classes call at each failure point, taking an exception, a
 * message or a method name alone.
 */
using System;

namespace AlvaDex
{
    public class Logger
    {
        public static void Log(string method, Exception ex)
        {
        }

        public static void Log(string method, string ex)
        {
        }

        public static void Log(string method)
        {
        }
    }
}
