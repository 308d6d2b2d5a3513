/*
 * Fetches the body of a URL as text over HTTP, optionally through a proxy, and reports the outcome
 * through static members instead of throwing. Each call first resets ConnectionPossible and
 * ConnectionFailed, so callers read those flags and LastErrorMessage after GetData returns. All of
 * them, and the proxy credentials in UserName and UserPassword, are shared by every caller of the
 * class.
 */
using System;
using System.Net;
using System.IO;
using Gardavik.NuoGui.DomainModel.Library.Properties;

namespace Gardavik.NuoGui.DomainModel.Library.Modules
{
    public static class HttpFetch
    {
        public static string LastErrorMessage {get; set;}
        private const int ConnectTimeOut = 5000;
        private const int ReadWriteTimeout = 5000;
        public static bool ConnectionPossible = false;
        public static bool ConnectionFailed = false;
        public static string UserName = "";
        public static string UserPassword = "";
        
        public static String GetData(String location, String proxystring, bool bypassLocalProxy)
        {
          var html = "";
          // Assume failure from the start: if anything throws, ConnectionFailed stays true.
          ConnectionPossible = false;
          ConnectionFailed = true;

          try
          {
              var objwebrequest = (HttpWebRequest)WebRequest.Create(location);
              // Both limits are in milliseconds. Timeout covers GetResponse and ReadWriteTimeout
              // covers reading the stream.
              objwebrequest.Timeout = ConnectTimeOut;
              objwebrequest.ReadWriteTimeout = ReadWriteTimeout;
              
              // An empty proxystring leaves the request's default proxy in place. A null one
              // throws NullReferenceException here, which the general catch turns into a message.
              if (proxystring.Length != 0)
              {
                  // The constructor's bypass-on-local flag is replaced by bypassLocalProxy further
                  // down.
                  var proxy = new WebProxy(proxystring, true)
                              {
                                  Credentials = CredentialCache.DefaultCredentials
                              };

                  // An empty UserName selects the current user's default credentials. Otherwise
                  // the stored name and password are sent to the proxy.
                  if(UserName == string.Empty)
                  {
                      proxy.Credentials = CredentialCache.DefaultCredentials;
                      proxy.UseDefaultCredentials = true;
                  }
                  else
                  {
                      var networkCredential = new NetworkCredential
                      {
                          UserName = UserName,
                          Password = UserPassword
                      };
                      proxy.Credentials = networkCredential;
                  }
                  proxy.BypassProxyOnLocal = bypassLocalProxy;
                  objwebrequest.Proxy = proxy;
              }

              // HttpWebRequest throws WebException for error status codes, so the read below only
              // happens for a successful response.
              using (var objOwebResponse = objwebrequest.GetResponse() as HttpWebResponse)
              {
                  if (objOwebResponse != null)
                      using (var objstream = objOwebResponse.GetResponseStream())
                          if (objstream != null) using (var objreader = new StreamReader(objstream))
                          {
                              html = objreader.ReadToEnd();
                          }
              }
              // Reached only without an exception. LastErrorMessage is not cleared, so it can
              // still hold text from an earlier failed call.
              ConnectionPossible = true;
              ConnectionFailed = false;
          }

          catch (WebException e)
          {
              // ConnectionPossible marks failures where a server or proxy was reached or answered.
              // ConnectionFailed stays true in every catch path.
              switch (e.Status)
              {
                  case WebExceptionStatus.ProtocolError:
                      // For ProtocolError, e.Response carries the server's error response.
                      var response = (HttpWebResponse)e.Response;
                      if (response.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                      {
                          LastErrorMessage = Resources.ProxyAuthenticationRequired;
                      }
                      else
                      {
                          // A 404, for example, fills the format with NotFound, 404, the status
                          // description and the exception message.
                          LastErrorMessage = string.Format(Resources.CanNotConnectToServerFormat, 
                              response.StatusCode, (int)response.StatusCode, response.StatusDescription, e.Message);
                      }
                      ConnectionPossible = true;
                      break;

                  case WebExceptionStatus.ConnectFailure:
                      LastErrorMessage = string.Format(Resources.ProxyServerProblemFormat, e.Message);
                      ConnectionPossible = true;
                      break;

                  // Other statuses, such as timeouts or name-resolution failures, leave
                  // ConnectionPossible false.
                  default:
                      LastErrorMessage = Resources.DoYouHaveInternet;
                      break;
              }
          }
          catch (Exception e)
          {
              // Catches non-web errors, such as an invalid URI rejected by WebRequest.Create.
              LastErrorMessage = "Guru Meditation:\r\n" + e.Message;
          }

          // Empty on every failure, and also when the response or its stream is null.
          return html;
      }
    }
}
