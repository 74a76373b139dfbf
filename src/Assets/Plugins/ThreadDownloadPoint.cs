using System;
using System.IO;
using System.Net;
using System.Threading;
using UnityEngine;

namespace Assets.Plugins
{
    /// <summary>
    /// 断点续传: downloads a file on its own thread, going on from the length already on disk
    /// </summary>
    public class ThreadDownloadPoint
    {
        public string updatePatchUrl;
        public string localPatchUrl;
        public UpdateFinish updateCallback;
        public Thread downloadThread;
        public bool needAbort;
        public long totalSize;
        public long downloadSize;

        public void DownloadFileBreakPoint()
        {
            try
            {
                if (Download())
                {
                    updateCallback();
                }
            }
            catch (Exception e)
            {
                Debug.LogError("下载失败:" + updatePatchUrl + " " + e.Message);
            }
        }

        /// <summary>
        /// True once the whole file is on disk; false when aborted.
        /// </summary>
        private bool Download()
        {
            downloadSize = File.Exists(localPatchUrl) ? new FileInfo(localPatchUrl).Length : 0;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(updatePatchUrl);
            if (downloadSize > 0)
            {
                request.AddRange(downloadSize);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e)
            {
                // 416: nothing lies past the length on disk, so the file is complete
                response = e.Response as HttpWebResponse;
                if (response == null || response.StatusCode != HttpStatusCode.RequestedRangeNotSatisfiable)
                {
                    throw;
                }
                response.Close();
                totalSize = downloadSize;
                return true;
            }
            using (response)
            {
                // A server that ignores the range sends the whole file: start again
                FileMode mode = FileMode.Append;
                if (response.StatusCode != HttpStatusCode.PartialContent)
                {
                    mode = FileMode.Create;
                    downloadSize = 0;
                }
                totalSize = downloadSize + response.ContentLength;
                using (Stream input = response.GetResponseStream())
                using (FileStream output = new FileStream(localPatchUrl, mode, FileAccess.Write))
                {
                    byte[] buffer = new byte[8192];
                    int read;
                    while (!needAbort && (read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        downloadSize += read;
                    }
                }
            }
            return !needAbort;
        }
    }
}
