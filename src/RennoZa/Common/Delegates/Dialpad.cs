/*
 * Numbers dialpad buttons so digits one to nine carry their own values, back is 0, digit zero is
 * 10, and star, hash, video, audio and chat follow from 11.
 */
namespace RennoZa.Common.Delegates
{
    public enum enumDialpadButton
    {
        eDBbck = 0, 
        eDBnum0 = 10,
        eDBnum1 = 1,
        eDBnum2 = 2,
        eDBnum3 = 3,
        eDBnum4 = 4,
        eDBnum5 = 5,
        eDBnum6 = 6,
        eDBnum7 = 7,
        eDBnum8 = 8,
        eDBnum9 = 9,
        eDBast = 11,
        eDBhas = 12,
        eDBvideo = 13,
        eDBaudio = 14,
        eDBchat = 15
    }
}
