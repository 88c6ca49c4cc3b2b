/*
 * Downloads and uploads files over FTP with WebClient and starts each transfer asynchronously. The
 * client's progress events are passed through the base class, so subscribers to GeneralUpdate's
 * DownloadProgressChanged and UploadProgressChanged see them. Each call creates its own WebClient,
 * and a URI with any other scheme is ignored without error or notice.
 */
using System;
using System.Net;

namespace Update
{
    /// <summary>
    /// Ftp方式的文件升级服务
    /// </summary>
    public class FtpUpdate : GeneralUpdate
    {
        #region GeneralUpdate成员

        /// <summary>
        /// 通过Ftp方式下载文件
        /// </summary>
        /// <param name="serverUri">文件URI</param>
        /// <param name="localFileName">待下载的本地文件名</param>
        public override void DownloadFileAsync(Uri serverUri, string localFileName)
        {
            if (serverUri.Scheme == Uri.UriSchemeFtp)
            {               
                WebClient webClient = new WebClient();
                // A newly created client has no handlers, so this removal finds nothing, and after
                // the next line exactly one relay handler is attached.
                webClient.DownloadProgressChanged -= new DownloadProgressChangedEventHandler(request_DownloadProgressChanged);
                webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(request_DownloadProgressChanged);
                // Downloads always log in with these fixed anonymous credentials, while uploads
                // use whatever credentials the caller passes.
                webClient.Credentials = new NetworkCredential("Anonymous","Anonymous@Anonymous.com");
                try
                {
                    // The call returns at once. The catch only sees errors raised while the
                    // transfer is being started; later failures go to the client's completion
                    // event, which is not subscribed here.
                    webClient.DownloadFileAsync(serverUri, localFileName);
                }
                catch (WebException webException)
                {
                    throw webException;
                }
            }
        }
        /// <summary>
        /// 通过Ftp方式上传文件
        /// </summary>
        /// <param name="serverUri">文件URI</param>
        /// <param name="localFileName">待上传的本地文件名</param>
        /// <param name="credentials">登录FTP的凭证</param>
        public override void UploadFileAsync(Uri serverUri, string localFileName, ICredentials credentials)
        {
            if (serverUri.Scheme == Uri.UriSchemeFtp)
            {
                WebClient webClient = new WebClient();
                // Uploads get a single progress relay; the client is discarded after the call, so
                // nothing else keeps this subscription.
                webClient.UploadProgressChanged += new UploadProgressChangedEventHandler(request_UploadProgressChanged);
                webClient.Credentials = credentials;
                try
                {
                    webClient.UploadFileAsync(serverUri, localFileName);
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
            // The WebClient is passed on unchanged as the sender, so listeners can tell concurrent
            // transfers apart.
            OnDownloadProgressChanged(sender, e);
        }

        /// <summary>
        /// 上传进度触发函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void request_UploadProgressChanged(Object sender, System.Net.UploadProgressChangedEventArgs e)
        {
            OnUploadProgressChanged(sender, e);
        }
    }
}
