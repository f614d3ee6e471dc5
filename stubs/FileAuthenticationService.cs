// Stand-in for the company's sign-in service, which is not part of this project: it looks the
// employee code up in a text file of codes and role names (see stubs/employees.txt and README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;

namespace DORDANOR.WebClient.Security
{
    /// <summary>
    /// One line per employee: the code, white space, then role names separated by commas
    /// ("E1001 Admin" or "E2001 CreateEquipments,TransferEquipments"). Lines starting with # are
    /// skipped. An unknown code gets no roles.
    /// </summary>
    public class FileAuthenticationService : IAuthenticationService
    {
        private readonly string _path;

        public FileAuthenticationService(string path)
        {
            _path = Path.IsPathRooted(path) ? path : Path.Combine(HttpRuntime.AppDomainAppPath ?? AppDomain.CurrentDomain.BaseDirectory, path);
        }

        public ICollection<Role> Authenticate(string employeeCode)
        {
            var roles = new List<Role>();
            foreach (var line in File.ReadAllLines(_path).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                var parts = line.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2 && string.Equals(parts[0], employeeCode, StringComparison.Ordinal))
                    roles.AddRange(parts[1].Split(',').Select(name => (Role)Enum.Parse(typeof(Role), name.Trim())));
            }
            return roles;
        }
    }
}
