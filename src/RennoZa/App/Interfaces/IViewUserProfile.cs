namespace RennoZa.App.Interfaces
{
    /// <summary>
    /// A view of the signed-in user's profile: it reads the profile from the web API and keeps it (RennoZa.GarsaRo.UserProfile).
    /// </summary>
    public interface IViewUserProfile
    {
        void webApiGetProfile();
    }
}
