using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Services.BackgroundProcess.Contract;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Contracts
{
    public class JobDelegateTests
    {
        public static string Describe(int count, DateTime date, string text)
        {
            return count + "|" + date.ToString("yyyy-MM-dd") + "|" + text;
        }

        [Fact]
        public void StoredDelegateResolvesAndCallsItsMethodByName()
        {
            var call = new JobDelegate(typeof(JobDelegateTests).AssemblyQualifiedName, "Describe",
                                       3, new DateTime(2024, 2, 29), "Befund");

            // Each parameter keeps a type name that resolves on its own and an XML form of its value.
            Type[] types = call.ParameterTypes.Select(n => Type.GetType(n, true)).ToArray();
            Assert.Equal(new[] { typeof(int), typeof(DateTime), typeof(string) }, types);
            object[] args = call.Parameters
                .Select((xml, i) => new XmlSerializer(types[i]).Deserialize(new StringReader(xml)))
                .ToArray();

            MethodInfo method = Type.GetType(call.Class, true).GetMethod(call.Method, types);
            Assert.Equal("3|2024-02-29|Befund", method.Invoke(null, args));

            // A call without parameters stores none.
            Assert.Null(new JobDelegate(call.Class, call.Method, null).Parameters);
        }
    }
}
