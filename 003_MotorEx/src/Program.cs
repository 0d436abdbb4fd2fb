/*
 * Sets logging to the console, then hands FormBoot and MotorEx.xml to boot.
 */
using System;
using Floware.Logging;
using Jaldavia;

namespace MotorEx
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            LogUtils.Configure();
            LogUtils.AddAppender(LogUtils.CreateConsoleAppender());
            typeof(FormBoot).boot("MotorEx.xml");
        }
    }
}
