using System;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
namespace NorreMex.Tests
{
    public class Probe
    {
        private readonly ITestOutputHelper o;
        public Probe(ITestOutputHelper o) { this.o = o; }
        [Fact]
        public void P()
        {
            o.WriteLine("StartupPath=" + Application.StartupPath);
            o.WriteLine("Base=" + AppDomain.CurrentDomain.BaseDirectory);
            o.WriteLine("Entry=" + System.Reflection.Assembly.GetEntryAssembly());
            o.WriteLine("Cwd=" + Environment.CurrentDirectory);
            o.WriteLine("Display=" + Environment.GetEnvironmentVariable("DISPLAY"));
        }
    }
}
