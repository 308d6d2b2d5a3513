using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Presenters.Library
{
   /// <summary>
   /// Contain a list of files to save as MRU
   /// </summary>
   public class MruFiles
   {
      #region Constants
      /// <summary>
      /// Number of entries returned when the caller does not ask for all files.
      /// </summary>
      private const int DefaultListAmount = 10;
      #endregion

      #region Properties
      private List<string> Files { get; set; }
      #endregion

      #region Public
      /// <summary>
      /// Initializes a new instance of the <see cref="MruFiles"/> class using an enumeration containing the files.
      /// </summary>
      /// <param name="files"></param>
      public MruFiles(IEnumerable<string> files)
      {
         // Copied so later changes to the source enumeration do not affect the list.
         Files = files.ToList();
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="MruFiles"/> class using a <c>StringCollection</c>.
      /// </summary>
      /// <param name="collection"></param>
      public MruFiles(StringCollection collection)
      {
         Files = new List<string>();
         SetFileList(collection);
      }

      /// <summary>
      /// Returns a limited number of of files in the MRU list.
      /// </summary>
      public List<string> GetFileList()
      {
         return GetFileList(false);
      }

      /// <summary>
      /// Returns a flagged number of files in the MRU list.
      /// </summary>
      /// <param name="all">True if all files should be returned - false if not.</param>
      public List<string> GetFileList(bool all)
      {
         // Both branches return a copy, so callers cannot change the stored list. With 15 files,
         // the default returns the newest 10.
         return all ? Files.ToList() : Files.Take(DefaultListAmount).ToList();
      }

      /// <summary>
      /// Returns a <c>StringCollection</c> containing all the files in the MRU list.
      /// </summary>
      public StringCollection GetFileStringCollection()
      {
         StringCollection collection = new StringCollection();

         foreach (string file in Files)
         {
            collection.Add(file);
         }

         return collection;
      }

      /// <summary>
      /// Inserts all the files in the collection into the base MRU list.
      /// </summary>
      /// <param name="collection"></param>
      public void SetFileList(StringCollection collection)
      {
         // Clearing first makes this a replace, not a merge; a null collection leaves the list
         // empty. No change event is raised here.
         Files.Clear();
         
         if (collection == null)
            return;

         foreach (string file in collection)
         {
            Files.Add(file);
         }
      }

      /// <summary>
      /// Add a single file to the MRU list.
      /// </summary>
      /// <param name="filename"></param>
      public void AddFile(string filename)
      {
         // Files under the temporary folder are never recorded, so temporary copies do not appear
         // in the list.
         if (filename.StartsWith(Path.GetTempPath(), StringComparison.OrdinalIgnoreCase))
            return;

         // Moving an existing entry to the front avoids duplicates; the comparison is
         // case-sensitive, so the same path in other casing is kept twice. The list is not capped
         // here.
         if (Files.Contains(filename))
            Files.Remove(filename);
         Files.Insert(0, filename);

         InvokeFilesChanged(EventArgs.Empty);
      }

      /// <summary>
      /// Removes a file from the MRU list.
      /// </summary>
      /// <param name="filename"></param>
      public void RemoveFile(string filename)
      {
         if (Files.Contains(filename))
         {
            Files.Remove(filename);
            InvokeFilesChanged(EventArgs.Empty);
         }
      }

      /// <summary>
      /// Checks the existence of a file. If a file is not found, a message is shown to the user and an optional remove of the file is possible.
      /// </summary>
      /// <param name="filename"></param>
      public bool FileExists(string filename)
      {
         bool exists = File.Exists(filename);

         if (!exists)
         {
            // The user is asked before removal; answering No keeps the entry even though false is
            // returned.
            if (MessageBox.Show(MRUFilesResources.ThisFileDoesNotExistAnymoreShouldItBeRemovedFromTheMRU, MRUFilesResources.FileNotFound, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
               RemoveFile(filename);
            }
         }

         return exists;
      }

      #endregion

      #region Events

      /// <summary>
      /// Occurs when the MRU list is changed.
      /// </summary>
      public event EventHandler FilesChanged;

      private void InvokeFilesChanged(EventArgs e)
      {
         // The handler is copied to a local so a subscriber removing itself between the check and
         // the call cannot cause a null call.
         EventHandler handler = FilesChanged;

         handler?.Invoke(this, e);
      }
      #endregion
   }
}
