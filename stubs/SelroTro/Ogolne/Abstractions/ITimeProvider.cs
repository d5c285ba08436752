// Stand-in for the host program: the clock the parts are handed.
using System;

namespace SelroTro.Ogolne.Abstractions
{
    public interface ITimeProvider
    {
        DateTime Now();
    }

    public class SystemTimeProvider : ITimeProvider
    {
        public DateTime Now() => DateTime.Now;
    }
}
