// SyraTia.Properties.Resources is the image resources class under another name.
namespace SyraTia.Properties
{
    internal class Resources : Softphone.AppImages { }
}
