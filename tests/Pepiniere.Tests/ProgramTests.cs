/*
 * Checks the change notifications ProjectConfiguration raises over an add, refresh and remove
 * sequence, and the results and null-argument checks of the FindIndex helper.
 */
using NORVARO.Pepiniere.Helper;
using NORVARO.Pepiniere.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xunit;

namespace Pepiniere.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void ProjectConfigurationFollowsAddRefreshAndRemoveAsConfigWindowDoes()
        {
            var config = new ProjectConfiguration();
            var changed = new List<string>();
            var collectionChanges = new List<string>();
            ((INotifyPropertyChanged)config).PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            config.SeedCategories.CollectionChanged += (s, e) => collectionChanges.Add(e.Action.ToString());

            var seed = new SeedConfiguration { Name = "Pin" };
            config.SeedCategories.Add(seed);
            // Only the explicit refresh raises PropertyChanged, for SeedCategories; the Add and
            // Remove show up just as collection events, as the two assertions below require.
            config.RefreshSeedCategories();
            config.SeedCategories.Remove(seed);

            Assert.Equal(new[] { nameof(ProjectConfiguration.SeedCategories) }, changed);
            Assert.Equal(new[] { "Add", "Remove" }, collectionChanges);
            Assert.Empty(config.SeedCategories);
        }

        [Fact]
        public void FindIndexGivesTheFirstMatchOrMinusOne()
        {
            var items = new[] { 5, 7, 7 };
            // With matches at 1 and 2 the result is 1, the first match, and no match gives -1.
            Assert.Equal(1, items.FindIndex(x => x == 7));
            Assert.Equal(-1, items.FindIndex(x => x == 9));
        }

        [Fact]
        public void FindIndexRejectsANullListOrPredicate()
        {
            // Each null argument is reported under its own parameter name, items or predicate.
            Assert.Equal("items", Assert.Throws<ArgumentNullException>(() => ((int[])null).FindIndex(x => true)).ParamName);
            Assert.Equal("predicate", Assert.Throws<ArgumentNullException>(() => new[] { 1 }.FindIndex(null)).ParamName);
        }
    }
}
