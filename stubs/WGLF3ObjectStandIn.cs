// Stand-in for the WGLF3 COM server, which is native Windows code: it fetches the device's files over FTP.
namespace WGLF3Lib
{
    using System;
    using System.IO;
    using System.Net;

    public class WGLF3ObjectStandIn : WGLF3Object
    {
        private string m_Url;
        private NetworkCredential m_Credential;
        private string m_DownloadDir;
        private string m_TempDir;

        public void Init(string bstrAddress, uint nTCPPort, uint nFTPPort, string bstrUser, string bstrPwd, string bstrDownloadDir, string bstrTempDir, string bstrRawdataDir, string bstrUtilityDir, string bstrKeyDir, uint nPollAckTimeout, uint nDoneAckTimeout)
        {
            m_Url = "ftp://" + bstrAddress + ":" + nFTPPort + "/";
            m_Credential = new NetworkCredential(bstrUser, bstrPwd);
            m_DownloadDir = bstrDownloadDir;
            m_TempDir = bstrTempDir;
        }

        public void GetFile()
        {
            var request = (FtpWebRequest)WebRequest.Create(m_Url);
            request.Method = WebRequestMethods.Ftp.ListDirectory;
            request.Credentials = m_Credential;
            string[] names;
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
                names = reader.ReadToEnd().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            using var client = new WebClient { Credentials = m_Credential };
            foreach (var name in names)
            {
                var temp = Path.Combine(m_TempDir, name);
                client.DownloadFile(m_Url + name, temp);
                File.Move(temp, Path.Combine(m_DownloadDir, name), true);
            }
        }
    }
}
