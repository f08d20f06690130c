/*
 * Downloads a remote file through an IFileFetcher, holds all of it in memory, checks it with an
 * IFileVerifier, and only then copies it to the caller's output stream, logging how long each step
 * takes. The static Sync and ASync helpers plug in a shared CRC64 verifier and HTTP fetcher, and
 * ASync runs the same work on a pool thread and reports the outcome through a callback. The static
 * constructor also sets the local folder paths used elsewhere and creates the exam-client folder.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using log4net;
using WELSAVIO.Base.VFS;

namespace WELSAVIO.Base.Util.FS
{
    public class FileSynchronizer
    {
        public static readonly VFile AppCacheDir = new VFile("/App/Cache/");

        /// <summary>
        /// C:/WELSAVIO_KSWJJ/
        /// </summary>
        public static readonly string KsFileDirectory;


        public static readonly string WorkDirectory;

        public static readonly string TempResourceDirectoryForStudent;

        public static readonly string PaperResourceDirectory;

        private static readonly IFileVerifier Crc64FileVerifier = new Crc64FileVerifier();

        private static readonly IFileFetcher FileFetcher = new HttpFetcher();

        private readonly ILog log = LogManager.GetLogger(typeof(FileSynchronizer));

        private readonly IFileVerifier _fileVerifier;
        private readonly IFileFetcher _fileFetcher;
        private readonly Stream _outStream;
        private readonly string _url;

        static FileSynchronizer()
        {
            // Path.Combine drops the profile folder because the second part is rooted, so the
            // value is the full form of that fixed drive path. The folder is created when the type
            // loads if it is missing.
            DirectoryInfo ksFileDirectory = new DirectoryInfo(KsFileDirectory = new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "C:/WELSAVIO_KSWJJ/")).FullName);
            if (!ksFileDirectory.Exists)
            {
                ksFileDirectory.Create();
            }

            // These three paths under the temp folder are only computed here, not created.
            WorkDirectory = Path.Combine(Path.GetTempPath(), "JCWorkspace");

            TempResourceDirectoryForStudent = Path.Combine(Path.GetTempPath(), "JCOriginalResources");

            PaperResourceDirectory = Path.Combine(Path.GetTempPath(), "JCPaperResource");

        }

        public FileSynchronizer(IFileVerifier fileVerifier, IFileFetcher fileFetcher, Stream outStream, string url)
        {
            _fileVerifier = fileVerifier;
            _fileFetcher = fileFetcher;
            _outStream = outStream;
            _url = url;
        }

        public void Sync()
        {
            DateTime time = DateTime.Now;
            log.Info("准备获取资源信息" + _url);
            using (Stream fileStream = _fileFetcher.Fetch(_url, out RemoteFileInfo fileInfo))
            {
                TimeSpan timeSpan = DateTime.Now - time;
                time = DateTime.Now;
                log.Info($"资源信息{_url}已经成功加载,耗时:{timeSpan.TotalMilliseconds}ms");
                // The whole file is buffered so it can be verified before any byte reaches
                // _outStream. If Verify throws, nothing has been written to the output and the
                // exception reaches the caller.
                using (MemoryStream memDestination = new MemoryStream())
                {
                    CopyStream(fileStream, memDestination);
                    timeSpan = DateTime.Now - time;
                    time = DateTime.Now;
                    log.Info($"复制资源{_url}到内存完成,耗时:{timeSpan.TotalMilliseconds}ms");
                    
                    // Both rewinds are needed because the previous copy leaves the position at the
                    // end; without them, Verify and the final copy would read nothing.
                    memDestination.Position = 0;
                    _fileVerifier.Verify(fileInfo, memDestination);

                    timeSpan = DateTime.Now - time;
                    time = DateTime.Now;
                    log.Info($"资源{_url}本地验证完成,耗时:{timeSpan.TotalMilliseconds}ms");

                    memDestination.Position = 0;
                    CopyStream(memDestination, _outStream);
                    
                    timeSpan = DateTime.Now - time;
                    time = DateTime.Now;
                    log.Info($"复制资源{_url}到输出流完成,耗时:{timeSpan.TotalMilliseconds}ms");
                }

                timeSpan = DateTime.Now - time;
                log.Info($"清理资源{_url}完成,耗时:{timeSpan.TotalMilliseconds}ms");
            }
        }

        /// <summary>
        /// Copies until Read returns 0, using a new 8 MiB buffer on each call, and reads the source
        /// from its current position.
        /// </summary>
        private static void CopyStream(Stream inStream, Stream outStream)
        {
            byte[] buff = new byte[8 * 1024 * 1024];
            int readSize = 0;

            while ((readSize = inStream.Read(buff, 0, buff.Length)) > 0)
            {
                outStream.Write(buff, 0, readSize);
            }
        }

        public static void Sync(string url, Stream outStream)
        {
            FileSynchronizer fileSynchronizer = new FileSynchronizer(Crc64FileVerifier, FileFetcher,outStream, url);
            fileSynchronizer.Sync();
        }

        /// <summary>
        /// The token is only passed to StartNew. Cancelling it before the task starts stops the
        /// task from running, and the callback is then never called; a sync that is already running
        /// never checks it. The callback runs on a pool thread and receives null on success or the
        /// exception on failure.
        /// </summary>
        public static CancellationTokenSource ASync(string url, Stream outStream, Action<Exception> action)
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();

            Task.Factory.StartNew(() =>
            {
                try
                {
                    Sync(url, outStream);
                }
                catch (Exception exception)
                {
                    action(exception);
                    return;
                }
                action(null);
            }, cancellationTokenSource.Token);

            return cancellationTokenSource;
        }
    }
}
