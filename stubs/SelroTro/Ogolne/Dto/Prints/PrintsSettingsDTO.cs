// Stand-in for the host program: the print settings' images (table wydruk_ustawienia).
namespace SelroTro.Ogolne.Dto.Prints
{
    public class PrintsSettingsDTO
    {
        /// <summary>The main logo as a complete img src.</summary>
        public string logo { get; set; }
        public byte[] logoKrd { get; set; }
        public byte[] logoBarCode { get; set; }
        public byte[] logoQRKsef { get; set; }
    }
}
