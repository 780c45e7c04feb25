using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace ElreNex.Tests
{
    public class FirewallTests
    {
        // J3: the program's name and path reach the firewall's authorized applications, once
        [Fact]
        public void The_program_is_authorized_once()
        {
            string path = Path.Combine(Join.ProgramFolder, Guid.NewGuid() + ".exe");
            TextWriter console = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                new FireWallManagement().AddApplicationFirewallException("PELVETO Mod Helper v0.0.2.4", path);
                new FireWallManagement().AddApplicationFirewallException("PELVETO Mod Helper v0.0.2.4", path);
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Single(Regex.Matches(printed.ToString(), "authorized \"PELVETO Mod Helper v0.0.2.4\" " + Regex.Escape(path)).Cast<Match>());
        }
    }
}
