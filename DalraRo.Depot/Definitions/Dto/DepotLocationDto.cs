namespace DalraRo.Depot.Definitions.Dto
{
    /// <summary>
    /// A storage location of a depot; consignment (komis) places may be temporary ones.
    /// </summary>
    public class DepotLocationDto
    {
        public int Id { get; set; }
        public int DepotId { get; set; }
        public string Name { get; set; }
        public bool IsCommission { get; set; }
        public bool IsTemporaryCommission { get; set; }
    }
}
