/*
 * Carries one settable Location string and no other data.
 */
namespace NetShop.Synch
{
    public class SynchDTO
    {
        public string Location { get; set; }
    }
}
