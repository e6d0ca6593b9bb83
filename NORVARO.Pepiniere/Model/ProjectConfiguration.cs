using System.Collections.ObjectModel;
using System.ComponentModel;

namespace NORVARO.Pepiniere.Model
{
    /// <summary>
    /// Configuration d'un projet
    /// </summary>
    public class ProjectConfiguration : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Catégories de graines
        /// </summary>
        public ObservableCollection<SeedConfiguration> SeedCategories { get; } = new ObservableCollection<SeedConfiguration>();

        /// <summary>
        /// Signale que les catégories de graines ont changé
        /// </summary>
        public void RefreshSeedCategories()
        {
            // The ObservableCollection already reports adds and removes. This also raises
            // PropertyChanged for the property itself, so bindings reread the whole collection.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SeedCategories)));
        }
    }
}
