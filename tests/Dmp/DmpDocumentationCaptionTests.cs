using System.Reflection;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Dmp
{
    /// <summary>073: a DMP documentation's tab caption joins "DMP ", the indication, the diabetes type and first/follow-up.</summary>
    public class DmpDocumentationCaptionTests
    {
        [Fact]
        public void TheCaptionNamesTheIndicationTypeAndDocumentationOnce()
        {
            DmpDocumentationDocument doc = new DmpDocumentationDocument
            {
                DocumentationDiabetes = new DmpDocumentationDiabetes { DiabetesType = DmpDiabetesType.Type2, IsFirstDocumentation = true }
            };
            MethodInfo caption = typeof(DmpDocumentationDocument).GetMethod("GetSubViewCaption", BindingFlags.NonPublic | BindingFlags.Static);

            Assert.Equal("DMP Diabetes Typ 2, Erstdokumentation", caption.Invoke(null, new object[] { doc }));
        }
    }
}
