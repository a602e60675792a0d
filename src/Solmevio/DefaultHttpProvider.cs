/*
 * Adapts the BestHTTP library to the IHttpProvider, IHttpRequest and IHttpResponse interfaces. The
 * provider creates a new request wrapper on each call. Each wrapper owns one HTTPRequest and
 * forwards its settings, headers, cookies, Send and enumerator calls to it. Response wraps the
 * library response only once one exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BestHTTP;

namespace Solmevio {
    public class DefaultHttpProvider : IHttpProvider {
        public IHttpRequest MakeRequest(Uri uri, HttpMethod requestMethod) {
            return new DefaultHttpRequest(uri, requestMethod);
        }
    }

    public class DefaultHttpRequest : IHttpRequest, IEnumerator {
        HTTPRequest request;

        /// <summary>
        /// Methods other than Get and Post fall back to GET, because method starts as
        /// HTTPMethods.Get and the default branch leaves it unchanged.
        /// </summary>
        public DefaultHttpRequest(Uri uri, HttpMethod requestMethod) {
            HTTPMethods method = HTTPMethods.Get;
            switch (requestMethod) {
                case HttpMethod.Get:
                    method = HTTPMethods.Get;
                    break;
                case HttpMethod.Post:
                    method = HTTPMethods.Post;
                    break;
                default:
                    break;
            }
            request = new HTTPRequest(uri, method);
        }

        public byte[] RawData {
            get {
                return request.RawData;
            }
            set {
                request.RawData = value;
            }
        }
        public System.TimeSpan ConnectTimeout {
            get {
                return request.ConnectTimeout;
            }
            set {
                request.ConnectTimeout = value;
            }
        }
        public System.TimeSpan Timeout {
            get {
                return request.Timeout;
            }
            set {
                request.Timeout = value;
            }
        }
        public bool DisableCache {
            get {
                return request.DisableCache;
            }
            set {
                request.DisableCache = value;
            }
        }
        public bool IsCookiesEnabled {
            get {
                return request.IsCookiesEnabled;
            }
            set {
                request.IsCookiesEnabled = value;
            }
        }
        /// <summary>
        /// Null until the wrapped request has a response. Each read creates a new DefaultResponse
        /// around the same library response.
        /// </summary>
        public IHttpResponse Response {
            get {
                if (request.Response == null)
                    return null;
                else
                    return new DefaultResponse(request.Response);
            }
        }
        public System.Exception Exception {
            get {
                return request.Exception;
            }
        }

        public void SetHeader(string name, string value) {
            request.SetHeader(name, value);
        }

        /// <summary>
        /// The cookie is added to the wrapped request's own cookie list, so it is sent only with
        /// this request.
        /// </summary>
        public void AddCookie(string name, string value) {
            request.Cookies.Add(new BestHTTP.Cookies.Cookie(name, value));
        }

        public void Send() {
            request.Send();
        }

        /// <summary>
        /// Current, MoveNext and Reset forward to HTTPRequest, so the wrapper can be yielded from a
        /// coroutine and the wait follows the wrapped request's progress.
        /// </summary>
        public object Current {
            get {
                return request.Current;
            }
        }

        public bool MoveNext() {
            return request.MoveNext();
        }

        public void Reset() {
            request.Reset();
        }
    }

    /// <summary>
    /// A thin read-only view: status, body text and header values all come straight from the
    /// wrapped library response.
    /// </summary>
    public class DefaultResponse : IHttpResponse {
        BestHTTP.HTTPResponse response;
        public DefaultResponse(BestHTTP.HTTPResponse response) {
            this.response = response;
        }

        public int StatusCode {
            get {
                return response.StatusCode;
            }
        }

        public string DataAsText {
            get {
                return response.DataAsText;
            }
        }

        public List<string> GetHeaderValues(string name) {
            return response.GetHeaderValues(name);
        }
    }
}
