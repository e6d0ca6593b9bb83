namespace NORVARO.Pepiniere.Model
{
    /// <summary>
    /// Catégorie de graines
    /// </summary>
    public class SeedConfiguration
    {
        /// <summary>
        /// Nom de la catégorie
        /// </summary>
        public string Name { get; set; }
    }
}
