namespace SyraTia.Client
{
    internal enum SegmentType
    {
        Text,
        Emoticon
    }
}
