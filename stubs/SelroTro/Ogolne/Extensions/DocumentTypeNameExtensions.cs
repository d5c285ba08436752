// Stand-in for the host program: the short name of a document type shown to the user.
using SelroTro.Ogolne.Consts;

namespace SelroTro.Ogolne.Extensions
{
    public static class DocumentTypeNameExtensions
    {
        /// <summary>The stand-in names a type by its database code (PZ, KO, ...).</summary>
        public static string GetDocumentTypeSimpleName(this DocumentType type) => type.ToDbString();
    }
}
