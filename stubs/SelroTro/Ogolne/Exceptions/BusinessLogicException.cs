// Stand-in for the host program: a business rule broken; the message is shown to the user.
using System;

namespace SelroTro.Ogolne.Exceptions
{
    public class BusinessLogicException : Exception
    {
        public BusinessLogicException(string message) : base(message)
        {
        }
    }
}
