using System.IO;
using System.Xml;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Tools
{
    public class ConfigMergerTests
    {
        [Fact]
        public void MergesMasterAndCustomerConfigByRules()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string master = Path.Combine(dir, "master.config"), customer = Path.Combine(dir, "customer.config");
            string rules = Path.Combine(dir, "rules.xml"), output = Path.Combine(dir, "out.config");
            File.WriteAllText(master, "<configuration><appSettings><add key='server' value='master'/><add key='port' value='7810'/></appSettings></configuration>");
            File.WriteAllText(customer, "<configuration><appSettings><add key='server' value='praxis'/><add key='port' value='9999'/></appSettings></configuration>");
            File.WriteAllText(rules, "<MergeRules><Rule Id='1' Target='Customer'><![CDATA[/configuration/appSettings/add[@key='server']]]></Rule>"
                + "<Rule Id='2' Target='DORREZO'><![CDATA[/configuration/appSettings/add[@key='port']]]></Rule></MergeRules>");

            int code = ProgramRunner.Run(typeof(ConfigMerger.MergeManager).Assembly, master, customer, output, rules);

            Assert.Equal(0, code);
            var merged = new XmlDocument();
            merged.Load(output);
            Assert.Equal("praxis", merged.SelectSingleNode("/configuration/appSettings/add[@key='server']/@value").Value);
            Assert.Equal("7810", merged.SelectSingleNode("/configuration/appSettings/add[@key='port']/@value").Value);
            Assert.Equal(1, ProgramRunner.Run(typeof(ConfigMerger.MergeManager).Assembly, master, customer));
        }

        [Fact]
        public void AttributeRulesTakeTheValueFromTheirSide()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string master = Path.Combine(dir, "master.config"), customer = Path.Combine(dir, "customer.config");
            string rules = Path.Combine(dir, "rules.xml"), output = Path.Combine(dir, "out.config");
            File.WriteAllText(master, "<configuration><appSettings><add key='server' value='master'/><add key='port' value='7810' timeout='30'/></appSettings></configuration>");
            File.WriteAllText(customer, "<configuration><appSettings><add key='server' value='praxis'/><add key='port' value='9999' timeout='60'/></appSettings></configuration>");
            File.WriteAllText(rules, "<MergeRules><Rule Id='1' Target='Customer'><![CDATA[/configuration/appSettings/add[@key='server']/@value]]></Rule>"
                + "<Rule Id='2' Target='Customer'><![CDATA[/configuration/appSettings/add[@key='port']]]></Rule>"
                + "<Rule Id='3' Target='DORREZO'><![CDATA[/configuration/appSettings/add[@key='port']/@value]]></Rule></MergeRules>");

            Assert.Equal(0, ProgramRunner.Run(typeof(ConfigMerger.MergeManager).Assembly, master, customer, output, rules));
            var merged = new XmlDocument();
            merged.Load(output);
            Assert.Equal("praxis", merged.SelectSingleNode("/configuration/appSettings/add[@key='server']/@value").Value);
            Assert.Equal("7810", merged.SelectSingleNode("/configuration/appSettings/add[@key='port']/@value").Value);
            Assert.Equal("60", merged.SelectSingleNode("/configuration/appSettings/add[@key='port']/@timeout").Value);
        }
    }
}
