// Stand-in for the Taobao open platform behind Top.Api: a small local store of the sellers' shops
// that answers the calls as the platform does. No canned answers: a get returns what is stored,
// an add or update stores what the request carries, a delete removes.
//
// How to fill the store
// ---------------------
// Folder: appSettings key "TopApiStore" (or environment variable TOPAPI_STORE); a relative path is
// taken from the output folder; default: TopStore\ under the output folder.
// One XML file per seller (any name ending in .xml), root <shop>. Each field is an element named
// after the platform's field (the domain class's property in lower case with '_': NumIid -> num_iid);
// a list is an element holding one element per entry (named after its class: <skus><sku>..</sku></skus>);
// dates are "yyyy-MM-dd HH:mm:ss", yes/no fields true/false, money as text ("12.50").
//   <shop>
//     <session>the seller's session key (the shop's authCode in sys_shop); unknown keys are refused</session>
//     <user><user_id>2001</user_id><nick>卖家昵称</nick><type>C (B: a Tmall seller)</type>
//       <seller_credit><level/><score/><total_num/><good_num/></seller_credit></user>
//     <picture_space>picture-space size in bytes (optional; default 1 GB)</picture_space>
//     <items><item><num_iid>1001</num_iid><title>..</title><cid>50010850</cid>
//       <approve_status>onsale|instock</approve_status><num>5</num><price>12.50</price>
//       <list_time>..</list_time><delist_time>..</delist_time><seller_cids>,1,2,</seller_cids>
//       <location><state>浙江</state><city>杭州</city></location>
//       <skus><sku><sku_id>..</sku_id><properties>1627207:28326</properties><price>..</price><quantity>..</quantity></sku></skus>
//       <item_imgs><item_img><id>..</id><url>..</url><position>0</position></item_img></item_imgs>
//       <prop_imgs><prop_img>..</prop_img></prop_imgs> ... any other Item field ...</item></items>
//     <seller_cats><seller_cat><cid>1</cid><parent_cid>0</parent_cid><name>..</name></seller_cat></seller_cats>
//     <picture_categories><picture_category><picture_category_id/><picture_category_name/><parent_id/></picture_category></picture_categories>
//     <pictures><picture><picture_id/><picture_category_id/><title/><sizes/><picture_path/></picture></pictures>
//     <trades><trade><tid>..</tid><status>WAIT_SELLER_SEND_GOODS</status><created>..</created><buyer_nick/>
//       <payment/><post_fee/><receiver_name/>...<orders><order><oid/><num_iid/><title/><price/><num/>
//       <status/><refund_id/><refund_status>NO_REFUND</refund_status>..</order></orders>
//       <service_orders><service_order><total_fee/></service_order></service_orders></trade></trades>
//     <refunds><refund><refund_id/><oid/><status/>..</refund></refunds>
//     <shippings><shipping><tid/><company_name/><out_sid/></shipping></shippings>
//     <delivery_templates><delivery_template><template_id/><name/><valuation/></delivery_template></delivery_templates>
//     <after_sales><after_sale><after_sale_id/><after_sale_name/></after_sale></after_sales>
//     <addresses><address_result><contact_id/><contact_name/><mobile_phone/><area_id/><addr/><zip_code/><seller_company/></address_result></addresses>
//     <brands><brand><pid/><vid/><name/><prop_name/></brand></brands>   the brands a Tmall seller may use
//     <products><product><product_id/><cid/><outer_id/><name/>..</product></products>   products the seller published
//   </shop>
// The store writes a seller's file back after each add, update or delete; uploaded pictures are
// kept under PlatformStore\taobao\pictures\<user_id>\ (setting PlatformStore, relative to the output
// folder) and answered as their addresses PlatformServerUrl + files/taobao/pictures/<user_id>/<file>,
// served by stubs/PlatformServer.
// The app market's billing (taobao.vas.subscribe.get) is not in the files: it answers "not
// subscribed".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Top.Api.Domain;

namespace Top.Api
{
    /// <summary>
    /// One seller's shop on the platform, as kept in its file.
    /// </summary>
    internal class TopShop
    {
        public TopShop()
        {
            Items = new List<Item>();
            SellerCats = new List<SellerCat>();
            PictureCategories = new List<PictureCategory>();
            Pictures = new List<Picture>();
            Trades = new List<Trade>();
            Refunds = new List<Refund>();
            Shippings = new List<Shipping>();
            DeliveryTemplates = new List<DeliveryTemplate>();
            AfterSales = new List<AfterSale>();
            Addresses = new List<AddressResult>();
            TradeRates = new List<TradeRate>();
            Products = new List<Product>();
            Brands = new List<Brand>();
        }

        internal string FilePath;
        internal bool Changed;

        public string Session { get; set; }
        public User User { get; set; }
        public long PictureSpace { get; set; }
        public List<Item> Items { get; set; }
        public List<SellerCat> SellerCats { get; set; }
        public List<PictureCategory> PictureCategories { get; set; }
        public List<Picture> Pictures { get; set; }
        public List<Trade> Trades { get; set; }
        public List<Refund> Refunds { get; set; }
        public List<Shipping> Shippings { get; set; }
        public List<DeliveryTemplate> DeliveryTemplates { get; set; }
        public List<AfterSale> AfterSales { get; set; }
        public List<AddressResult> Addresses { get; set; }
        public List<TradeRate> TradeRates { get; set; }
        public List<Product> Products { get; set; }
        public List<Brand> Brands { get; set; }

        internal Item FindItem(long? numIid)
        {
            return Items.FirstOrDefault(i => i.NumIid == numIid.GetValueOrDefault());
        }

        internal Trade FindTrade(long? tid)
        {
            return Trades.FirstOrDefault(t => t.Tid == tid.GetValueOrDefault());
        }

        /// <summary>
        /// Keeps an uploaded picture's bytes in the store folder; answers its address.
        /// </summary>
        internal string SavePicture(string name, byte[] content)
        {
            string user = User == null ? "0" : User.UserId.ToString();
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["PlatformStore"], "taobao", "pictures", user);
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, name), content);
            return ConfigurationManager.AppSettings["PlatformServerUrl"] + "files/taobao/pictures/" + user + "/" + name;
        }
    }

    /// <summary>
    /// A rate the seller gave on a trade.
    /// </summary>
    internal class TradeRate
    {
        public long Tid { get; set; }
        public string Role { get; set; }
        public string Result { get; set; }
        public string Content { get; set; }
        public string Created { get; set; }
    }

    internal static class TopStore
    {
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";
        private static readonly object Sync = new object();

        internal static string Folder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings["TopApiStore"];
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Environment.GetEnvironmentVariable("TOPAPI_STORE");
                }
                if (string.IsNullOrEmpty(folder))
                {
                    folder = "TopStore";
                }
                if (!Path.IsPathRooted(folder))
                {
                    folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
                }
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        internal static string Now()
        {
            return DateTime.Now.ToString(DateFormat);
        }

        internal static DateTime? ToDate(string text)
        {
            DateTime value;
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
            {
                return value;
            }
            return null;
        }

        /// <summary>
        /// Runs one call: finds the shop the session names, lets the request answer from it, writes
        /// the shop back when the request changed it, and gives the answer its body.
        /// </summary>
        internal static TopResponse Answer(IStoreRequest request, string session)
        {
            lock (Sync)
            {
                TopShop shop = null;
                TopResponse response;
                if (request.NeedSession && (shop = FindShop(session)) == null)
                {
                    response = (TopResponse)Activator.CreateInstance(ResponseType(request));
                    response.ErrCode = "27";
                    response.ErrMsg = "Invalid session";
                    response.SubErrCode = "invalid-sessionkey";
                    response.SubErrMsg = "SessionKey非法";
                }
                else
                {
                    response = request.Answer(shop);
                    if (shop != null && shop.Changed)
                    {
                        Save(shop);
                    }
                }
                response.Body = BodyOf(response);
                return response;
            }
        }

        internal static T Fail<T>(string subCode, string subMsg) where T : TopResponse, new()
        {
            T response = new T();
            response.ErrCode = "15";
            response.ErrMsg = "Remote service error";
            response.SubErrCode = subCode;
            response.SubErrMsg = subMsg;
            return response;
        }

        /// <summary>
        /// One page of a list (pages start at 1).
        /// </summary>
        internal static List<T> Page<T>(IEnumerable<T> list, long? pageNo, long? pageSize, long defaultSize)
        {
            long size = pageSize.GetValueOrDefault() > 0 ? pageSize.Value : defaultSize;
            long no = pageNo.GetValueOrDefault() > 0 ? pageNo.Value : 1;
            return list.Skip((int)((no - 1) * size)).Take((int)size).ToList();
        }

        internal static long NextId(IEnumerable<long> used, long first)
        {
            long max = first - 1;
            foreach (long id in used)
            {
                max = Math.Max(max, id);
            }
            return max + 1;
        }

        internal static IList<TopShop> AllShops()
        {
            List<TopShop> shops = new List<TopShop>();
            foreach (string path in Directory.GetFiles(Folder, "*.xml").OrderBy(p => p, StringComparer.Ordinal))
            {
                TopShop shop = (TopShop)StoreXml.Read(typeof(TopShop), XElement.Load(path));
                shop.FilePath = path;
                shops.Add(shop);
            }
            return shops;
        }

        internal static TopShop FindShop(string session)
        {
            if (string.IsNullOrEmpty(session))
            {
                return null;
            }
            return AllShops().FirstOrDefault(s => s.Session == session);
        }

        internal static TopShop FindShopByNick(string nick)
        {
            return AllShops().FirstOrDefault(s => s.User != null && s.User.Nick == nick);
        }

        private static void Save(TopShop shop)
        {
            StoreXml.Write("shop", shop).Save(shop.FilePath);
            shop.Changed = false;
        }

        private static Type ResponseType(IStoreRequest request)
        {
            foreach (Type type in request.GetType().GetInterfaces())
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ITopRequest<>))
                {
                    return type.GetGenericArguments()[0];
                }
            }
            return typeof(TopResponse);
        }

        private static string BodyOf(TopResponse response)
        {
            if (response.IsError)
            {
                XElement error = new XElement("error_response",
                    new XElement("code", response.ErrCode), new XElement("msg", response.ErrMsg));
                if (!string.IsNullOrEmpty(response.SubErrCode))
                {
                    error.Add(new XElement("sub_code", response.SubErrCode));
                }
                if (!string.IsNullOrEmpty(response.SubErrMsg))
                {
                    error.Add(new XElement("sub_msg", response.SubErrMsg));
                }
                return error.ToString();
            }
            string name = response.GetType().Name;
            return StoreXml.Write(StoreXml.ElementName(name.Substring(0, name.Length - "Response".Length)) + "_response", response).ToString();
        }

        /// <summary>
        /// The session refresh that the relay answers (taobao.top.auth.token.refresh): the seller
        /// whose session is the token keeps it; an unknown token is refused. JSON, as the relay.
        /// </summary>
        internal static string RefreshSession(string refreshToken)
        {
            lock (Sync)
            {
                TopShop shop = FindShop(refreshToken);
                if (shop == null)
                {
                    return "{\"error\":\"invalid_refresh_token\",\"error_description\":\"refresh token is invalid\"}";
                }
                string token = shop.Session.Replace("\\", "\\\\").Replace("\"", "\\\"");
                return "{\"top_session\":\"" + token + "\",\"refresh_token\":\"" + token
                    + "\",\"expires_in\":86400,\"re_expires_in\":86400,\"r2_expires_in\":\"86400\",\"w2_expires_in\":\"86400\"}";
            }
        }

        /// <summary>
        /// The app market's subscriptions of a seller to an article: none (the store keeps no billing).
        /// </summary>
        internal static List<ArticleUserSubscribe> GetSubscriptions(string nick, string articleCode)
        {
            return new List<ArticleUserSubscribe>();
        }
    }

    /// <summary>
    /// Reads and writes objects as the platform's XML: one element per field, named as the
    /// platform names it (NumIid -> num_iid); lists hold one element per entry named after its class.
    /// </summary>
    internal static class StoreXml
    {
        internal static string ElementName(string name)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                if (char.IsUpper(name[i]) && i > 0)
                {
                    sb.Append('_');
                }
                sb.Append(char.ToLowerInvariant(name[i]));
            }
            return sb.ToString();
        }

        private static IEnumerable<PropertyInfo> Fields(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.DeclaringType != typeof(TopResponse) && p.GetIndexParameters().Length == 0);
        }

        private static bool IsList(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
        }

        private static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
        }

        internal static XElement Write(string name, object value)
        {
            XElement element = new XElement(name);
            foreach (PropertyInfo field in Fields(value.GetType()))
            {
                object fieldValue = field.GetValue(value, null);
                if (fieldValue == null || field.PropertyType == typeof(byte[]))
                {
                    continue;
                }
                string fieldName = ElementName(field.Name);
                if (IsList(field.PropertyType))
                {
                    string entryName = ElementName(field.PropertyType.GetGenericArguments()[0].Name);
                    XElement list = new XElement(fieldName);
                    foreach (object entry in (IList)fieldValue)
                    {
                        list.Add(Write(entryName, entry));
                    }
                    element.Add(list);
                }
                else if (IsSimple(field.PropertyType))
                {
                    // A field left at its default (0, false) is not written: reading gives it back.
                    if (field.PropertyType.IsValueType && fieldValue.Equals(Activator.CreateInstance(field.PropertyType)))
                    {
                        continue;
                    }
                    element.Add(new XElement(fieldName, fieldValue is DateTime
                        ? ((DateTime)fieldValue).ToString(TopStore.DateFormat)
                        : fieldValue is bool ? ((bool)fieldValue ? "true" : "false")
                        : Convert.ToString(fieldValue, CultureInfo.InvariantCulture)));
                }
                else if (!field.PropertyType.Namespace.StartsWith("Top.Api.Util"))
                {
                    element.Add(Write(fieldName, fieldValue));
                }
            }
            return element;
        }

        /// <summary>
        /// What the platform gives back of an object: only the fields the request names
        /// ("num_iid,title"; "orders.title" names a field of each order; "sku", "item_img" name
        /// the lists skus, item_imgs). No fields named: everything.
        /// </summary>
        internal static T Select<T>(T value, string fields) where T : class
        {
            if (value == null || string.IsNullOrEmpty(fields))
            {
                return value;
            }
            return (T)Select((object)value, fields.Split(','));
        }

        private static readonly Dictionary<string, string> FieldAliases = new Dictionary<string, string>
        {
            { "template_name", "name" }
        };

        private static object Select(object value, IEnumerable<string> fields)
        {
            // field -> its named sub-fields; null: the whole field
            Dictionary<string, List<string>> tree = new Dictionary<string, List<string>>();
            foreach (string text in fields)
            {
                string field = text.Trim();
                if (field.Length == 0)
                {
                    continue;
                }
                int dot = field.IndexOf('.');
                string key = dot < 0 ? field : field.Substring(0, dot);
                string alias;
                if (FieldAliases.TryGetValue(key, out alias))
                {
                    key = alias;
                }
                List<string> subs;
                bool known = tree.TryGetValue(key, out subs);
                if (dot < 0)
                {
                    tree[key] = null;
                }
                else if (!known || subs != null)
                {
                    subs = subs ?? new List<string>();
                    subs.Add(field.Substring(dot + 1));
                    tree[key] = subs;
                }
            }
            object copy = Activator.CreateInstance(value.GetType(), true);
            foreach (PropertyInfo field in Fields(value.GetType()))
            {
                string name = ElementName(field.Name);
                List<string> subs;
                if (!tree.TryGetValue(name, out subs) && !(name.EndsWith("s") && tree.TryGetValue(name.Substring(0, name.Length - 1), out subs)))
                {
                    continue;
                }
                object fieldValue = field.GetValue(value, null);
                if (subs != null && fieldValue != null)
                {
                    if (IsList(field.PropertyType))
                    {
                        IList list = (IList)Activator.CreateInstance(field.PropertyType);
                        foreach (object entry in (IList)fieldValue)
                        {
                            list.Add(Select(entry, subs));
                        }
                        fieldValue = list;
                    }
                    else if (!IsSimple(field.PropertyType))
                    {
                        fieldValue = Select(fieldValue, subs);
                    }
                }
                field.SetValue(copy, fieldValue, null);
            }
            return copy;
        }

        internal static object Read(Type type, XElement element)
        {
            if (IsSimple(type))
            {
                return ReadSimple(type, element.Value);
            }
            object value = Activator.CreateInstance(type, true);
            foreach (PropertyInfo field in Fields(type))
            {
                XElement child = element.Element(ElementName(field.Name));
                if (child == null || field.PropertyType == typeof(byte[]))
                {
                    continue;
                }
                if (IsList(field.PropertyType))
                {
                    Type entryType = field.PropertyType.GetGenericArguments()[0];
                    IList list = (IList)Activator.CreateInstance(field.PropertyType);
                    foreach (XElement entry in child.Elements())
                    {
                        list.Add(Read(entryType, entry));
                    }
                    field.SetValue(value, list, null);
                }
                else
                {
                    field.SetValue(value, Read(field.PropertyType, child), null);
                }
            }
            return value;
        }

        private static object ReadSimple(Type type, string text)
        {
            Type underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
            {
                if (string.IsNullOrEmpty(text))
                {
                    return null;
                }
                type = underlying;
            }
            if (type == typeof(string))
            {
                return text;
            }
            if (type == typeof(bool))
            {
                return text.Trim() == "1" || string.Equals(text.Trim(), "true", StringComparison.OrdinalIgnoreCase);
            }
            if (type == typeof(DateTime))
            {
                return DateTime.Parse(text, CultureInfo.InvariantCulture);
            }
            if (string.IsNullOrEmpty(text.Trim()))
            {
                return Activator.CreateInstance(type);
            }
            return Convert.ChangeType(text.Trim(), type, CultureInfo.InvariantCulture);
        }
    }
}
