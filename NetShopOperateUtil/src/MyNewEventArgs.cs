/*
 * Carries one boolean, isRight, set by the constructor and publicly writable.
 */
namespace NetShop.OperateUtil
{
    public class MyNewEventArgs
    {
        public bool isRight;
        public MyNewEventArgs(bool isRight)
        {
            this.isRight = isRight;
        }       
    }
}
