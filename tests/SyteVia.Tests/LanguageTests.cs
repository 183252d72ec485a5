/*
 * Loads each language XML file listed below into a MainModel and checks that every public string
 * property holds text. It also checks that the product name is the same in every language.
 */
using System.Reflection;
using SyteVia.Models;
using Xunit;

namespace SyteVia.Tests
{
    public class LanguageTests
    {
        [Theory]
        [InlineData("EN")]
        [InlineData("DE")]
        [InlineData("FR")]
        [InlineData("NL")]
        [InlineData("PL")]
        [InlineData("JP")]
        [InlineData("CN")]
        public void EveryLanguageFileLoadsWithNoTextMissing(string language)
        {
            // The relative path resolves against the test's working directory.
            MainModel model = MainModel.LoadModel("Language\\Language" + language + ".xml");

            foreach (PropertyInfo property in typeof(MainModel).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // The cast assumes every public instance property is a string. A property of any
                // other type would make the test throw.
                Assert.False(string.IsNullOrWhiteSpace((string)property.GetValue(model)), language + ": " + property.Name);
            }
            Assert.Equal("SyteVia", model.SyteVia);
        }
    }
}
