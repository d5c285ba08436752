// Stand-in for the host program: document statuses (their database codes in DocumentStatusExtensions).
namespace SelroTro.Ogolne.Consts
{
    public enum DocumentStatus
    {
        Issued
    }
}
