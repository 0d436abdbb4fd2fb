/*
 * Sets logging to the console, then hands ExampleBoot and Example.xml to boot.
 */
using System;
using Floware.Logging;
using Jaldavia;

namespace JaldaviaExample
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            LogUtils.Configure();
            LogUtils.AddAppender(LogUtils.CreateConsoleAppender());
            typeof(ExampleBoot).boot("Example.xml");
        }
    }
}
