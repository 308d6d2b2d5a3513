/*
 * Runs the start page: it lists the sample project files (*.vp) found in a folder given at
 * construction and shows a landing page in the view's browser when that page can be reached.
 * Setting SampleFilesFolder rescans the folder, so SampleProjects is already filled when InitView
 * tells the view to refresh. InitializeStartPage probes the landing URL with a blocking GET before
 * navigating to it. If the probe fails, or if the view has reported that no web browser is
 * available, it disables the browser instead.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.MainView
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using Gardavik.Elements.Diagnostics;
    using Gardavik.Elements.Presenters;
    using log4net;

    public class StartPagePresenter : Presenter<IStartView>
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StartPagePresenter));

        /// <summary>
        /// Starts true and is only ever set to false, by NotifyUnavailableWebBrowser; after that,
        /// InitializeStartPage always disables the browser.
        /// </summary>
        private bool _webBrowserIsAvailable = true;
        private bool _isViewInitialized;

        private string _sampleFilesFolder;
        public string SampleFilesFolder
        {
            get
            {
                return _sampleFilesFolder;
            }
            private set
            {
                _sampleFilesFolder = value;
                // A folder that does not exist gives an empty list, never null, so
                // RemoveSampleProject can call Remove safely.
                SampleProjects = GetSampleProjectsFromFolder(_sampleFilesFolder);
            }
        }

        public List<string> SampleProjects { get; private set; }

        public StartPagePresenter(IStartView view, string sampleFilesFolder)
            : base(view)
        {
            SampleFilesFolder = sampleFilesFolder;
        }

        public override void InitView()
        {
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            View.UpdateSampleProjectsFolder();
            View.UpdateSampleProjects();

            _isViewInitialized = true;
        }

        public void InitializeStartPage()
        {
            var url = StartPagePresenterResources.LandingPage;
            if (_webBrowserIsAvailable && UrlIsValid(url))
            {
                View.SetBrowserUrl(url);
            }
            else
            {
                View.DisableBrowser();

            }
        }

        /// <summary>
        /// Any exception, including a timeout after five seconds, counts as invalid. The request is
        /// aborted in finally whether the probe succeeded or not. Being internal virtual, it can be
        /// overridden to skip the network call.
        /// </summary>
        internal virtual bool UrlIsValid(string url)
        {
            WebRequest request = null;
            try
            {
                request = WebRequest.Create(url);
                request.Timeout = 5 * 1000; // Milliseconds
                request.Method = "GET";
                request.GetResponse();
            }
            catch
            {
                return false;
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                }
            }

            return true;
        }

        public void RemoveSampleProject(string filePath)
        {
            // The view is refreshed only when the path was actually in the list.
            if (SampleProjects.Remove(filePath))
            {
                View.UpdateSampleProjects();
            }
        }

        private static List<string> GetSampleProjectsFromFolder(string folder)
        {
            var sampleProjects = new List<string>();

            if (Directory.Exists(folder))
            {
                // Only the top level of the folder is searched; subfolders are not scanned.
                string[] files = Directory.GetFiles(folder, "*.vp");

                sampleProjects.AddRange(files);
            }

            return sampleProjects;
        }

        public void NotifyUnavailableWebBrowser()
        {
            _webBrowserIsAvailable = false;
            // Reports the failure to the user through the log, naming the landing page.
            Logger.NotifyUserFormat(ErrorKey.WebBrowserUnavailableForStartPage, StartPagePresenterResources.LandingPage);
        }
    }
}
