using AxJVDTLabLib;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms controls are made on one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OddsComp.Tests
{
    /// <summary>
    /// The sample race in stubs/jvdata, served by the JV-Link stand-in as the program's start does.
    /// </summary>
    static class Sample
    {
        public static readonly string Key = "2026121306050811";

        static Sample()
        {
            Environment.SetEnvironmentVariable("JVLINK_DATA", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "jvdata"));
        }

        public static Race Race(string key)
        {
            AxJVLink jvlink = new AxJVLink();
            jvlink.JVInit("UNKNOWN");
            return new Race(jvlink, key);
        }

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}
