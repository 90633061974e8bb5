// Stand-in of the shop platforms' servers (see PlatformServer.cs): the store of one platform, a folder
// PlatformStore\<platform>\ holding one XML file a collection (items.xml, deals.xml, ...): a root element
// with one child element a record, each record written in the platform's own reply format (the element
// names the platform's replies use, e.g. <item><itemCode>..</itemCode><itemName>..</itemName>..</item>).
// Gets copy stored records into the reply; adds and updates write the request's fields into them under
// the fields' names; uploaded pictures are kept as files under pictures\ and answered with their address.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PlatformServer
{
    internal class XmlStore
    {
        private readonly string folder;

        public XmlStore(string platform)
        {
            folder = Path.Combine(PlatformServer.StoreFolder, platform);
            Directory.CreateDirectory(folder);
        }

        /// <summary>All records of a collection (the file's root element; empty when there is no file).</summary>
        public XElement Load(string collection)
        {
            string file = Path.Combine(folder, collection + ".xml");
            return File.Exists(file) ? XElement.Load(file) : new XElement(collection);
        }

        public void Save(XElement collection)
        {
            collection.Save(Path.Combine(folder, collection.Name.LocalName + ".xml"));
        }

        /// <summary>The first record (at any depth) named recordName whose child key has the given value.</summary>
        public static XElement Find(XElement collection, string recordName, string key, string value)
        {
            return collection.Descendants(recordName).FirstOrDefault(r => value != null && Value(r, key) == value);
        }

        public static string Value(XElement record, string name)
        {
            XElement e = record.Element(name);
            return e == null ? null : e.Value;
        }

        /// <summary>Writes the request's text fields into the record, each under its own name, except the
        /// ones named in skip (credentials and the like).</summary>
        public static void Set(XElement record, FormRequest request, params string[] skip)
        {
            foreach (string name in request.Fields.AllKeys)
            {
                if (string.IsNullOrEmpty(name) || skip.Contains(name))
                {
                    continue;
                }
                record.SetElementValue(name, request[name]);
            }
        }

        /// <summary>Keeps an uploaded picture under pictures\ of this platform; returns its address.</summary>
        public string SavePicture(FormRequest request, UploadedFile file)
        {
            string name = Guid.NewGuid().ToString("N") + Path.GetExtension(file.FileName ?? "");
            Directory.CreateDirectory(Path.Combine(folder, "pictures"));
            File.WriteAllBytes(Path.Combine(Path.Combine(folder, "pictures"), name), file.Data);
            return PlatformServer.FileUrl(request, Path.GetFileName(folder) + "/pictures/" + name);
        }

        /// <summary>One page (1-based) of the records; total and page count come out.</summary>
        public static List<XElement> Page(IEnumerable<XElement> records, string pageIndex, string pageSize, int defaultSize, out int total, out int pageTotal)
        {
            List<XElement> all = records.ToList();
            int index = Math.Max(1, ToInt(pageIndex, 1));
            int size = Math.Max(1, ToInt(pageSize, defaultSize));
            total = all.Count;
            pageTotal = (total + size - 1) / size;
            return all.Skip((index - 1) * size).Take(size).ToList();
        }

        /// <summary>True when the record's time field lies between the bounds given (either may be empty).</summary>
        public static bool InTime(XElement record, string field, string begin, string end)
        {
            DateTime time;
            if (string.IsNullOrEmpty(begin) && string.IsNullOrEmpty(end))
            {
                return true;
            }
            if (!DateTime.TryParse(Value(record, field), CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                return false;
            }
            DateTime b, e;
            return (string.IsNullOrEmpty(begin) || !DateTime.TryParse(begin, out b) || time >= b)
                && (string.IsNullOrEmpty(end) || !DateTime.TryParse(end, out e) || time <= e);
        }

        public static int ToInt(string text, int otherwise)
        {
            int i;
            return int.TryParse(text, out i) ? i : otherwise;
        }

        /// <summary>A reply: root element with errorCode 0 and the content.</summary>
        public static string Reply(string root, params object[] content)
        {
            return new XElement(root, new XElement("errorCode", "0"), new XElement("errorMessage", ""), content).ToString(SaveOptions.DisableFormatting);
        }

        public static string Error(string root, string code, string message)
        {
            return new XElement(root, new XElement("errorCode", code), new XElement("errorMessage", message)).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>Copies of the record's children (a get's reply carries them at its root).</summary>
        public static IEnumerable<XElement> Children(XElement record)
        {
            return record.Elements().Select(e => new XElement(e));
        }
    }
}
