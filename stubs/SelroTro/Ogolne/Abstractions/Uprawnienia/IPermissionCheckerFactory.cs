// Stand-in for the host program: permissions of the logged-in user in a branch (table
// uzytkownik_prawo), handed to the parts through a factory.
using SelroTro.ObiektyDanych;

namespace SelroTro.Ogolne.Abstractions.Uprawnienia
{
    public interface IPermissionCheckerFactory
    {
        IPermissionsChecker Create(int branchId);
    }

    public interface IPermissionsChecker
    {
        bool HasPermission(string permission);
    }

    public class PermissionCheckerFactory : IPermissionCheckerFactory
    {
        public IPermissionsChecker Create(int branchId) => new PermissionsChecker(CLUzytkownik.Uzytkownik.UzytId, branchId);
    }

    public class PermissionsChecker : IPermissionsChecker
    {
        private readonly int _userId;
        private readonly int _branchId;

        public PermissionsChecker(int userId, int branchId)
        {
            _userId = userId;
            _branchId = branchId;
        }

        public bool HasPermission(string permission) => CLUzytkownik.MaPrawo(_userId, _branchId, permission);
    }
}
