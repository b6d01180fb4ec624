// Stands in for the WooCommerceNET client library (not served): the REST connection to a shop or a WordPress site.
// WooCommerce: RestAPI(<site>/wp-json/wc/v3, consumer key, consumer secret), keys sent in the query string.
// WordPress: RestAPI(<site>/wp-json/jwt-auth/v1/token, user, password, true), a JWT log-in, then Bearer calls
// to <site>/wp-json/wp/v2.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WooCommerceNET
{
    public class RestAPI
    {
        static readonly HttpClient http = new HttpClient();
        internal static readonly JsonSerializerSettings Json = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        readonly string url;
        readonly string key;
        readonly string secret;
        readonly bool jwt;
        string token;

        public RestAPI(string url, string key, string secret)
        {
            this.url = url.TrimEnd('/');
            this.key = key;
            this.secret = secret;
        }

        public RestAPI(string url, string user, string password, bool jwtAuth) : this(url, user, password)
        {
            jwt = jwtAuth;
        }

        internal async Task<T> SendAsync<T>(HttpMethod method, string endpoint, Dictionary<string, string> parms = null, HttpContent content = null)
        {
            var query = new Dictionary<string, string>(parms ?? new Dictionary<string, string>());
            string baseUrl = url;
            if (jwt)
                baseUrl = url.Replace("/jwt-auth/v1/token", "/wp/v2");
            else
            {
                query["consumer_key"] = key;
                query["consumer_secret"] = secret;
            }
            string q = string.Join("&", query.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? "")));
            var request = new HttpRequestMessage(method, baseUrl + "/" + endpoint + (q == "" ? "" : "?" + q)) { Content = content };
            if (jwt)
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", await ObtenerToken().ConfigureAwait(false));
            return JsonConvert.DeserializeObject<T>(await Leer(await http.SendAsync(request).ConfigureAwait(false)).ConfigureAwait(false));
        }

        async Task<string> ObtenerToken()
        {
            if (token != null)
                return token;
            string body = JsonConvert.SerializeObject(new { username = key, password = secret });
            var response = await http.PostAsync(url, new StringContent(body, System.Text.Encoding.UTF8, "application/json")).ConfigureAwait(false);
            token = (string)JObject.Parse(await Leer(response).ConfigureAwait(false))["token"];
            return token;
        }

        static async Task<string> Leer(HttpResponseMessage response)
        {
            string text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
                throw new Exception((int)response.StatusCode + " " + response.ReasonPhrase + ": " + text);
            return text;
        }
    }
}
