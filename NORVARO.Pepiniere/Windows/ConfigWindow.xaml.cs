/*
 * Dialog code-behind for editing a ProjectConfiguration that is supplied as the DataContext. Seed
 * categories can be added or removed, and the confirm button closes the dialog with a true
 * DialogResult. Known colour names are loaded before InitializeComponent so the XAML can bind to
 * them.
 */
using MoyskleyTech.ImageProcessing.Image;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using NORVARO.Pepiniere.Model;

namespace NORVARO.Pepiniere.Windows
{
    /// <summary>
    /// Logique d'interaction pour ConfigWindow.xaml
    /// </summary>
    public partial class ConfigWindow : Window
    {
        /// <summary>
        /// The cast throws if the DataContext holds another type, and a null DataContext makes the
        /// button handlers fail.
        /// </summary>
        public ProjectConfiguration Config => (ProjectConfiguration)DataContext;

        public List<string> KnownColors { get; private set; }
        public ConfigWindow()
        {
            KnownColors = new List<string>(Pixels.GetKnownPixelNames());
            InitializeComponent();
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void btnAddSeedType(object sender, RoutedEventArgs e)
        {
            Config.SeedCategories.Add(new SeedConfiguration());
            // Refreshes the category view, then makes the list re-read its source so the new entry
            // shows.
            Config.RefreshSeedCategories();
            lvSeedCategories.InvalidateProperty(ItemsControl.ItemsSourceProperty);
        }

        private void btnRemoveSeed(object sender, RoutedEventArgs e)
        {
            var item = (SeedConfiguration)lvSeedCategories.SelectedItem;
            // Nothing happens without a selection, and removal happens only on a Yes answer.
            if (item != null)
                if (MessageBox.Show("Voulez-vous vraiment supprimer:" + item.Name + "?", "Suppression", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    Config.SeedCategories.Remove(item);
        }
    }
}
