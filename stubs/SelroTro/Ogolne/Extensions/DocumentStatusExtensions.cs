// Stand-in for the host program: database codes of document statuses.
using System;
using SelroTro.Ogolne.Consts;

namespace SelroTro.Ogolne.Extensions
{
    public static class DocumentStatusExtensions
    {
        public static string ToDbString(this DocumentStatus status)
        {
            switch (status)
            {
                case DocumentStatus.Issued: return "W";
                default: throw new ArgumentOutOfRangeException(nameof(status), status, null);
            }
        }
    }
}
