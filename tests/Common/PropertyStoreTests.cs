using System;
using System.Drawing;
using System.IO;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Common
{
    public class PropertyStoreTests
    {
        /// <summary>
        /// The file store (PropertySysStore with a file name, root "fis"), as PropertyServiceProvider
        /// registers it for AppProperties.xml.
        /// </summary>
        private static IPropertyStore OpenFileStore(string file)
        {
            Type storeType = typeof(PropertyServiceProvider).Assembly
                .GetType("Dorrezo.Evlerio.Services.PropertyService.Common.PropertySysStore", true);
            return (IPropertyStore)Activator.CreateInstance(storeType, System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, new object[] { file }, null);
        }

        [Fact]
        public void FileStoreSavesContainersToItsXmlFileAndLoadsThemBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "AppProperties-" + Guid.NewGuid() + ".xml");
            try
            {
                IPropertyStore store = OpenFileStore(file);
                string path = UncPathHelper.BuildFisUncPath("System/Server/");
                Assert.Equal("//fis/System/Server/", path);

                IPropertyContainer container = store.GetPropertyContainer(7, path, false);
                container.SetProperty("Address", "127.0.0.1");
                container.SetInt32("Port", 7810);
                container.SetColor("Back", Color.White);
                container.SetProperty("/Proxy/Scheme", "http");
                store.SaveProperties(container);
                Assert.Contains("Key=\"Address\"", File.ReadAllText(file));

                IPropertyStore reopened = OpenFileStore(file);
                IPropertyContainer loaded = reopened.GetPropertyContainer(7, path, false);
                Assert.Equal("127.0.0.1", loaded.GetString("Address", null));
                Assert.Equal(7810, loaded.GetInt32("Port", 0));
                Assert.Equal(Color.White.ToArgb(), loaded.GetColor("Back", Color.Black).ToArgb());
                Assert.Equal(3, loaded.Count);
                Assert.Equal("http", reopened.GetPropertyContainer(7, path, true).GetString("/Proxy/Scheme", null));
                Assert.Equal(0, reopened.GetPropertyContainer(8, path, false).Count);

                loaded.DeleteProperty("Port");
                reopened.SaveProperties(loaded);
                Assert.Equal(-1, OpenFileStore(file).GetPropertyContainer(7, path, false).GetInt32("Port", -1));

                Assert.Throws<ArgumentException>(() => store.GetPropertyContainer(7, UncPathHelper.BuildDbsUncPath("System/"), false));
                Assert.Equal("//dbs/Communication/Pxs/Server/",
                    UncPathHelper.BuildUncPath(WellKnownPropertyStore.EvlerioProperties, "Communication/Pxs/Server"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void FileStoreRemovesTheLastAndTheDeeperPropertiesOfAContainer()
        {
            string file = Path.Combine(Path.GetTempPath(), "AppProperties-" + Guid.NewGuid() + ".xml");
            try
            {
                string path = UncPathHelper.BuildFisUncPath("System/Server/");
                IPropertyContainer container = OpenFileStore(file).GetPropertyContainer(7, path, true);
                container.SetProperty("/Proxy/Scheme", "http");
                container.SetDouble("Timeout", 1E-05);
                OpenFileStore(file).SaveProperties(container);

                IPropertyStore reopened = OpenFileStore(file);
                IPropertyContainer loaded = reopened.GetPropertyContainer(7, path, true);
                Assert.Equal(1E-05, loaded.GetDouble("Timeout", 0));
                loaded.DeleteProperty("/Proxy/Scheme");
                loaded.DeleteProperty("Timeout");
                reopened.SaveProperties(loaded);

                Assert.Equal(0, OpenFileStore(file).GetPropertyContainer(7, path, true).Count);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
