/*
 * Lists four authentication schemes as enum values: Basic, Digest, NTLM, Kerberos.
 */
namespace StatService
{
    public enum AuthenticationType
    {
        Basic, Digest, NTLM, Kerberos
    }
}
