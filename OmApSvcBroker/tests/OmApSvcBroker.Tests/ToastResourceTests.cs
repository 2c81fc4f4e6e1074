using System.Resources;
using System.Xml.Linq;
using OmApSvcBroker.CS;
using Xunit;

namespace OmApSvcBroker.Tests
{
    public class ToastResourceTests
    {
        /// <summary>
        /// Toast.cs loads each of these as a toast XML document; a missing or broken one would throw
        /// before the toast is shown.
        /// </summary>
        [Theory]
        [InlineData("Backup_en_us"), InlineData("Backup_zh_tw"), InlineData("Backup_zh_cn"), InlineData("Backup_ja")]
        [InlineData("Backup_de"), InlineData("Backup_fr"), InlineData("Backup_tr"), InlineData("Backup_it")]
        [InlineData("Backup_pl"), InlineData("Backup_es"), InlineData("Backup_ko"), InlineData("Backup_pt")]
        [InlineData("Backup_ru"), InlineData("BSMI_XML")]
        public void EachToastIsAToastDocumentWithText(string name)
        {
            var resources = new ResourceManager("OmApSvcBroker.Properties.Resources", typeof(RadioManager).Assembly);

            var toast = XDocument.Parse(resources.GetString(name));

            Assert.Equal("toast", toast.Root.Name.LocalName);
            Assert.False(string.IsNullOrWhiteSpace((string)toast.Root.Element("visual").Element("binding").Element("text")));
        }
    }
}
