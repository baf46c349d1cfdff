/*
 * Keeps the logged-in user and the workstation's branch and warehouse in static fields, so every
 * instance in the process shares one session. SetCurrentUser must run before the getters return
 * anything but null. Login verification only consults the repository and sets nothing.
 */
using Entities.SAINTEntities;
using Repository.SSUSRSRepository;
using System.IO;
using System.Net;

namespace Services.SSUSRSService
{
    public class SSUSRSService : ISSUSRSService
    {
        private readonly ISSUSRSRepository _userRepository;
        private static SSUSRSEntity _currentUser;
        private static int? _branchID;
        private static string _branchName;
        private static string _codUbic;
        public SSUSRSService(ISSUSRSRepository userRepository) 
        {
            _userRepository = userRepository;
        }

        public SSUSRSEntity GetCurrentUser()
        {
            return _currentUser;
        }

        public async Task<(int, string)> VerificationLogin(NetworkCredential credential)
        {
            return await _userRepository.VerificateLogin(credential);
        }

        public string GetCurrentUserBranchName() 
        {
            return _branchName;
        }

        /// <summary>
        /// Tries permissions keyed by _U_ plus the user code, and only if none are found retries
        /// with _N_ plus the two-digit level, as the parameter lookup does. It reads _currentUser
        /// unguarded, so it needs SetCurrentUser first.
        /// </summary>
        public async Task<ICollection<(int, int, int)>> GetUserFieldsPermisologyAsync(string tableName)
        {
            var permisologyFields = await _userRepository.GetUserFieldsPermisologyAsync("_U_" + _currentUser.CodUsua, tableName);

            if (permisologyFields.Count <= 0)
            {
                var level = _currentUser.SData1.Substring(76, 1);
                permisologyFields = await _userRepository.GetUserFieldsPermisologyAsync("_N_" + level.PadLeft(2, '0'), tableName);
            }
            
            return permisologyFields;
        }

        public string GetCurrentWorkstationWarehouse()
        {
           return _codUbic;
        }

        public int? GetCurrentUserBranchID()
        {
            return _branchID;
        }

        public string GetUserLevel() 
        {
            // Returns null when no user is set; otherwise it returns the level character at index
            // 76.
            return _currentUser?.SData1.Substring(76, 1);
        }

        public async Task SetCurrentUser(string codUsua)
        {
            _currentUser = await _userRepository.GetUserByCodProd(codUsua);
            try
            {
                // Workstation.cfg is read from the working directory: the first line is the branch
                // ID, the second the branch name, and an optional third the warehouse code. With
                // fewer than two lines the fields keep their previous values.
                string[] lines = File.ReadAllLines("Workstation.cfg");
                if (lines.Length >= 2)
                {
                    // A non-numeric first line makes int.Parse throw, and the general handler
                    // rethrows it.
                    _branchID = int.Parse(lines[0]);
                    _branchName = lines[1];
                    _codUbic = lines.Length > 2 ? lines[2] : null;
                }
            }
            catch (FileNotFoundException ex)
            {
                /*
                 * En caso de que no encuentre el archivo sigue que no hay nada agregado a las variables.
                 */
                _branchID = null;
                _branchName = null;
                _codUbic = null;
            }
            catch (Exception ex)
            {
               throw ex;
            }
        }

        
    }
}
