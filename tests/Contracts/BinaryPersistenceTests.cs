using System;
using System.IO;
using System.Text;
using Dorrezo.Evlerio.Services.BinaryPersistence.Contract;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Contracts
{
    public class BinaryPersistenceTests
    {
        [Fact]
        public void StoreKeepsDataPerPartyAndRefusesPathsOutsideRoot()
        {
            string root = Path.Combine(Path.GetTempPath(), "bp-" + Guid.NewGuid().ToString("N"));
            try
            {
                using (var store = new BinaryPersistenceDal(root))
                {
                    byte[] data = Encoding.UTF8.GetBytes("Befund 4711");
                    store.Save(7, "Reports/2024/a.bin", data);

                    Assert.Equal(data, store.Get(7, "Reports/2024/a.bin"));
                    Assert.Null(store.Get(8, "Reports/2024/a.bin"));

                    store.Delete(7, "Reports/2024/a.bin");
                    Assert.Null(store.Get(7, "Reports/2024/a.bin"));
                    Assert.False(Directory.Exists(Path.Combine(root, "7")));

                    Assert.Throws<ArgumentException>(() => store.Get(7, "../../outside.bin"));
                }
            }
            finally
            {
                if (Directory.Exists(root))
                {
                    Directory.Delete(root, true);
                }
            }
        }
    }
}
