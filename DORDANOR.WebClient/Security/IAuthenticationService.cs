/*
 * Defines a contract that maps an employee code to a collection of Role values.
 */
namespace DORDANOR.WebClient.Security
{
    using System.Collections.Generic;

    public interface IAuthenticationService
    {
        ICollection<Role> Authenticate(string employeeCode);
    }
}
