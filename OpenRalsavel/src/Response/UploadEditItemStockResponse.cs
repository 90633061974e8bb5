/*
 * Adds no members, so the reply exposes only what it inherits from RalsaVelResponse.
 */
using Open.Ralsavel.Response;

namespace Open.Ralsavel.Response
{
    public class UploadEditItemStockResponse : RalsaVelResponse
    {
    }
}
