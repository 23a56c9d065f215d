/*
 * Posts a text string to a configured web address on a background thread, so the caller does not
 * wait for the upload. The constructor stores the text and starts the thread. FnSendMail encodes
 * the text as ASCII, sends it as a form POST to the logUploadUrl app setting or a built-in
 * fallback address, and discards the response, logging any failure to the console.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Net;

namespace i_Fetch
{
    public class ClassSendMail
    {
        string strSendText = "";

        public ClassSendMail(string strSendText)
        {
            this.strSendText = strSendText;
            
            try
            {
                // The thread is not joined, so the constructor returns as soon as it starts, and
                // errors inside FnSendMail never reach this catch.
                Thread thread = new Thread(new ThreadStart(FnSendMail));
                thread.Start();
            }
            catch
            {
                Console.WriteLine("Could not Send Mail to evbetix");
            }
        }


        private void FnSendMail()
        {
            ASCIIEncoding ae = new ASCIIEncoding();

            try
            {
                Byte[] postBytes = ae.GetBytes(strSendText);

                HttpWebRequest webreq = null;

                // create a new request
                webreq = (HttpWebRequest)WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["logUploadUrl"] ?? "http://www.vendor.example/ifetch/logfile.aspx");

                // set the variables in the request
                webreq.Method = "POST";
                webreq.ContentType = "application/x-www-form-urlencoded";
                // ASCII writes one byte per character, so the string length equals the number of
                // bytes written below.
                webreq.ContentLength = strSendText.Length;

                Stream poststream = webreq.GetRequestStream();

                poststream.Write(postBytes, 0, postBytes.Length);
                poststream.Close();
                
                HttpWebResponse webresp = (HttpWebResponse)webreq.GetResponse();
                webresp.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                ae = null;
            }
        }
    }
}
