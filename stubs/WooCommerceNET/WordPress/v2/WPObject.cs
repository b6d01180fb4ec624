// Stands in for the WordPress part of the WooCommerceNET client library (not served): the WordPress REST v2
// media and posts endpoints and the fields the code reads.
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WooCommerceNET;

namespace WooCommerce.NET.WordPress.v2
{
    public class WPObject
    {
        public WPObject(RestAPI api)
        {
            Media = new WPMedia(api);
            Post = new WPItem<Posts>(api, "posts");
        }

        public WPMedia Media { get; }
        public WPItem<Posts> Post { get; }
    }

    public class WPItem<T>
    {
        protected readonly RestAPI api;
        protected readonly string endpoint;

        internal WPItem(RestAPI api, string endpoint)
        {
            this.api = api;
            this.endpoint = endpoint;
        }

        public Task<List<T>> GetAll(Dictionary<string, string> parms = null) => api.SendAsync<List<T>>(HttpMethod.Get, endpoint, parms);

        public Task<T> Add(T item) =>
            api.SendAsync<T>(HttpMethod.Post, endpoint, null, new StringContent(JsonConvert.SerializeObject(item, RestAPI.Json), Encoding.UTF8, "application/json"));

        public Task<T> Delete(ulong id, bool force = false) =>
            api.SendAsync<T>(HttpMethod.Delete, endpoint + "/" + id, new Dictionary<string, string> { { "force", force ? "true" : "false" } });
    }

    public class WPMedia : WPItem<Media>
    {
        internal WPMedia(RestAPI api) : base(api, "media")
        {
        }

        /// <summary>Uploads the file at filePath as a new media item named fileName.</summary>
        public Task<Media> Add(string fileName, string filePath)
        {
            var content = new ByteArrayContent(File.ReadAllBytes(filePath));
            content.Headers.ContentType = new MediaTypeHeaderValue(System.Web.MimeMapping.GetMimeMapping(fileName));
            content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment") { FileName = "\"" + fileName + "\"" };
            return api.SendAsync<Media>(HttpMethod.Post, endpoint, null, content);
        }
    }

    public class Media
    {
        public ulong? id { get; set; }
        public string source_url { get; set; }
    }

    /// <summary>
    /// This stub's Posts has no fields, so a post added through Post is sent as an empty JSON
    /// object and listed posts come back with nothing read. The library's class carries the post's
    /// fields.
    /// </summary>
    public class Posts
    {
    }
}
