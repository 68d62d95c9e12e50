/*
 * xUnit tests that start the main form with App.Start, find controls on it by name with App.Get,
 * check what has been loaded into them, and close the form with App.Close. Each test keeps that
 * start, inspect, close order. The first test covers the tabs, the search engine list, the site
 * list, the result grid and a toolbar button. The second covers the settings object's numeric
 * limits and its country-driven text boxes.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WebPhoneExtracter.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainFormShowsSourcesEnginesDirectorySitesAndGrid()
        {
            var form = App.Start();
            var tabs = App.Get<TabControl>(form, "fy");
            Assert.Equal(4, tabs.TabPages.Count);
            var engines = App.Get<ListView>(form, "lvSearchEngines");
            Assert.Equal(9, engines.Items.Count);
            // Single requires that exactly one of the nine engines is checked, and that entry is
            // then expected to be the Google one.
            var google = engines.Items.Cast<ListViewItem>().Single(i => i.Checked);
            Assert.StartsWith("Google Search Section", google.Text);
            Assert.StartsWith("International", google.SubItems[1].Text);
            Assert.Contains("%search%", google.SubItems[2].Text);
            var sites = App.Get<ListView>(form, "CA0A1");
            Assert.Contains("http://www.yell.com", sites.Items.Cast<ListViewItem>().Select(i => i.Text));
            // No site entry may start with "//", so such lines are expected to be left out when
            // the list is filled.
            Assert.DoesNotContain(sites.Items.Cast<ListViewItem>(), i => i.Text.StartsWith("//"));
            var grid = App.Get<DataGridView>(form, "dataGridView1");
            Assert.Equal(new[] { "Phone Number", "Page Title" }, grid.Columns.Cast<DataGridViewColumn>().Take(2).Select(c => c.HeaderText));
            // Only the first two headers are compared; the third column is counted but its header
            // is not checked.
            Assert.Equal(3, grid.Columns.Count);
            Assert.True(App.Get<ToolStripButton>(form, "btnSendToPanel").Visible);
            App.Close(form);
        }

        [Fact]
        public void SettingsLoadsCodeAndCountryFiles()
        {
            var form = App.Start();
            var settings = App.Get<BelmeRix.Settings>(form, "settings");
            Assert.Equal(8, settings.PhoneMinLen);
            Assert.Equal(12, settings.PhoneMaxLen);
            Assert.Equal(1000, settings.Delay);
            var countries = App.Get<ComboBox>(settings, "comboBoxCountry");
            Assert.Contains("United Kingdom", countries.Items.Cast<object>().Select(o => o.ToString()));
            // The country is selected before the code boxes are read, because their text is
            // expected to follow the chosen country.
            countries.SelectedItem = "United Kingdom";
            Assert.Contains("+44", App.Get<RichTextBox>(settings, "richCountryCode").Text);
            Assert.Contains("07", App.Get<RichTextBox>(settings, "richMobileCode").Text);
            var domains = App.Get<ListView>(settings, "listBoxCoutnryDoamins");
            // Each domain row holds a country name in its first column and the domain suffix in
            // subitem 1.
            Assert.Contains(domains.Items.Cast<ListViewItem>(), i => i.Text == "Germany" && i.SubItems[1].Text == ".de");
            App.Close(form);
        }
    }
}
