// Stand-in of Yupoo's picture service (behind Open.Yp), in this process, on the store PlatformStore\yupoo\
// (setting PlatformStore, relative to the program's folder):
//   albums.xml   <albums><Album><Id/><Title/></Album></albums>
//   photos.xml   <photos><PhotoAttri><Id/><Album_id/><Title/><Bucket/><Key/><Secret/></PhotoAttri></photos>
//   <Bucket>\<Key>\<Secret>.jpg   the photo's bytes (Bucket is the album's id), served by stubs/PlatformServer at
//                PlatformServerUrl + files/yupoo/<Bucket>/<Key>/<Secret>.jpg (setting YupooPicUrl names that folder).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Open.Yp.Response;

namespace Open.Yp
{
    internal static class YpStore
    {
        private static readonly object gate = new object();

        private static string Folder
        {
            get { return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["PlatformStore"]), "yupoo"); }
        }

        public static List<Album> Albums()
        {
            lock (gate) return Load<Album>("albums");
        }

        public static List<PhotoAttri> Photos()
        {
            lock (gate) return Load<PhotoAttri>("photos");
        }

        public static Album AddAlbum(string title)
        {
            lock (gate)
            {
                List<Album> albums = Load<Album>("albums");
                Album album = new Album { Id = (albums.Select(a => { long n; return long.TryParse(a.Id, out n) ? n : 0; }).DefaultIfEmpty(1000).Max() + 1).ToString(), Title = title };
                albums.Add(album);
                Save("albums", albums);
                return album;
            }
        }

        public static void DeleteAlbum(string id)
        {
            lock (gate)
            {
                Save("albums", Load<Album>("albums").Where(a => a.Id != id).ToList());
            }
        }

        public static PhotoAttri AddPhoto(string albumId, string title, byte[] data)
        {
            lock (gate)
            {
                List<PhotoAttri> photos = Load<PhotoAttri>("photos");
                PhotoAttri photo = new PhotoAttri { Id = Guid.NewGuid().ToString("N"), Album_id = albumId, Title = title, Bucket = albumId, Key = DateTime.Now.ToString("yyyyMMdd"), Secret = Guid.NewGuid().ToString("N").Substring(0, 12) };
                string file = Path.Combine(Path.Combine(Path.Combine(Folder, photo.Bucket), photo.Key), photo.Secret + ".jpg");
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllBytes(file, data);
                photos.Add(photo);
                Save("photos", photos);
                return photo;
            }
        }

        public static void DeletePhoto(string id)
        {
            lock (gate)
            {
                List<PhotoAttri> photos = Load<PhotoAttri>("photos");
                foreach (PhotoAttri p in photos.Where(p => p.Id == id))
                {
                    File.Delete(Path.Combine(Path.Combine(Path.Combine(Folder, p.Bucket), p.Key), p.Secret + ".jpg"));
                }
                Save("photos", photos.Where(p => p.Id != id).ToList());
            }
        }

        private static List<T> Load<T>(string collection)
        {
            string file = Path.Combine(Folder, collection + ".xml");
            if (!File.Exists(file))
            {
                return new List<T>();
            }
            using (FileStream s = File.OpenRead(file))
            {
                return (List<T>)new XmlSerializer(typeof(List<T>), new XmlRootAttribute(collection)).Deserialize(s);
            }
        }

        private static void Save<T>(string collection, List<T> records)
        {
            Directory.CreateDirectory(Folder);
            using (FileStream s = File.Create(Path.Combine(Folder, collection + ".xml")))
            {
                new XmlSerializer(typeof(List<T>), new XmlRootAttribute(collection)).Serialize(s, records);
            }
        }
    }
}
