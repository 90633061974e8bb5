/*
 * Zenlelia login window that copies the signed-in user into ZenleliaUploadPicture when it closes.
 */
using System.Windows.Forms;
using Open.Zenlelia;

namespace NetShop.OperateUtil.Zenlelia
{
    /// <summary>
    /// 招财猫图片空间登录窗口：关闭后 ZenleliaUploadPicture._zenleliaUserInfo 即为登录的用户
    /// </summary>
    public class ZenleliaLoginForm : Open.Zenlelia.ZenleliaLoginForm
    {
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The copy runs before base.OnFormClosed raises FormClosed, so handlers of that event
            // already see the user.
            ZenleliaUploadPicture._zenleliaUserInfo = ZenleliaService._zenleliaUserInfo;
            base.OnFormClosed(e);
        }
    }
}
