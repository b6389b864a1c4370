using System;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Contracts
{
    public class DmpUtilitiesTests
    {
        [Fact]
        public void DocumentationIsJudgedBySignatureElseCreationDateAgainstTheQuarterStart()
        {
            var doc = new DmpDocumentationOsteoporose { CreatedDate = new DateTime(2019, 4, 2) };
            Assert.False(DmpUtilities.IsDocumentationPreQ22019(doc));

            doc.SignatureDate = new DateTime(2019, 3, 31, 23, 59, 0);
            Assert.True(DmpUtilities.IsDocumentationPreQ22019(doc));

            doc.SignatureDate = new DateTime(2019, 4, 1);
            Assert.False(DmpUtilities.IsDocumentationPreQ22019(doc));
            Assert.True(DmpUtilities.IsDocumentationPreQ42026(doc));
        }
    }
}
