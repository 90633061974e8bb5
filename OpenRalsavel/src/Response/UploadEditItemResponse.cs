/*
 * Adds no members, so the reply exposes only what it inherits from RalsaVelResponse.
 */
namespace Open.Ralsavel.Response
{
    public class UploadEditItemResponse : RalsaVelResponse
    {

    }
}
