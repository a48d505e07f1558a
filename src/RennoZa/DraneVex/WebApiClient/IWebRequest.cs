/*
 * A web API request that carries out its work through processRequest.
 */
namespace RennoZa.DraneVex.WebApiClient
{
    public interface IWebRequest
    {
        void processRequest();
    }
}
