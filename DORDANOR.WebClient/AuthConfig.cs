/*
 * Declares a static RegisterAuth hook whose empty body does nothing when called.
 */
namespace DORDANOR.WebClient
{
    public static class AuthConfig
    {
        public static void RegisterAuth()
        {
        }
    }
}
