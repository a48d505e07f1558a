/*
 * Three login condition states: lcsNot, lcsOK and lcsError.
 */
namespace RennoZa.GarsaRo.Common
{
    public enum LoginCnditionsStates
    {
        lcsNot, lcsOK, lcsError
    }
}
