/*
 * Writes three profile names with index 2 selected, reads them back into an empty collection, and
 * expects the same names and the same selection.
 */
using System.Collections.ObjectModel;
using SyteVia.Services;
using Xunit;

namespace SyteVia.Tests
{
    public class ProfileListTests
    {
        [Fact]
        public void ProfileNamesAndSelectionSurviveTheCurrentSettingFile()
        {
            ObservableCollection<string> saved = new ObservableCollection<string> { "LastSetting", "Office", "Photos" };
            FavoniteSettingsLastSettingHelper.WriteXML(saved, 2);

            ObservableCollection<string> loaded = new ObservableCollection<string>();
            // ReadXML fills the collection it is given and returns the saved selection index.
            int selected = FavoniteSettingsLastSettingHelper.ReadXML(loaded);

            Assert.Equal(2, selected);
            Assert.Equal(saved, loaded);
        }
    }
}
