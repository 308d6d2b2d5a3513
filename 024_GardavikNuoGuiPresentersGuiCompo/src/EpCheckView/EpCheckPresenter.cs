/*
 * Connects the program to an external check application: it finds the application's executable,
 * launches it on the XML file from the last calculation, and copies that file elsewhere on
 * request. The last calculation and the current file name are fetched through the MDI parent's
 * presenter on every access, so they reflect whatever that presenter holds at the time of the
 * call. The executable path lives in user settings. RunEpCheckApplication uses that stored path as
 * is, so it relies on EpCheckIsFound having found a valid one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.Presenters.Gui.MdiParentView;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Presenters.GuiComponents.EpCheckView
{
    public class EpCheckPresenter : PresenterBase
    {
        #region Properties

        protected static UserSettings UserSettings
        {
            get { return ServiceLocator.Container.Resolve<UserSettings>(); }
        }

        static ApplicationSettings ApplicationSettings
        {
            get { return ServiceLocator.Container.Resolve<ApplicationSettings>(); }
        }
        #endregion
        #region PublicProperties

        private Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgCalculation LastEpgCalculation
        {
            // The parent's presenter is cast to MdiParentViewPresenter, so this throws if the MDI
            // parent uses any other presenter type.
            get { return ((MdiParentViewPresenter)((IViewBase)GetMdiParent()).ViewPresenter).LastEpgCalculation; }
        }

        public bool LastEpgCalculationSucceeded
        {
            get { return LastEpgCalculation != null && LastEpgCalculation.HasSucceeded; }
        }

        private string EpCheckXmlFilePath
        {
            get
            {
                // With no calculation yet the path is empty, so a launch passes empty quotes and
                // CopyEpCheckXmlTo ends in its general error message.
                if (LastEpgCalculation == null)
                {
                    return string.Empty;

                }
                // This is plain concatenation, so MappingDirPath must already end in a separator
                // for the file to sit inside that folder.
                return LastEpgCalculation.MappingDirPath + ApplicationSettings.EpCheckXmlFileName;
            }
        }

        public string CurrentFileName
        {
            get
            {
                return ((MdiParentViewPresenter)((IViewBase)GetMdiParent()).ViewPresenter).CurrentFileName;
            }
        }


        #region EpCheckConnector

        private static string EpCheckApplicationFilePath
        {
            get { return UserSettings.EPCheckApplication; }
            set { UserSettings.EPCheckApplication = value; }
        }

        public bool EpCheckIsFound
        {
            get
            {
                // A stored path that still exists wins. Otherwise a fresh search runs, and a hit
                // overwrites the stored setting so that later checks skip the search.
                if (File.Exists(EpCheckApplicationFilePath))
                {
                    return true;
                }
              
                string applicationFilePath = LocateEpCheckFilePath(ApplicationSettings.EpCheckApplicationFileName);
              
                if (applicationFilePath != string.Empty)
                {
                    EpCheckApplicationFilePath = applicationFilePath;
                    return true;
                }
                return false;
            }
        }
        #endregion
        #endregion

        #region Constructor
        public EpCheckPresenter(IEpCheckView view)
            : base(view)
        {
        }
        #endregion

        #region EpCheckConnector
        #region PrivateStaticMethods

        /// <summary>
        /// Searches below the folder named by the machine-wide registry key, or below Program Files
        /// when that key gives nothing. An empty result means no copy was found.
        /// </summary>
        private static string LocateEpCheckFilePath(string file)
        {
            string path = GetRegistryKeyValue(ApplicationSettings.RegistryKeyAgencyEpCheck, string.Empty);
            
            if (!string.IsNullOrEmpty(path))
            {
                return LocateFilePathInFolder(path,file);
            }
            
            return LocateFilePathInFolder(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), file);
        }

        private static string LocateFilePathInFolder(string folder, string file)
        {
            if (Directory.Exists(folder))
            {
                try 
                {
                    // Searches every readable subfolder and takes the first match, so with several copies
                    // the choice follows file system order.
                    string[] found = FindFilesInReadableFolders(folder, file);
                    if (found.Length > 0)
                    {
                        return found[0];
                    }
                }
                catch (DirectoryNotFoundException) {}
                catch(UnauthorizedAccessException) {}
                
            }
            return string.Empty;
        }

        private static string[] FindFilesInReadableFolders(string folder, string file)
        {
            // This is a breadth-first walk driven by a queue. A folder that vanishes or denies
            // access is skipped together with everything beneath it, while the rest of the tree is
            // still searched.
            var result = new List<string>();
            var pending = new Queue<string>();
            pending.Enqueue(folder);
            while (pending.Count > 0)
            {
                string current = pending.Dequeue();
                try
                {
                    result.AddRange(Directory.GetFiles(current, file));
                    foreach (string sub in Directory.GetDirectories(current))
                    {
                        pending.Enqueue(sub);
                    }
                }
                catch (DirectoryNotFoundException) {}
                catch (UnauthorizedAccessException) {}
            }
            return result.ToArray();
        }

        private static string GetRegistryKeyValue(string registryKeyPath, string registryKey)
        {
            // The key under HKEY_LOCAL_MACHINE is opened read-only. A missing key, a missing or
            // empty value, or any read error, such as a non-string value failing the cast, all
            // come back as an empty string.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registryKeyPath))
            {
                if (key != null)
                {
                        
                    try
                    {              
                        string value = (string) key.GetValue(registryKey);
                        return string.IsNullOrEmpty(value) ? string.Empty : value;
                    }
                    catch (Exception) {}
                }
            }
            return string.Empty;
        }
        #endregion
        #region PublicMethods

        public void RunEpCheckApplication()
        {
            // The XML path is wrapped in quotes so that a path containing spaces reaches the
            // application as one argument.
            var startInfo = new ProcessStartInfo
                {
                    CreateNoWindow = false,
                    UseShellExecute = false,
                    FileName = EpCheckApplicationFilePath,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    Arguments =  "\"" + EpCheckXmlFilePath + "\""
                };
            try
            {
                using (var process = Process.Start(startInfo))
                {
                    // Close only releases this process handle; the launched application keeps
                    // running and is not waited for.
                    if (process != null) process.Close();
                }
            }
            catch (Exception)
            {
                // Any start failure surfaces as a plain Exception with this fixed message; the
                // original exception is not attached.
                throw new Exception("RunEpCheckApplication error: ProcessStartInfo");
            }
        }

        public void CopyEpCheckXmlTo(string destinationFilePath)
        {
            try
            {
                // File.Copy without overwrite throws when the target exists, so an existing
                // destination is deleted first.
                if (File.Exists(destinationFilePath))
                {
                    File.Delete(destinationFilePath);
                }
                File.Copy(EpCheckXmlFilePath, destinationFilePath);
            }
            catch (IOException)
            {
                MessageBox.Show(String.Format(EpCheckPresenterResources.FileBlokked, destinationFilePath), EpCheckPresenterResources.EPGFileNotSaved, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, String.Format("CopyEpCheckXmlTo error: File.Copy."), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
         
        }
        #endregion
        #endregion

    }
}
