/*
 * Downloads files over plain HTTP with WebClient, starting each transfer asynchronously and
 * passing every progress report to GeneralUpdate's DownloadProgressChanged event. Only downloads
 * are overridden, so uploads fall back to the base method, which does nothing.
 */
using System;
using System.Net;

namespace Update
{
    /// <summary>
    /// Http方式的文件升级服务
    /// </summary>
    public class HttpUpdate : GeneralUpdate
    {
        #region GeneralUpdate成员

        /// <summary>
        /// 通过http方式下载文件
        /// </summary>
        /// <param name="serverUri">文件URI</param>
        /// <param name="localFileName">待下载的本地文件名</param>
        public override void DownloadFileAsync(Uri serverUri, string localFileName)
        {
            // Only the http scheme matches, so https and any other scheme are ignored silently.
            if (serverUri.Scheme == Uri.UriSchemeHttp)
            {               
                WebClient webClient = new WebClient();
                // No credentials are set, unlike the FTP download.
                webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(request_DownloadProgressChanged);
                try
                {
                    // Returns immediately; later failures arrive through WebClient's completion
                    // event, which is not handled here.
                    webClient.DownloadFileAsync(serverUri, localFileName);
                }
                catch (WebException webException)
                {
                    throw webException;
                }
            }
        }

        #endregion

        /// <summary>
        /// 下载进度触发函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void request_DownloadProgressChanged(Object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            // The WebClient stays the sender, letting listeners tell concurrent downloads apart.
            OnDownloadProgressChanged(sender, e);
        }
    }
}
