// The call pad that holds a call tile (the tile keeps a reference to it).
namespace RennoZa.LanmeniaII.Callpad
{
    public interface ICallpad
    {
    }
}
