using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    public class FbDatabaseShrinker
    {
        private const int OpenFileErrorCode = 335544344;
        private const int GbakOpenErrorCode = 336330985;
        private const int FirstIscErrorCode = 335544321;

        /// <summary>
        /// Set by either output handler, because their exceptions do not reach Shrink directly. It
        /// is cleared before each run and checked once the backup returns.
        /// </summary>
        private Exception _catchedException;

        protected string DatabaseFileName { get; set; }
        protected string BackupFilename
        {
            get
            {
                return string.Format("{0}.fbk", DatabaseFileName);
            }
        }
        protected string ShrinkedFilename
        {
            get 
            { 
                return string.Format("{0}.cmp", DatabaseFileName);
            }
        }
        /// <summary>
        /// Synchronized because DatabaseFileName and _catchedException are instance state that the
        /// handlers use during one call. Returns the path of the restored copy, e.g. data.fdb.cmp
        /// for data.fdb, and leaves the source file in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual string Shrink(string firebirdDbFileName)
        {
            if ( firebirdDbFileName == null )
                throw new ArgumentNullException( "firebirdDbFileName" );

            if ( !File.Exists( firebirdDbFileName ) )
                throw new FileNotFoundException( Properties.Resources.FileNotFoundException_Default, firebirdDbFileName );

            this.DatabaseFileName = firebirdDbFileName;

            var backupService = CreateBackupService();

            try
            {
                _catchedException = null;
                backupService.Execute();
            }
            catch( Exception ex )
            {
                // A failure carrying a known open-error code becomes an ElementsException;
                // anything else is rethrown unchanged.
                Exception shrinkException;
                if ( TryCreateShrinkException( ex, out shrinkException ) )
                    throw shrinkException;
                else
                    throw;
            }

            // Handler failures are checked only here, after Execute has returned.
            if (_catchedException != null )
                throw CreateThrowableException(_catchedException);

            return ShrinkedFilename;
        }
        /// <summary>
        /// Unlike the catch in Shrink, an unrecognised handler exception is wrapped in a generic
        /// Exception whose message names the database file.
        /// </summary>
        private Exception CreateThrowableException(Exception catchedException)
        {
            Exception shrinkException;
            if ( !TryCreateShrinkException( catchedException, out shrinkException ) )
            {
                var message = string.Format(CultureInfo.CurrentCulture,
                    Properties.Resources.FbDatabaseShrinker_Shrink_ExceptionUnknown,
                    DatabaseFileName);
                shrinkException = new Exception(message, catchedException);
            }
            return shrinkException;
        }
        /// <summary>
        /// Produces an exception only for an FbException whose code, found by TryGetKnownErrorCode,
        /// is OpenFileErrorCode or GbakOpenErrorCode. Every other input leaves shrinkException null
        /// and returns false.
        /// </summary>
        private bool TryCreateShrinkException(Exception exception, out Exception shrinkException)
        {
            int knownErrorCode;
            FbException knownException = exception as FbException;

            if (knownException != null && TryGetKnownErrorCode(knownException, out knownErrorCode))
            {
                switch( knownErrorCode )
                {
                    case OpenFileErrorCode :
                    case GbakOpenErrorCode :
                        var message = string.Format(CultureInfo.CurrentCulture,
                            Properties.Resources.FbDatabaseShrinker_Shrink_ExceptionOpen,
                            DatabaseFileName);
                        shrinkException = new ElementsException(message, knownException);
                        break;
                    default :
                        shrinkException = null;
                        break;
                }
            }
            else
                shrinkException = null;

            return shrinkException != null;
        }
        /// <summary>
        /// Walks the chain of inner FbExceptions until a code at or above FirstIscErrorCode
        /// appears. For example, an outer code of 0 with an inner code of 335544344 yields
        /// 335544344. If no code in the chain reaches the threshold, the result is 0 and false.
        /// </summary>
        private static bool TryGetKnownErrorCode(FbException fbException, out int knownErrorCode)
        {
            FbException parent = fbException;
            do
            {
                knownErrorCode = parent.ErrorCode;
                parent = parent.InnerException as FbException;
            } while (knownErrorCode < FirstIscErrorCode && parent != null);

            if ( knownErrorCode < FirstIscErrorCode )
                knownErrorCode = 0;
            return knownErrorCode != 0;
        }
        private FbBackup CreateBackupService()
        {
            var backup = new FbBackup()
            {
                // Assign Service Info
                ConnectionString = FbFactory.CreateConnectionString(DatabaseFileName),
                // Assign Backup Options
                Verbose = true,
                Options = FbBackupFlags.NoGarbageCollect
            };

            FbBackupFile backupFile = new FbBackupFile(BackupFilename, 2048);
            backup.BackupFiles.Add(backupFile);
            // The restore is started from this output handler, not after Execute returns.
            backup.ServiceOutput += new EventHandler<ServiceOutputEventArgs>(FbBackupServiceOutput);

            return backup;
        }
        private void FbBackupServiceOutput(object sender, ServiceOutputEventArgs e)
        {
            try
            {
                //Line 'gbak: closing file, committing, and finishing. 5 bytes written' will be printed after backup has been finished
                if (e.Message.Contains("closing file"))
                {
                    // Restores the finished backup into ShrinkedFilename with Replace, overwriting
                    // any earlier .cmp file and reusing the same backup file entry.
                    FbBackup backup = (FbBackup)sender;
                    FbBackupFile backupFile = backup.BackupFiles.Single();

                    FbRestore restore = new FbRestore
                    {
                        ConnectionString = FbFactory.CreateConnectionString(ShrinkedFilename),
                        Verbose = true,
                        Options = FbRestoreFlags.Replace
                    };

                    restore.BackupFiles.Add(backupFile);
                    restore.ServiceOutput += new EventHandler<ServiceOutputEventArgs>(FbRestoreServiceOutput);

                    // Runs inside the backup handler, so a restore failure is caught below and
                    // stored instead of being thrown into the backup service.
                    restore.Execute();
                }
            }
            catch (Exception ex)
            {
                _catchedException = ex;
            }
        }
        private void FbRestoreServiceOutput(object sender, ServiceOutputEventArgs e)
        {
            // Deletes the .fbk once restore output contains closing. A failed delete is stored and
            // makes Shrink throw.
            try
            {
                //After restore output will be printed 'gbak: closing firebird database'
                if (e.Message.Contains("closing"))
                {
                    //delete temporary backup file here
                    File.Delete(BackupFilename);
                }   
            }
            catch (Exception ex)
            {
                _catchedException = ex;
            }
        }
    }
}
