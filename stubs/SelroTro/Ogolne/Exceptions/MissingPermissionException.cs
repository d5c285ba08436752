// Stand-in for the host program: the user lacks a right; the message is shown to the user.
using System;

namespace SelroTro.Ogolne.Exceptions
{
    public class MissingPermissionException : Exception
    {
        public MissingPermissionException(string permission, string message) : base(message)
        {
        }
    }
}
