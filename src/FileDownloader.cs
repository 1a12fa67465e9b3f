using System;
using System.IO;
using System.Net;
using System.Threading;

namespace AVFunnySpace
{
    public delegate void DownloadProgressHandler(object sender, DownloadEventArgs e);

    public class DownloadEventArgs : EventArgs
    {
        private int percentDone;

        public DownloadEventArgs(int percentDone)
        {
            this.percentDone = percentDone;
        }

        /// <summary>
        /// Downloaded part, 0 to 100
        /// </summary>
        public int PercentDone
        {
            get { return percentDone; }
        }
    }

    /// <summary>
    /// Downloads one file at a time in a background thread
    /// </summary>
    public class FileDownloader
    {
        public event DownloadProgressHandler ProgressChanged;
        public event EventHandler DownloadComplete;

        //request of the running download; null after Cancel
        private volatile HttpWebRequest request;

        /// <summary>
        /// Starts downloading url into destFolder under the file name of the response uri
        /// </summary>
        public void AsyncDownload(string url, string destFolder)
        {
            HttpWebRequest current = (HttpWebRequest)WebRequest.Create(url);
            current.UseDefaultCredentials = false;
            request = current;
            Thread thread = new Thread(delegate() { Download(current, destFolder); });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Stops the running download; it raises no DownloadComplete
        /// </summary>
        public void Cancel()
        {
            HttpWebRequest current = request;
            request = null;
            if (current != null)
                current.Abort();
        }

        private void Download(HttpWebRequest current, string destFolder)
        {
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)current.GetResponse())
                using (Stream input = response.GetResponseStream())
                using (FileStream output = File.Create(Path.Combine(destFolder, Path.GetFileName(response.ResponseUri.ToString()))))
                {
                    byte[] buffer = new byte[8192];
                    long length = response.ContentLength;
                    long done = 0;
                    int read;
                    while (request == current && (read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        done += read;
                        if (length > 0 && ProgressChanged != null)
                            ProgressChanged(this, new DownloadEventArgs((int)(done * 100 / length)));
                    }
                }
            }
            catch (Exception)
            {
                //a failed download ends as any other, so the queue goes on
            }
            if (request == current && DownloadComplete != null)
                DownloadComplete(this, EventArgs.Empty);
        }
    }
}
