/*
 * Downloads keyword suggestions for BaseClass.gStrKeyWord from the address configured for the
 * chosen site, stores them in BaseClass.KeyWordTable and hands over to the form's PutData on the
 * UI thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace KeyWord
{
    public enum WebIndex
    {
        TaoBao
    }

    public class CGetDataClass
    {
        private MainForm form;
        private WebIndex webIndex;

        public CGetDataClass(MainForm form, WebIndex webIndex)
        {
            this.form = form;
            this.webIndex = webIndex;
        }

        // Runs on the worker thread: fetches the suggestions for BaseClass.gStrKeyWord, then has
        // the form show and store them.
        public void GetData()
        {
            try
            {
                WebClient client = new WebClient();
                client.Encoding = Encoding.UTF8;
                // The app setting named after the site (key TaoBao) holds the address prefix, and
                // the escaped keyword is appended to it.
                string json = client.DownloadString(ConfigurationManager.AppSettings[webIndex.ToString()] + Uri.EscapeDataString(BaseClass.gStrKeyWord));

                // {"result":[["keyword","count"],...]}: the count is the number of listings.
                Dictionary<string, object> data = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(json);
                foreach (IList suggestion in (IList)data["result"])
                {
                    // For ["连衣裙 夏","125030"] the key is "125030", so of two suggestions with the
                    // same count only the later one is kept.
                    BaseClass.KeyWordTable[suggestion[1].ToString()] = suggestion[0].ToString();
                }

                // Invoke blocks this thread until PutData has run on the form's thread, the only
                // one that may touch its controls.
                form.Invoke(new MethodInvoker(form.PutData));
            }
            catch (WebException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
