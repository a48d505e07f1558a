/*
 * Lists chat function kinds; ecfNORM aliases ecfNone, so both are zero.
 */
namespace RennoZa.GarsaRo.Chat
{
    public enum EChatFunction
    {
        ecfNone,
        ecfID,
        ecfCONF,
        ecfATT,
        ecfUNS,
        ecfNORM = ecfNone
    }
}
