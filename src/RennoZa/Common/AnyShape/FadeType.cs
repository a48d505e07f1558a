/*
 * Names the two fade directions, FadeIn and FadeOut.
 */
using RennoZa.Common.Enumerations;

namespace RennoZa.Common.AnyShape
{
    public enum FadeType
    {
        FadeIn,
        FadeOut
    }
}
