/*
 * Queries a remote tracking service for a shipment and parses its XML reply into a Result.
 * GetResult fills the request address from a company code and a tracking number, checks the device
 * network state, and starts an asynchronous download. It returns before any data arrives. Only
 * after client_OpenReadCompleted has rebuilt _result from the reply does MailResult hold the new
 * data.
 */
using System;
using System.IO;
using System.Windows;
using System.Net;
using System.Xml;
using System.Collections.Generic;
using Microsoft.Phone.Net.NetworkInformation;

namespace MailQuery.App_Code
{
    public class MailManager
    {
        private const string APIKEY = "YOUR_API_KEY";
        private Mail mail = new Mail();
        private string ApiUrl = "http://api.kuaidi100.com/api?id=" + APIKEY + "&com={0}&nu={1}&show=1&muti=1&order=desc";
        /// <summary>
        /// Null until the first reply is parsed. Each parse replaces it with a fresh object rather
        /// than updating it in place.
        /// </summary>
        private Result _result;

        public Result MailResult
        {
            get
            {
                return _result;
            }
        }

        /// <summary>
        /// Hands out the owned Mail instance's table reference itself, so a caller's edits persist
        /// across later calls.
        /// </summary>
        public Dictionary<char, Dictionary<string,string>> ShowCompany()
        {
            if (this.mail.CompanyList != null)
            {
                return this.mail.CompanyList;
            }

            return null;
        }

        /// <summary>
        /// 得到返回结果
        /// </summary>
        /// <param name="com">公司名称（字母）</param>
        /// <param name="num">物流单号</param>
        public void GetResult(string com, string num)
        {
            // A null or empty code or number ends the call with no request, no callback and no
            // change to MailResult.
            if (!string.IsNullOrEmpty(com) && !string.IsNullOrEmpty(num))
            {
                string url = string.Format(ApiUrl, com, num);
                // The request goes ahead if either check is true. When both are false the method
                // returns silently and the caller gets no error.
                if (DeviceNetworkInformation.IsNetworkAvailable || DeviceNetworkInformation.IsWiFiEnabled)
                {
                    try
                    {
                        WebClient client = new WebClient();
                        // OpenReadAsync returns immediately, so reading MailResult right after
                        // GetResult still gives the previous result or null.
                        client.OpenReadAsync(new Uri(url, UriKind.Absolute));
                        client.OpenReadCompleted += new OpenReadCompletedEventHandler(client_OpenReadCompleted);
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            // If starting the request throws, a synchronous probe to a well-known
                            // site decides how to report it: a response means the network works,
                            // so the user sees a server connection message.
                            HttpWebRequest hwr = (HttpWebRequest)WebRequest.Create("http://www.bing.com/");
                            hwr.GetResponse().Close();
                            if (hwr.HaveResponse)
                            {
                                MessageBox.Show("服务器连接错误，请稍后再试！");
                            }
                        }
                        catch
                        {
                            // If the probe itself fails, the original exception text, tagged with
                            // the method name, goes to ExceptionManager.SendEMail instead.
                            ExceptionManager.SendEMail(ex.Message + "\r\nGetResult");
                        }
                    }
                }
            }
        }

        private void client_OpenReadCompleted(object send, OpenReadCompletedEventArgs e)
        {
            // A failed download leaves MailResult untouched and shows nothing to the user.
            if (e.Error == null)
            {
                try
                {
                    using Stream s = e.Result;
                    using XmlReader reader = XmlReader.Create(s);
                    // The old result is dropped before parsing starts, so an exception partway
                    // through leaves MailResult partly filled.
                    this._result = new Result();
                    this._result.Resultdate = new List<Result.ResultData>();
                    Result.ResultData data = null;
                    // ReadString consumes an element's text and stops on its end tag, so each
                    // handled element is finished before the next Read.
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            switch (reader.Name)
                            {
                                case "message":
                                    this._result.Message = reader.ReadString();
                                    break;
                                case "data":
                                    // Each data element starts a new entry, and the time and
                                    // context values that follow are written into it.
                                    data = new Result.ResultData();
                                    break;
                                case "time":
                                    string time = reader.ReadString();
                                    try
                                    {
                                        // A time that Convert.ToDateTime cannot parse is ignored,
                                        // so this step leaves Time unset.
                                        data.Time = Convert.ToDateTime(time);
                                    }
                                    catch 
                                    {
                                    }
                                    break;
                                case "context":
                                    data.Context = reader.ReadString();
                                    break;
                                case "status":
                                    string status = reader.ReadString();
                                    try
                                    {
                                        this._result.Status = Convert.ToInt32(status);
                                    }
                                    catch
                                    {
                                    }
                                    break;
                                case "state":
                                    string state = reader.ReadString();
                                    try
                                    {
                                        // The state value is also written to Status, so when both
                                        // elements are present the one that appears later in the
                                        // XML wins.
                                        this._result.Status = Convert.ToInt32(state);
                                    }
                                    catch
                                    {
                                    }
                        
                                    break;
                            }
                        }

                        // An entry is appended only when its data end tag is reached, so entries
                        // keep the order the response lists them in.
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "data" && data!=null)
                        {
                            this._result.Resultdate.Add(data);
                        }

                        
                    }
                }
                catch (InvalidCastException)
                {
                    MessageBox.Show("服务器连接错误，请稍后再试！");
                }
                catch (XmlException)
                {
                    MessageBox.Show("读取数据有误，请稍后再试！");
                }
            }

            
        }

    }
}
