// Stands in for the WooCommerceNET client library (not served): one REST v3 endpoint (products, categories,
// attributes) with its list, read, create, update and delete calls.
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace WooCommerceNET.Base
{
    public class WCItem<T>
    {
        readonly RestAPI api;
        readonly string endpoint;

        internal WCItem(RestAPI api, string endpoint)
        {
            this.api = api;
            this.endpoint = endpoint;
        }

        public Task<List<T>> GetAll(Dictionary<string, string> parms = null) => api.SendAsync<List<T>>(HttpMethod.Get, endpoint, parms);

        public Task<T> Get(ulong id) => api.SendAsync<T>(HttpMethod.Get, endpoint + "/" + id);

        public Task<T> Add(T item) => api.SendAsync<T>(HttpMethod.Post, endpoint, null, Cuerpo(item));

        public Task<T> Update(ulong id, T item) => api.SendAsync<T>(HttpMethod.Put, endpoint + "/" + id, null, Cuerpo(item));

        public Task<T> Delete(ulong id, bool force = false) =>
            api.SendAsync<T>(HttpMethod.Delete, endpoint + "/" + id, new Dictionary<string, string> { { "force", force ? "true" : "false" } });

        static HttpContent Cuerpo(T item) => new StringContent(JsonConvert.SerializeObject(item, RestAPI.Json), Encoding.UTF8, "application/json");
    }
}
