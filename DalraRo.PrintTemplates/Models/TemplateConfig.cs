namespace DalraRo.PrintTemplates.Models
{
    /// <summary>
    /// One section of a print template that can be switched on or off by ShowOnDocument.
    /// </summary>
    public class TemplateConfig
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }


        /// <summary>
        ///  True => sekcja wyświetlana na wydruku , False => nie za wydruku nie będzie wyświetlane tresc zwiazana z danym tagiem (np. pozycje)
        /// </summary>
        public bool ShowOnDocument { get; set; }

        /// <summary>
        /// Nazwa sekcji w dokumencie, np. Sprzedawca, Nabywca, Adresy, itp....
        /// </summary>
        public string Section { get; set; }

        /// <summary>
        /// Declared with "new", not "override", so this formatting only applies when the static
        /// type is TemplateConfig; through an object reference the default ToString runs.
        /// </summary>
        public new string ToString()
        {
            return $"Id:{Id}\t\t, Section:{Section}\t\t, Name:{Name}\t\t, Desc:{Description}\t\t, Show:{ShowOnDocument}";
        }
    }
}
