/*
 * Posts the typed name and password to the LoginUrl address, copies the JSON answer into BaseClass
 * (user, level, tips, latest version) and closes the dialog with OK; when the server cannot be
 * reached it reports the error and sets Retry instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace KeyWord
{
    public partial class Login : Form
    {
        public Login()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // UploadValues sends these as a URL-encoded POST form body.
            NameValueCollection values = new NameValueCollection();
            values.Add("name", txtUserName.Text);
            values.Add("password", txtPassword.Text);

            try
            {
                WebClient client = new WebClient();
                byte[] answer = client.UploadValues(ConfigurationManager.AppSettings["LoginUrl"], values);
                Dictionary<string, object> user = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(Encoding.UTF8.GetString(answer));

                // The answer must hold all five keys; a missing one throws KeyNotFoundException,
                // which the WebException handler does not catch.
                BaseClass.SetUser(user["UserName"].ToString(), Convert.ToInt32(user["Level"]), user["Tips"].ToString());
                BaseClass.LastSoftVer.SoftVersionChar = user["SoftVersionChar"].ToString();
                BaseClass.LastSoftVer.UrlAddress = user["UrlAddress"].ToString();
                // Setting DialogResult on a modal form closes it.
                this.DialogResult = DialogResult.OK;
            }
            catch (WebException ex)
            {
                // Neither OK nor Cancel, so MainForm_Load shows the dialog again.
                MessageBox.Show("无法连接服务器:" + ex.Message);
                this.DialogResult = DialogResult.Retry;
            }
        }
    }
}
