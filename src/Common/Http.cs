using System;
using System.Net;
using System.IO;
using System.Xml;
using System.Text;
using System.Collections;
using HttpDoor.Controllers;

namespace HttpDoor.Common
{
    public class Http
    {
        private Encoding DefaultEncoding;
        public XmlDocument XmlResult = new XmlDocument();

        public Http()
        {
            DefaultEncoding = new UTF8Encoding();
        }

        public Http(Encoding ec)
        {
            DefaultEncoding = ec;
        }

        /// <summary>
        /// The body is XML, yet it is sent with a form content type; the server script has to read
        /// the raw body.
        /// </summary>
        public void post(string url, String query)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            byte[] PostData = DefaultEncoding.GetBytes(query);
            req.ContentType = @"application/x-www-form-urlencoded";
            req.ContentLength = PostData.Length;
            Stream stream = req.GetRequestStream();
            stream.Write(PostData,0,PostData.Length);
            stream.Close();
            // A failure with no response throws its own WebException from getResponse.
            string content = getResponse(req);
            XmlResult.LoadXml(content);
        }
        
        public XmlDocument getXml(string url)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "GET";       
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(getResponse(req));
            return xml;
        }

        private string getResponse(WebRequest request)
        {
            string html = null;

            try
            {
                WebResponse webResp = request.GetResponse();
                StreamReader answer = new StreamReader(webResp.GetResponseStream(), DefaultEncoding);

                html = answer.ReadToEnd();
                answer.Close();
                webResp.Close();
            }
            catch (System.Net.WebException web_ex)
            {
                if (web_ex.Response != null)
                {
                    // Disposed by using so the connection is released even when showing the error
                    // body throws.
                    using (HttpWebResponse errorResponse = (HttpWebResponse)web_ex.Response)
                    {
                        StreamToString(errorResponse.GetResponseStream());
                        MainController.Msg(errorResponse.StatusDescription + errorResponse.StatusCode + "\r\nHttp-exception, look in your server code (Parser3, PHP etc.)");
                        // A placeholder root keeps LoadXml from failing, so callers see a response
                        // with none of the expected nodes.
                        html = "<null/>";
                    }
                }
                else throw;
            }
            return html;
        }

        private void StreamToString(Stream reader)
        {
            StreamReader answer = new StreamReader(reader,DefaultEncoding);

            string html = answer.ReadToEnd();
            answer.Close();
            System.Windows.Forms.MessageBox.Show(html);
        }

        public int getInt(string url) 
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "GET";

            //Response from request													
            WebResponse webResp = req.GetResponse();
            StreamReader answer = new StreamReader(webResp.GetResponseStream(), DefaultEncoding);

            string resp = answer.ReadToEnd();
            answer.Close();
            webResp.Close();
            return int.Parse(resp);
        }
                
        public string Serialize(ArrayList Params)
        {
            // Starts as null and each pair gets a leading &, so output begins with & and an empty
            // list gives null. Values are not URL-encoded.
            string ret = null;
            foreach (Param pr in Params)
            {
                if (pr.Name != null) ret += "&" + pr.Name + "=" + pr.Value;
            }
            return ret;
        }

        public string SerializeToXml(ArrayList Params)
        {
            XmlDocument xl = new XmlDocument();
            XmlNode ret = xl.CreateElement("request");
            foreach (Param pr in Params)
            {
                if (pr.Name != null)
                {
                    // Param names become element names, so each must be a valid XML name; values
                    // are escaped through InnerText.
                    XmlNode xp = xl.CreateElement(pr.Name);
                    xp.InnerText = pr.Value;
                    ret.AppendChild(xp);
                }
            }
            xl.AppendChild(ret);
            return xl.InnerXml;
        }

        /// <summary>
        /// A name and value pair for one request; parameters with a null Name are skipped during
        /// serialization.
        /// </summary>
        public class Param
        {
            public String Name;

            public String Value;

            public Param(string name, string value)
            {
                Name = name;
                Value = value;
            }
        }
    }
}
