// 本部件的图片资源（Properties/Resources.resx，空白占位图片），写法同 NetShopClient 的 Properties/Resources.Designer.cs。
namespace NetShop.OrderCommon.Properties {

    public class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("NetShop.OrderCommon.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static System.Drawing.Bitmap ObdeVio {
            get {
                object obj = ResourceManager.GetObject("ObdeVio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SortAsc {
            get {
                object obj = ResourceManager.GetObject("SortAsc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap SortDesc {
            get {
                object obj = ResourceManager.GetObject("SortDesc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap amazon {
            get {
                object obj = ResourceManager.GetObject("amazon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ralsavel_14 {
            get {
                object obj = ResourceManager.GetObject("ralsavel_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap taobao_14 {
            get {
                object obj = ResourceManager.GetObject("taobao_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 全部任务 {
            get {
                object obj = ResourceManager.GetObject("全部任务", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 备注_0 {
            get {
                object obj = ResourceManager.GetObject("备注_0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 备注_1 {
            get {
                object obj = ResourceManager.GetObject("备注_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 备注_2 {
            get {
                object obj = ResourceManager.GetObject("备注_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 备注_3 {
            get {
                object obj = ResourceManager.GetObject("备注_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 备注_4 {
            get {
                object obj = ResourceManager.GetObject("备注_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 备注_5 {
            get {
                object obj = ResourceManager.GetObject("备注_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 工作区_交易_打印 {
            get {
                object obj = ResourceManager.GetObject("工作区_交易_打印", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 工作区_批量 {
            get {
                object obj = ResourceManager.GetObject("工作区_批量", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 工作区_排序_上 {
            get {
                object obj = ResourceManager.GetObject("工作区_排序_上", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 工作区_排序_下 {
            get {
                object obj = ResourceManager.GetObject("工作区_排序_下", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 评价_中评 {
            get {
                object obj = ResourceManager.GetObject("评价_中评", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 评价_好评 {
            get {
                object obj = ResourceManager.GetObject("评价_好评", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 评价_差评 {
            get {
                object obj = ResourceManager.GetObject("评价_差评", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 起始页_上传未完成 {
            get {
                object obj = ResourceManager.GetObject("起始页_上传未完成", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap 起始页_下载未完成 {
            get {
                object obj = ResourceManager.GetObject("起始页_下载未完成", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
